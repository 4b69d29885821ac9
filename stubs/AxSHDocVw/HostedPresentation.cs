// Stand-in for PowerPoint hosted in the browser control (AxSHDocVw.AxWebBrowser): the presentation it opens in place
// for a PowerPoint file, as ppt2000.Presentation with the members its callers use. It keeps the file's text; Save
// writes it back. Made directly, not through COM activation.
using System.IO;
using System.Text;
using office2000;

namespace AxSHDocVw
{
    internal class HostedPresentation : ppt2000.Presentation
    {
        private readonly string path;
        private string text;

        internal HostedPresentation(string path)
        {
            this.path = path;
            text = File.ReadAllText(path, Encoding.Default);
            Saved = MsoTriState.msoTrue;
        }

        /// <summary>A changed text makes the presentation unsaved.</summary>
        internal string Text
        {
            set { text = value; Saved = MsoTriState.msoFalse; }
        }

        public string Name
        {
            get { return Path.GetFileName(path.Replace('\\', '/')); }
        }

        public MsoTriState Saved { get; set; }

        public void Save()
        {
            File.WriteAllText(path, text, Encoding.Default);
            Saved = MsoTriState.msoTrue;
        }

        public void Close()
        {
        }
    }
}
