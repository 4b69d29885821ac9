// Stand-in for AxSHDocVw.AxWebBrowser, the hosted browser control. Mono cannot show an AxHost, so this is a plain
// Control: it keeps an mshtml document (HTMLDocumentClass) for what is written into it or navigated to, shows that
// document's text with its links, and raises BeforeNavigate2 (cancellable, also by Stop), NavigateComplete2 and
// DocumentComplete. A local file shows its text; other addresses give an empty document. No renderer, no script.
// A local Word, Excel or PowerPoint file is hosted in place as in the browser: the Document is that file opened in the
// word2000/excel2000 stand-ins or as a HostedPresentation, shown as its text in a text box whose edits change it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using mshtml;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp;
        public object uRL;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, bool cancel)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public class AxWebBrowser : Control, ISupportInitialize, SHDocVw.WebBrowser
    {
        private readonly Panel view = new Panel();
        private readonly Panel page = new Panel();
        private readonly List<string> history = new List<string>();
        private readonly TextBox editor = new TextBox();
        private static word2000.Application word;
        private static excel2000.Application excel;
        private HTMLDocumentClass document;
        private object hosted;
        private bool stopped;

        public AxWebBrowser()
        {
            view.Dock = DockStyle.Fill;
            view.AutoScroll = true;
            view.BackColor = SystemColors.Window;
            page.Location = new Point(4, 4);
            view.Controls.Add(page);
            view.Resize += delegate { LayoutPage(); };
            Controls.Add(view);
            editor.Multiline = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.Dock = DockStyle.Fill;
            editor.Visible = false;
            editor.TextChanged += delegate { Edit(); };
            Controls.Add(editor);
        }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxHost.State OcxState { get; set; }
        public bool RegisterAsDropTarget { get; set; }

        /// <summary>The shown document: the hosted Office document, else an mshtml IHTMLDocument2; null until the first navigation.</summary>
        public object Document { get { return hosted ?? document; } }

        public string LocationURL { get { return document == null ? string.Empty : document.url; } }

        public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            stopped = false;
            DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event(this, URL, false);
            if (BeforeNavigate2 != null)
                BeforeNavigate2(this, before);
            if (before.cancel || stopped)
                return;
            if (document != null)
                history.Add(document.url);
            Load(URL);
        }

        /// <summary>Cancels the navigation that is being announced by BeforeNavigate2.</summary>
        public void Stop()
        {
            stopped = true;
        }

        public void GoBack()
        {
            if (history.Count == 0)
                return;
            string url = history[history.Count - 1];
            history.RemoveAt(history.Count - 1);
            Load(url);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Load(string url)
        {
            string content = string.Empty;
            string path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            hosted = null;
            if (!url.StartsWith("about:", StringComparison.OrdinalIgnoreCase) && File.Exists(path))
            {
                content = File.ReadAllText(path);
                editor.Text = content;
                hosted = Host(path);
                string extension = Path.GetExtension(path).ToLowerInvariant();
                if (extension != ".htm" && extension != ".html")
                    content = "<pre>" + System.Net.WebUtility.HtmlEncode(content).Replace("\n", "<br>") + "</pre>";
            }
            editor.Visible = hosted != null;
            view.Visible = hosted == null;
            document = new HTMLDocumentClass(url, content);
            document.ContentChanged += delegate { ShowDocument(); };
            ShowDocument();
            if (NavigateComplete2 != null)
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
            if (DocumentComplete != null)
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
        }

        /// <summary>Word, Excel and PowerPoint files open in the application that edits them; other files give null.</summary>
        private static object Host(string path)
        {
            object file = path, missing = Missing.Value;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".doc": case ".docx": case ".rtf":
                    if (word == null) word = new word2000.ApplicationClass();
                    return word.Documents.Open(ref file, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                case ".xls": case ".xlsx": case ".csv":
                    if (excel == null) excel = new excel2000.ApplicationClass();
                    return excel.Workbooks.Open(path);
                case ".ppt": case ".pptx": case ".pps":
                    return new HostedPresentation(path);
            }
            return null;
        }

        /// <summary>Typing in a hosted document changes it, which leaves it unsaved.</summary>
        private void Edit()
        {
            if (hosted is word2000.Document)
                ((word2000.Document)hosted).Content.Text = editor.Text;
            else if (hosted is HostedPresentation)
                ((HostedPresentation)hosted).Text = editor.Text;
            else if (hosted is excel2000.Workbook)
            {
                // The text's lines are the rows, as the workbook was opened.
                excel2000.Range cells = ((excel2000.Worksheet)((excel2000.Workbook)hosted).Worksheets[1]).Cells;
                cells.ClearContents();
                char separator = ((excel2000.Workbook)hosted).Name.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? ',' : '\t';
                string[] lines = editor.Text.Split('\n');
                for (int row = 0; row < lines.Length; row++)
                {
                    string[] fields = lines[row].TrimEnd('\r').Split(separator);
                    for (int column = 0; column < fields.Length; column++)
                        if (fields[column].Length > 0) cells[row + 1, column + 1] = fields[column];
                }
            }
        }

        /// <summary>
        /// Mono's LinkLabel measures all its pieces (the lines, split where links begin and end) at once, and GDI+ measures
        /// no more than 32: the text is shown in labels of up to 32 pieces each, cut at a line's end where one is reached.
        /// </summary>
        private void ShowDocument()
        {
            while (page.Controls.Count > 0)
                page.Controls[0].Dispose();
            string text = document.Text;
            for (int start = 0, end; start < text.Length; start = end)
            {
                int lineEnd = start, pieces = 0;
                for (end = start; end < text.Length && pieces < 32; pieces++)
                {
                    end = PieceEnd(text, end);
                    if (text[end - 1] == '\n')
                        lineEnd = end;
                }
                if (end < text.Length && lineEnd > start)
                    end = lineEnd;
                LinkLabel label = new LinkLabel();
                label.AutoSize = false;
                label.UseMnemonic = false;
                label.Links.Clear();
                label.Text = text.Substring(start, text[end - 1] == '\n' ? end - 1 - start : end - start);
                foreach (HTMLLink link in document.Links)
                {
                    int from = Math.Max(link.Start, start), to = Math.Min(link.Start + link.Length, start + label.Text.Length);
                    if (from < to)
                        label.Links.Add(from - start, to - from, link.Href);
                }
                label.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e) { FollowLink((string)e.Link.LinkData); };
                page.Controls.Add(label);
            }
            LayoutPage();
        }

        /// <summary>Where the piece that begins at start ends: after its line's end, or where a link begins or ends.</summary>
        private int PieceEnd(string text, int start)
        {
            int end = text.IndexOf('\n', start);
            end = end < 0 ? text.Length : end + 1;
            foreach (HTMLLink link in document.Links)
            {
                if (link.Start > start && link.Start < end)
                    end = link.Start;
                if (link.Start + link.Length > start && link.Start + link.Length < end)
                    end = link.Start + link.Length;
            }
            return end;
        }

        private void LayoutPage()
        {
            int width = Math.Max(50, view.ClientSize.Width - 8 - SystemInformation.VerticalScrollBarWidth);
            int top = 0;
            foreach (Control label in page.Controls)
            {
                Size size = TextRenderer.MeasureText(label.Text + " ", label.Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
                label.SetBounds(0, top, width, size.Height);
                top += size.Height;
            }
            page.Size = new Size(width, top + 8);
        }

        /// <summary>A link without a scheme is taken relative to the current address, as "about:blank" + href.</summary>
        private void FollowLink(string href)
        {
            if (href.IndexOf(':') < 0 && document != null)
                href = document.url + href;
            object missing = null;
            Navigate(href, ref missing, ref missing, ref missing, ref missing);
        }
    }
}
