// Stand-in for office2000, the Office 2000 type library: the command bars of an Office document window, and the
// plain collection of them that the Word and Excel stand-ins give their documents.
using System;
using System.Collections.Generic;

namespace office2000
{
    public interface CommandBar
    {
        string Name { get; }
        bool Visible { get; set; }
    }

    public interface CommandBars
    {
        CommandBar this[object Index] { get; }
        int Count { get; }
    }

    public class CommandBarsClass : CommandBars
    {
        private readonly Dictionary<string, CommandBarClass> bars = new Dictionary<string, CommandBarClass>();

        // A bar is made the first time its name is asked for: the stand-in has no toolbars of its own.
        public CommandBar this[object Index]
        {
            get
            {
                string name = Convert.ToString(Index);
                CommandBarClass bar;
                if (!bars.TryGetValue(name, out bar))
                {
                    bar = new CommandBarClass(name);
                    bars.Add(name, bar);
                }
                return bar;
            }
        }

        public int Count
        {
            get { return bars.Count; }
        }
    }

    public class CommandBarClass : CommandBar
    {
        public CommandBarClass(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool Visible { get; set; }
    }
}
