// Stand-in for msinfo32.exe, Windows' System Information program (a host program), which the About dialog's
// System Info... starts by name. It shows this machine's facts in a window: system, machine name, processors
// (count and model from /proc/cpuinfo) and memory (from /proc/meminfo). Usage: mono msinfo32.exe (in bin/).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace msinfo32
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            ListView facts = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            facts.Columns.Add("Item", 160);
            facts.Columns.Add("Value", 400);
            AddFact(facts, "OS Name", Environment.OSVersion.VersionString);
            AddFact(facts, "System Name", Environment.MachineName);
            AddFact(facts, "Processor", ProcLine("/proc/cpuinfo", "model name"));
            AddFact(facts, "Processors", Environment.ProcessorCount.ToString());
            AddFact(facts, "Total Physical Memory", ProcLine("/proc/meminfo", "MemTotal"));
            AddFact(facts, "Available Physical Memory", ProcLine("/proc/meminfo", "MemAvailable"));
            AddFact(facts, "Runtime Version", Environment.Version.ToString());

            Form window = new Form { Text = "System Information", Width = 600, Height = 260 };
            window.Controls.Add(facts);
            Application.Run(window);
        }

        private static void AddFact(ListView facts, string item, string value)
        {
            facts.Items.Add(new ListViewItem(new[] { item, value }));
        }

        // The value of the first "key: value" line of a /proc file, or "" where there is none.
        private static string ProcLine(string file, string key)
        {
            string line = File.Exists(file) ? File.ReadLines(file).FirstOrDefault(l => l.StartsWith(key)) : null;
            return line == null ? string.Empty : line.Substring(line.IndexOf(':') + 1).Trim();
        }
    }
}
