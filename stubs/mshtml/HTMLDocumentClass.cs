// Stand-in for mshtml.HTMLDocumentClass: a document that keeps the HTML written into it (write/writeln/close/clear),
// hands out its body's innerHTML (its data bound, as the browser has it) and url, turns the markup into plain text
// with its links for the browser control to show, and prints that text for execCommand("Print") (to a file when
// the print dialog says so; with no printer, not at all). It binds XML data islands as the browser does (a span's
// datasrc/datafld shows the field; a bound table repeats its body per record). No renderer and no script.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Windows.Forms;

namespace mshtml
{
    public class HTMLDocumentClass : IHTMLDocument2
    {
        private readonly StringBuilder html = new StringBuilder();
        private readonly HTMLBodyElement bodyElement;
        private bool open;

        public HTMLDocumentClass(string url, string content)
        {
            this.url = url;
            bodyElement = new HTMLBodyElement(this);
            html.Append(content);
            Parse();
        }

        /// <summary>Raised when written content is closed and so becomes the shown document.</summary>
        public event EventHandler ContentChanged;

        public string url { get; private set; }
        public IHTMLElement body { get { return bodyElement; } }
        public string Html { get { return html.ToString(); } }
        /// <summary>The document's text as shown, and its links (start and length in Text, href).</summary>
        public string Text { get; private set; }
        public List<HTMLLink> Links { get; private set; }

        public void write(params object[] psarray)
        {
            if (!open)
            {
                html.Length = 0;
                open = true;
            }
            foreach (object o in psarray)
                html.Append(o);
        }

        public void writeln(params object[] psarray)
        {
            write(psarray);
            html.Append('\n');
        }

        public void close()
        {
            open = false;
            Parse();
            if (ContentChanged != null)
                ContentChanged(this, EventArgs.Empty);
        }

        public void clear()
        {
            html.Length = 0;
        }

        public bool execCommand(string cmdID, bool showUI, object value)
        {
            if (!string.Equals(cmdID, "Print", StringComparison.OrdinalIgnoreCase))
                return false;
            using (PrintDocument printDocument = new PrintDocument())
            {
                string rest = Text;
                Font font = Control.DefaultFont;
                printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    int chars, lines;
                    e.Graphics.MeasureString(rest, font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                    e.Graphics.DrawString(rest.Substring(0, chars), font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                    rest = rest.Substring(chars);
                    e.HasMorePages = rest.Length > 0 && chars > 0;
                };
                if (showUI)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = printDocument;
                        if (dialog.ShowDialog() != DialogResult.OK)
                            return false;
                    }
                }
                // The printer is a device: "Print to file" writes the text to the file chosen, and with no printer
                // nothing is printed, as the browser does without raising an error.
                if (printDocument.PrinterSettings.PrintToFile)
                {
                    using (SaveFileDialog file = new SaveFileDialog())
                    {
                        if (file.ShowDialog() != DialogResult.OK)
                            return false;
                        File.WriteAllText(file.FileName, Text);
                    }
                }
                else if (printDocument.PrinterSettings.IsValid)
                    printDocument.Print();
                else
                    return false;
            }
            return true;
        }

