using System;
using System.IO;
using System.Linq;
using DAL;
using Puzzle15Console;
using Xunit;

// Console is global: these tests feed it keys and read its screen one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Puzzle15Tests
{
    public class ProgramTests
    {
        public static readonly int[,] OrderedBoard =
        {
            { 1, 2, 3, 4 }, { 5, 6, 7, 8 }, { 9, 10, 11, 12 }, { 13, 14, 15, 16 }
        };

        // Feeds the keys to Console.In, runs the action and returns what it wrote to Console.Out.
        public static string Run(string keys, Action action)
        {
            // Fresh reader and writer on every call, so output from an earlier Run is never
            // included.
            var screen = new StringWriter();
            Console.SetIn(new StringReader(keys));
            Console.SetOut(screen);
            action();
            return screen.ToString();
        }

        public static Puzzle15Engine.Puzzle15Engine OrderedEngine()
        {
            // Cloned because the setter stores the array itself; moves would otherwise alter
            // OrderedBoard for later tests.
            return new Puzzle15Engine.Puzzle15Engine { GameBoard = (int[,]) OrderedBoard.Clone() };
        }

        [Fact]
        public void StartShowsMainMenuAndEndsOnX()
        {
            var output = Run("X\n", () => Menus.MainMenu.DoMenu(OrderedEngine(), new AppDbContext()));

            Assert.Equal("---- Main Menu Puzzle15 ----\nP - Play the game\nL - Leaderboard\nX - return\n>", output);
        }

        [Fact]
        public void PlayDrawsBoardBeforeGameMenu()
        {
            // P enters the game menu, the first X leaves it and the second X leaves the main menu.
            var output = Run("P\nX\nX\n", () => Menus.MainMenu.DoMenu(OrderedEngine(), new AppDbContext()));

            // The board is drawn before the game menu header, and the empty cell at the bottom
            // right shows as spaces.
            Assert.Contains(">" + " 1  2  3  4 \n 5  6  7  8 \n 9 10 11 12 \n13 14 15    \n---- Game Menu Puzzle15 ----\n"
                + "S - Start new game\nM - Make a move\nX - return\n>", output);
        }

        [Fact]
        public void StartNewGameDrawsNewBoard()
        {
            var engine = OrderedEngine();
            // S shuffles and draws the board, then the next pass draws it again before the menu,
            // so the same board appears twice in a row.
            var output = Run("P\nS\nX\nX\n", () => Menus.MainMenu.DoMenu(engine, new AppDbContext()));
            var newBoard = Run("", () => GameUiLogic.DrawGameBoard(engine));

            Assert.NotEqual(OrderedBoard, engine.GameBoard);
            Assert.Contains("M - Make a move\nX - return\n>" + newBoard + newBoard + "---- Game Menu", output);
        }

        [Fact]
        public void RandomizeBoardPlacesEachNumberOnce()
        {
            var engine = OrderedEngine();

            // Repeated so that shuffles with both parities, and therefore the swap branch, are
            // exercised.
            for (int round = 0; round < 100; round++)
            {
                engine.RandomizeBoard();
                var cells = engine.GameBoard.Cast<int>().ToList();
                var inversions = cells.SelectMany((a, i) => cells.Skip(i + 1).Where(b => a > b)).Count();
                var blank = cells.IndexOf(16);

                Assert.Equal(Enumerable.Range(1, 16), cells.OrderBy(n => n));
                // solvable: inversions and the empty cell's distance from the last cell are both even or both odd
                Assert.Equal(0, (inversions + 6 - blank / 4 - blank % 4) % 2);
            }
        }

        [Fact]
        public void MenuRejectsUnknownCommandAndTakesLowerCase()
        {
            // "Q" is unknown and "L" has no method; each empty line answers a pause. " p " is
            // trimmed and upper-cased to open the game menu, and the two "x" close both menus. The
            // trailing keys are never read.
            var output = Run("Q\n\nL\n\n p \nx\nx\nX\nX\n", () => Menus.MainMenu.DoMenu(OrderedEngine(), new AppDbContext()));

            // Splitting into exactly 2 parts means the unknown-command message appears exactly
            // once.
            Assert.Equal(2, output.Split(">No such command!\nPress Enter to continue...---- Main Menu").Length);
            Assert.Contains(">No method assigned to delegate command!\nPress Enter to continue...---- Main Menu", output);
            Assert.Contains("---- Game Menu Puzzle15 ----", output);
            Assert.EndsWith("X - return\n>", output);
        }
    }
}
