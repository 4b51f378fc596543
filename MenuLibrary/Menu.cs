/*
 * Runs a console menu loop that prints named items, reads a command and calls the matching item's
 * delegate with the shared engine and database context. Each pass of DoMenu can clear the screen,
 * runs ActionToDoFirst, prints through OutputMenu and reads through GetCommand, ending when the
 * user enters X. An unknown command or an item with no delegate prints a message and pauses
 * through WaitBeforeClearScreen, so the next clear does not erase it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using Puzzle15Engine;

namespace MenuLibrary
{
    public class Menu
    {
        public string Name { get; set; } = default!;
        public List<MenuItem> Items { get; set; } = default!;

        public bool StartWithClearScreen { get; set; }
        public Action<Puzzle15Engine.Puzzle15Engine, AppDbContext>? ActionToDoFirst { get; set; }
        
        public void DoMenu(Puzzle15Engine.Puzzle15Engine puzzle15Engine, AppDbContext db)
        {
            while (true)
            {
                if (StartWithClearScreen)
                {
                    Console.Clear();
                }
                
                ActionToDoFirst?.Invoke(puzzle15Engine, db);
                
                OutputMenu();
            
                // GetCommand trims and uppercases by default, so " x " becomes "X" and exits, and
                // typing "n" matches only an item whose Command is "N".
                var userCommand = GetCommand();

                if (userCommand == "X")
                {
                    break;
                }
            
                // If two items share a Command, the first one in Items wins; an item with Command
                // "X" is never reached because the exit check runs first.
                var menuItem = Items.FirstOrDefault(a => a.Command == userCommand);
                if (menuItem == null)
                {
                    Console.WriteLine("No such command!");
                    WaitBeforeClearScreen();
                    continue;
                }

                if (menuItem.MethodToExecute == null)
                {
                    Console.WriteLine("No method assigned to delegate command!");
                    WaitBeforeClearScreen();
                    continue;
                }

                menuItem.MethodToExecute(puzzle15Engine, db);
            }
        }

        // the next pass clears the screen: keep a message on it until Enter is pressed
        public void WaitBeforeClearScreen()
        {
            if (StartWithClearScreen)
            {
                Console.Write("Press Enter to continue...");
                Console.ReadLine();
            }
        }

        private void OutputMenu()
        {
            Console.WriteLine($"---- {Name} ----");
            foreach (var item in Items)
            {
                Console.Write(item.Command);
                Console.Write(" - ");
                Console.WriteLine(item.Value);
            }
            Console.WriteLine("X - return");
        }
        
        /// <summary>
        /// Throws when toLower and toUpper are both true; a null from ReadLine at end of input
        /// stays null and matches no non-null Command.
        /// </summary>
        private string? GetCommand(bool trim = true, bool toLower = false, bool toUpper = true)
        {
            if (toLower && toUpper)
            {
                throw new ArgumentException("ToLower and ToUpper cannot be true at the same time!");
            }
            Console.Write(">");
            var rvalue = Console.ReadLine();
            if (rvalue != null && trim)
            {
                rvalue = rvalue.Trim();
            }
            if (toLower)
            {
                rvalue = rvalue?.ToLower();
            }
            if (toUpper)
            {
                rvalue = rvalue?.ToUpper();
            }

            return rvalue;
        }
    }
}
