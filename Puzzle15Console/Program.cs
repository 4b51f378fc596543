/*
 * Creates a single database context and engine, then runs the main menu with both.
 */
using DAL;
using Puzzle15Engine;

namespace Puzzle15Console
{
    class Program
    {
        static void Main(string[] args)
        {
            var db = new AppDbContext();
            Puzzle15Engine.Puzzle15Engine ourEngine = new Puzzle15Engine.Puzzle15Engine();
            Menus.MainMenu.DoMenu(ourEngine, db);
        }
    }
}
