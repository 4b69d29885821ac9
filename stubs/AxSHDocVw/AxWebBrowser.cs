// Stand-in for AxSHDocVw.AxWebBrowser, the hosted browser control. Mono cannot show an AxHost, so this is a plain
// Control: it keeps an mshtml document (HTMLDocumentClass) for what is written into it or navigated to, shows that
// document's text with its links, and raises BeforeNavigate2 (cancellable, also by Stop), NavigateComplete2 and
// DocumentComplete. A local file shows its text; other addresses give an empty document. No renderer, no script.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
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
        private readonly LinkLabel page = new LinkLabel();
        private readonly List<string> history = new List<string>();
        private HTMLDocumentClass document;
        private bool stopped;

        public AxWebBrowser()
        {
            view.Dock = DockStyle.Fill;
            view.AutoScroll = true;
            view.BackColor = SystemColors.Window;
            page.AutoSize = false;
            page.UseMnemonic = false;
            page.Location = new Point(4, 4);
            page.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e) { FollowLink((string)e.Link.LinkData); };
            view.Controls.Add(page);
            view.Resize += delegate { LayoutPage(); };
            Controls.Add(view);
        }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxHost.State OcxState { get; set; }
        public bool RegisterAsDropTarget { get; set; }

        /// <summary>The shown document (an mshtml IHTMLDocument2); null until the first navigation.</summary>
        public object Document { get { return document; } }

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
            if (!url.StartsWith("about:", StringComparison.OrdinalIgnoreCase) && File.Exists(path))
            {
                content = File.ReadAllText(path);
                string extension = Path.GetExtension(path).ToLowerInvariant();
                if (extension != ".htm" && extension != ".html")
                    content = "<pre>" + System.Net.WebUtility.HtmlEncode(content).Replace("\n", "<br>") + "</pre>";
            }
            document = new HTMLDocumentClass(url, content);
            document.ContentChanged += delegate { ShowDocument(); };
            ShowDocument();
            if (NavigateComplete2 != null)
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
            if (DocumentComplete != null)
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
        }

        private void ShowDocument()
        {
            page.Links.Clear();
            page.Text = document.Text;
            foreach (HTMLLink link in document.Links)
                page.Links.Add(link.Start, link.Length, link.Href);
            LayoutPage();
        }

        private void LayoutPage()
        {
            int width = Math.Max(50, view.ClientSize.Width - 8 - SystemInformation.VerticalScrollBarWidth);
            Size size = TextRenderer.MeasureText(page.Text + " ", page.Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
            page.Size = new Size(width, size.Height + 8);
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
