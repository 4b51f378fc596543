/*
 * Console front end for a 4x4 sliding puzzle: it shuffles and prints the engine's board and turns
 * a typed tile number into an engine move, printing any error text the engine returns. The
 * handlers take (engine, database) so they fit the menu handlers; the database argument is unused.
 */
using System;
using DAL;
using Puzzle15Engine;

namespace Puzzle15Console
{
    public static class GameUiLogic
    {
        public static void StartNewGame(Puzzle15Engine.Puzzle15Engine puzzle15Engine, AppDbContext db)
        {
            puzzle15Engine.RandomizeBoard();
            DrawGameBoard(puzzle15Engine);
        }

        public static void MakeMove(Puzzle15Engine.Puzzle15Engine puzzle15Engine, AppDbContext db)
        {
            Console.Write("Give the number on the piece (1-15 or 0 to cancel):");
            var move = Console.ReadLine();
            // Blank or whitespace input returns silently, with no move and no message.
            if (!string.IsNullOrWhiteSpace(move))
            {
                move = move.Trim();
                if (int.TryParse(move, out var number))
                {
                    // This code does no range check, so 0 and out-of-range numbers go to the
                    // engine unchanged. An empty or whitespace result counts as success and prints
                    // nothing.
                    var error = puzzle15Engine.MakeMove(number);
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        Console.WriteLine("Error: " + error);
                        Menus.GameMenu.WaitBeforeClearScreen();
                    }
                }
                else
                {
                    Console.WriteLine("Error in input.");
                    Menus.GameMenu.WaitBeforeClearScreen();
                }
            }
        }

        public static void DrawGameBoard(Puzzle15Engine.Puzzle15Engine puzzle15Engine, AppDbContext db)
        {
            DrawGameBoard(puzzle15Engine);
        }

        public static void DrawGameBoard(Puzzle15Engine.Puzzle15Engine puzzle15Engine)
        {
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    // Values below 10 get a leading space so every cell is two characters wide.
                    // For example, 7 becomes " 7" and 12 stays "12". The value 16 is printed blank
                    // as the empty slot.
                    var cell = puzzle15Engine.GameBoard[row, col] < 10
                        ? " " + puzzle15Engine.GameBoard[row, col]
                        : puzzle15Engine.GameBoard[row, col].ToString();
                    if (cell == "16")
                    {
                        cell = "  ";
                    }
                    Console.Write($"{cell} ");
                }
                Console.WriteLine();
            }
        }
    }
}
