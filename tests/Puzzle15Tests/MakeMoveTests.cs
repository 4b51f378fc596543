/*
 * Tests piece moves on an ordered board through the console path, fed with typed input, and
 * through the engine's MakeMove overloads, checking either the swap or the error text with the
 * board left unchanged.
 */
using DAL;
using Puzzle15Console;
using Xunit;
using static Puzzle15Tests.ProgramTests;

namespace Puzzle15Tests
{
    public class MakeMoveTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts from its own
        /// ordered engine.
        /// </summary>
        private readonly Puzzle15Engine.Puzzle15Engine _engine = OrderedEngine();

        [Fact]
        public void MakeMoveSwapsPieceBesideEmptyCell()
        {
            var output = Run("15\n", () => GameUiLogic.MakeMove(_engine, new AppDbContext()));

            Assert.DoesNotContain("Error", output);
            // Piece 15 at [3,2] sits beside the empty corner [3,3], and after the swap 16 lands at
            // [3,2], so 16 marks the empty cell.
            Assert.Equal(16, _engine.GameBoard[3, 2]);
            Assert.Equal(15, _engine.GameBoard[3, 3]);
        }

        [Fact]
        public void MakeMoveRejectsPieceNotBesideEmptyCellAndLeavesBoard()
        {
            // Piece 11 sits at [2,2], diagonal to the empty corner, so it is not beside it.
            var output = Run("11\n", () => GameUiLogic.MakeMove(_engine, new AppDbContext()));

            Assert.EndsWith("Error: The piece is not next to the empty cell!\nPress Enter to continue...", output);
            Assert.Equal(OrderedBoard, _engine.GameBoard);
        }

        [Fact]
        public void MakeMoveRejectsNumbersOutsideBoardAndBadInput()
        {
            Assert.Equal("There is no such piece on the board!", _engine.MakeMove(0));
            Assert.Equal("There is no such piece on the board!", _engine.MakeMove(16));
            // The row and column overload accepts indexes 0 to 3 only.
            Assert.Equal("Row or column cant be negative", _engine.MakeMove(-1, 0));
            Assert.Equal("Max value for row is: 3", _engine.MakeMove(4, 0));
            Assert.Equal("Max value for column is: 3", _engine.MakeMove(0, 4));
            Assert.Equal(OrderedBoard, _engine.GameBoard);
            Assert.EndsWith("Error in input.\nPress Enter to continue...", Run("a\n", () => GameUiLogic.MakeMove(_engine, new AppDbContext())));
        }
    }
}
