/*
 * A menu entry: Command selects it, Value is its printed label, and MethodToExecute runs when it
 * is chosen.
 */
using System;
using DAL;
using Puzzle15Engine;

namespace MenuLibrary
{
    public class MenuItem
    {
        public string Command { get; set; } = default!;
        public string Value  { get; set; } = default!;
        public Action<Puzzle15Engine.Puzzle15Engine, AppDbContext>? MethodToExecute { get; set; } = default!;
    }
}