        internal string BodyHtml
        {
            get
            {
                string bound = Bind(Html);
                Match m = Regex.Match(bound, @"<body[^>]*>(.*?)(</body>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return m.Success ? m.Groups[1].Value : bound;
            }
        }

        private static readonly Regex hidden = new Regex(@"<!--.*?-->|<(script|style|head|title)\b.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex token = new Regex(@"<(/?)([a-zA-Z0-9]+)([^>]*)>|([^<]+)", RegexOptions.Singleline);
        private static readonly Regex hrefAttribute = new Regex(@"href\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

        private static readonly Regex island = new Regex(@"<xml\s+id='(\w+)'[^>]*>(.*?)</xml>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex boundTable = new Regex(@"(<table[^>]*datasrc=""#(\w+)""[^>]*>.*?<tbody>)(.*?)(</tbody>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex boundSpan = new Regex(@"<span(?:\s+datasrc=""#(\w+)"")?\s+datafld=""(\w+)""></span>", RegexOptions.IgnoreCase);

        /// <summary>Data binding: a span names a field of a data island; a bound table repeats its body for each record.</summary>
        private static string Bind(string markup)
        {
            Dictionary<string, XElement> islands = new Dictionary<string, XElement>();
            foreach (Match m in island.Matches(markup))
            {
                try { islands[m.Groups[1].Value] = XElement.Parse(m.Groups[2].Value); }
                catch (System.Xml.XmlException) { }
            }
            XElement data;
            markup = boundTable.Replace(markup, delegate(Match table)
            {
                if (!islands.TryGetValue(table.Groups[2].Value, out data))
                    return table.Value;
                StringBuilder rows = new StringBuilder();
                foreach (XElement record in data.Elements())
                    rows.Append(boundSpan.Replace(table.Groups[3].Value, span => Field(record, span.Groups[2].Value)));
                return table.Groups[1].Value + rows + table.Groups[4].Value;
            });
            return boundSpan.Replace(markup, span => span.Groups[1].Success && islands.TryGetValue(span.Groups[1].Value, out data) ? Field(data, span.Groups[2].Value) : span.Value);
        }

        private static string Field(XElement record, string name)
        {
            foreach (XElement field in record.DescendantsAndSelf(name))
                return WebUtility.HtmlEncode(field.Value);
            return string.Empty;
        }

        /// <summary>Turns the markup into text: block tags break lines, cells are spaced, links are kept.</summary>
        private void Parse()
        {
            StringBuilder text = new StringBuilder();
            List<HTMLLink> links = new List<HTMLLink>();
            HTMLLink openLink = null;
            foreach (Match m in token.Matches(hidden.Replace(Bind(Html), string.Empty)))
            {
                if (m.Groups[4].Success)
                {
                    string s = Regex.Replace(WebUtility.HtmlDecode(m.Groups[4].Value), @"\s+", " ");
                    if (text.Length == 0 || text[text.Length - 1] == '\n' || text[text.Length - 1] == ' ')
                        s = s.TrimStart();
                    text.Append(s.Replace('\u00a0', ' '));
                    continue;
                }
                bool closing = m.Groups[1].Length > 0;
                switch (m.Groups[2].Value.ToLowerInvariant())
                {
                    case "br":
                        text.Append('\n');
                        break;
                    case "p": case "div": case "tr": case "li": case "table": case "ul": case "ol":
                    case "h1": case "h2": case "h3": case "h4": case "h5": case "h6": case "hr":
                        if (text.Length > 0 && text[text.Length - 1] != '\n')
                            text.Append('\n');
                        break;
                    case "td": case "th":
                        if (!closing && text.Length > 0 && text[text.Length - 1] != '\n')
                            text.Append("   ");
                        break;
                    case "a":
                        if (!closing)
                        {
                            Match href = hrefAttribute.Match(m.Groups[3].Value);
                            openLink = href.Success ? new HTMLLink(text.Length, WebUtility.HtmlDecode(href.Groups[2].Value + href.Groups[3].Value + href.Groups[4].Value)) : null;
                        }
                        else if (openLink != null)
                        {
                            openLink.Length = text.Length - openLink.Start;
                            if (openLink.Length > 0)
                                links.Add(openLink);
                            openLink = null;
                        }
                        break;
                }
            }
            Text = text.ToString();
            Links = links;
        }
    }

    /// <summary>A link in the document's text: where it stands and where it leads.</summary>
    public class HTMLLink
    {
        public HTMLLink(int start, string href)
        {
            Start = start;
            Href = href;
        }

        public int Start { get; private set; }
        public int Length { get; set; }
        public string Href { get; private set; }
    }

    /// <summary>The document's body element: its innerHTML is the bound markup between the body tags.</summary>
    public class HTMLBodyElement : IHTMLElement, IHTMLBodyElement
    {
        private readonly HTMLDocumentClass document;
        private readonly HTMLStyle elementStyle = new HTMLStyle();

        internal HTMLBodyElement(HTMLDocumentClass document)
        {
            this.document = document;
        }

        public IHTMLStyle style { get { return elementStyle; } }
        public IHTMLElement parentElement { get { return null; } }
        public string tagName { get { return "BODY"; } }
        public string innerHTML { get { return document.BodyHtml; } }

        public bool removeAttribute(string strAttributeName, int lFlags)
        {
            return false;
        }
    }

    /// <summary>An element's inline style, kept as set.</summary>
    public class HTMLStyle : IHTMLStyle
    {
        public object width { get; set; }
        public object height { get; set; }
        public string borderColor { get; set; }
        public string borderStyle { get; set; }
        public string borderWidth { get; set; }
    }
}
