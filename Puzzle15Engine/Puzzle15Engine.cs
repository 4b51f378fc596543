/*
 * Keeps a 4 by 4 sliding-puzzle board in which the value 16 marks the empty cell. The constructor
 * fills it through RandomizeBoard, which shuffles 1 to 16 and then swaps two pieces whenever the
 * layout's parity would make it unsolvable. MakeMove by piece number finds that piece's cell and
 * hands off to MakeMove by coordinates, which checks bounds and moves the piece into an adjacent
 * empty cell. Both overloads return an empty string on success and a message otherwise.
 */
using System;
using System.Collections.Generic;

namespace Puzzle15Engine
{
    public class Puzzle15Engine
    {
        /// <summary>
        /// Every method indexes this as 4 by 4 holding each of 1 to 16 once.
        /// </summary>
        private int[,] _gameBoard = new int[4, 4];

        public int[,] GameBoard
        {
            get { return _gameBoard; }
            set { _gameBoard = value; }
        }

        public Puzzle15Engine()
        {
            RandomizeBoard();
        }

        public void RandomizeBoard()
        {
            List<int> fillWith = new List<int>();
            for (int i = 1; i <= 16; i++)
            {
                fillWith.Add(i);
            }

            Random rnd = new Random();

            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    // The upper bound of Next is exclusive, so the index always falls inside the
                    // shrinking list and each number is placed exactly once.
                    int randomNumberIndex = rnd.Next(0, fillWith.Count);
                    int randomNumber = fillWith[randomNumberIndex];
                    fillWith.RemoveAt(randomNumberIndex);

                    _gameBoard[row, col] = randomNumber;
                }
            }

            // a board can be solved only when its inversions and the empty cell's distance from the last cell are both even or both odd
            int parity = 0;
            for (int i = 0; i < 16; i++)
            {
                if (_gameBoard[i / 4, i % 4] == 16)
                {
                    // This adds the empty cell's step distance from the bottom-right cell; for
                    // example, empty at row 1, column 2 adds 6 - 1 - 2 = 3.
                    parity += 6 - i / 4 - i % 4;
                }
                for (int j = i + 1; j < 16; j++)
                {
                    if (_gameBoard[i / 4, i % 4] > _gameBoard[j / 4, j % 4])
                    {
                        parity++;
                    }
                }
            }

            if (parity % 2 == 1)
            {
                // swapping two pieces (not the empty cell) makes it solvable
                int swapRow = _gameBoard[0, 0] == 16 || _gameBoard[0, 1] == 16 ? 1 : 0;
                int piece = _gameBoard[swapRow, 0];
                _gameBoard[swapRow, 0] = _gameBoard[swapRow, 1];
                _gameBoard[swapRow, 1] = piece;
            }
        }

        public string MakeMove(int numberOnThePiece)
        {
            if (numberOnThePiece < 1 || numberOnThePiece > 15)
            {
                return "There is no such piece on the board!";
            }
            else
            {
                int row = 0;
                int col = 0;
                for (int r = 0; r < 4; r++)
                {
                    for (int c = 0; c < 4; c++)
                    {
                        if (_gameBoard[r, c] == numberOnThePiece)
                        {
                            row = r;
                            col = c;
                        }
                    }
                }

                // Routing through the coordinate overload gives both overloads the same bounds and
                // adjacency checks.
                return MakeMove(row, col);
            }
        }

        public string MakeMove(int row, int col)
        {
            if (row < 0 || col < 0)
            {
                return "Row or column cant be negative";
            }
            else if (row > _gameBoard.GetLength(0) - 1)
            {
                return "Max value for row is: " + (_gameBoard.GetLength(0) - 1);
            }
            else if (col > _gameBoard.GetLength(1) - 1)
            {
                return "Max value for column is: " + (_gameBoard.GetLength(1) - 1);
            }
            else
            {
                for (int r = 0; r < 4; r++)
                {
                    for (int c = 0; c < 4; c++)
                    {
                        // the empty cell (16) directly above, below, left or right of the piece
                        if (_gameBoard[r, c] == 16 && Math.Abs(r - row) + Math.Abs(c - col) == 1)
                        {
                            _gameBoard[r, c] = _gameBoard[row, col];
                            _gameBoard[row, col] = 16;
                            return "";
                        }
                    }
                }

                // Also returned when the given cell is the empty cell itself, since no empty cell
                // lies at distance 1 from it.
                return "The piece is not next to the empty cell!";
            }
        }
    }
}
