/*
 * Builds the two console menus as static objects. The main menu's Play item opens the game menu.
 * The game menu draws the board before its options and maps S and M to the start and move
 * handlers, which take the engine and database as parameters.
 */
using System.Collections.Generic;
using MenuLibrary;
using Puzzle15Engine;
using DAL;

namespace Puzzle15Console
{
    public static class Menus
    {
        public static readonly Menu GameMenu = new Menu()
        {
            Name = "Game Menu Puzzle15",
            ActionToDoFirst = GameUiLogic.DrawGameBoard,
            StartWithClearScreen = true,
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Command = "S",
                    Value = "Start new game",
                    MethodToExecute = GameUiLogic.StartNewGame,
                },
                new MenuItem()
                {
                    Command = "M",
                    Value = "Make a move",
                    MethodToExecute = GameUiLogic.MakeMove,
                },
            }
        };

        /// <summary>
        /// This is declared after GameMenu because static initializers run in textual order, so
        /// GameMenu already exists when its DoMenu is bound here.
        /// </summary>
        public static readonly Menu MainMenu = new Menu()
        {
            Name = "Main Menu Puzzle15",
            StartWithClearScreen = true,
            Items = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Command = "P",
                    Value = "Play the game",
                    MethodToExecute = GameMenu.DoMenu,
                },
                new MenuItem()
                {
                    Command = "L",
                    Value = "Leaderboard",
                    MethodToExecute = null
                },
            }
        };
    }
}
