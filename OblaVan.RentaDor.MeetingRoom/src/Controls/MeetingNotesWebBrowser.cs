/*
 * Wraps a rich text minutes editor with a toolbar whose buttons call the styling, table, template
 * and spelling methods below, and keeps a list of table objects beside the text. The text holds
 * only numbered placeholder lines, and the number n links a line to element n-1 of the tables
 * list. InsertTable, CurrentTable, NotesHtml and LoadTables must therefore agree on that numbering
 * and on the list order. NotesHtml turns the text into a page and expands each placeholder through
 * NotesTableElement.ToHtml; LoadTables parses such a page back so reopened notes find their
 * tables. NotesTableElement implements the HTML table interfaces over plain fields, so the table
 * properties dialog edits these objects directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using mshtml;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// The meeting notes pod: the minutes editor (MeetingMinutes) with its toolbar for character
    /// formatting, tables (TableProperties edits the one at the caret), notes templates (Templates,
    /// TemplatePreview) and the spell check. The notes are kept as formatted text; a table stands
    /// in the text as its placeholder line "[Table n]" and is written out as an HTML table by
    /// NotesHtml, the form the meeting's notes file has.
    /// </summary>
    public class MeetingNotesWebBrowser : System.Windows.Forms.UserControl
    {
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingNotesWebBrowser));
        /// <summary>
        /// Matches a trimmed line that is nothing but a placeholder and captures its number:
        /// "[Table 3]" yields group 1 = "3", while "See [Table 3]" does not match and stays
        /// ordinary text.
        /// </summary>
        private static readonly Regex tablePlaceholder = new Regex(@"^\[Table (\d+)\]$");

        private ToolStrip toolStrip = new ToolStrip();
        private MeetingMinutes minutes = new MeetingMinutes();
        /// <summary>
        /// Tables in insertion order, each a NotesTableElement with tag TABLE. Placeholder n refers
        /// to element n-1, so removing or reordering entries would make existing placeholders point
        /// at other tables.
        /// </summary>
        private ArrayList tables = new ArrayList();

        public MeetingNotesWebBrowser()
        {
            this.Name = "MeetingNotesWebBrowser";
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            AddButton("B", FontStyle.Bold);
            AddButton("I", FontStyle.Italic);
            AddButton("U", FontStyle.Underline);
            toolStrip.Items.Add("Font...", null, delegate { ChooseFont(); });
            toolStrip.Items.Add("Table", null, delegate { InsertTable(2, 2); });
            toolStrip.Items.Add("Table Properties", null, delegate { ShowTableProperties(); });
            toolStrip.Items.Add("Templates...", null, delegate { ShowTemplates(); });
            toolStrip.Items.Add("Spelling", null, delegate { CheckSpelling(); });
            minutes.Dock = DockStyle.Fill;
            // Caps the number of characters the user can enter in the notes at the pod's limit.
            minutes.RichTextBox.MaxLength = CommonDefines.MEETING_NOTES_POD_CHARACTERS_LIMIT;
            // The fill-docked editor is added before the toolbar, which a ToolStrip docks to the
            // top by default. The toolbar therefore claims its strip first and the editor fills
            // what remains.
            this.Controls.Add(minutes);
            this.Controls.Add(toolStrip);
        }

        /// <summary>Raised when the notes change by typing, formatting, a table or a template.</summary>
        public event EventHandler NotesChanged
        {
            // Handlers go straight onto the box's TextChanged, so they also fire when notes are
            // loaded in code; MeetingRoom ignores those through its isLoading flag.
            add { minutes.RichTextBox.TextChanged += value; }
            remove { minutes.RichTextBox.TextChanged -= value; }
        }

        public MeetingMinutes Minutes
        {
            get { return minutes; }
        }

        public ArrayList Tables
        {
            get { return tables; }
        }

        private void AddButton(string text, FontStyle style)
        {
            ToolStripButton button = new ToolStripButton(text);
            // The caption of each style button is drawn in the style it toggles, and its click
            // passes that same FontStyle to ToggleStyle.
            button.Font = new Font(toolStrip.Font, style);
            button.Click += delegate { ToggleStyle(style); };
            toolStrip.Items.Add(button);
        }

        /// <summary>Turns the style on or off for the selected text, as its first character has it.</summary>
        public void ToggleStyle(FontStyle style)
        {
            RichTextBox box = minutes.RichTextBox;
            // SelectionFont is null when the selection mixes fonts; the box's base font is used
            // then, and the toggled font is applied to the whole selection.
            Font font = box.SelectionFont != null ? box.SelectionFont : box.Font;
            // XOR flips only the requested bit: Bold|Italic ^ Bold gives Italic, and Italic ^ Bold
            // gives Bold|Italic.
            box.SelectionFont = new Font(font, font.Style ^ style);
        }

        private void ChooseFont()
        {
            using (FontDialog dialog = new FontDialog())
            {
                // The dialog opens on the selection's font, or on the box font when the selection
                // mixes fonts; Cancel leaves the selection unchanged.
                dialog.Font = minutes.RichTextBox.SelectionFont != null ? minutes.RichTextBox.SelectionFont : minutes.RichTextBox.Font;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    minutes.RichTextBox.SelectionFont = dialog.Font;
            }
        }

        /// <summary>The font new notes are typed in: the preference the options page sets.</summary>
        public void SetDefaultFont()
        {
            try
            {
                // Written by the options page with the same Font converter.
                System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                // ConvertFromString parses stored text such as "Times New Roman, 12pt" into a
                // Font. Unparsable text throws, which is logged below, and then neither the font
                // nor the colour is changed.
                minutes.RichTextBox.Font = (Font)converter.ConvertFromString(Preferences.GetValue("MeetingNotesDefaultFont", "Times New Roman, 12pt"));
                string notesColorName = Preferences.GetValue("MeetingNotesDefaultFontColor", "Black");
                // A colour name such as "Red" gives a known colour; any other text is tried as hex
                // ARGB, so "FF0000FF" parses to the bit pattern of opaque blue.
                Color notesColor = Color.FromName(notesColorName);
                int notesArgb;
                if (!notesColor.IsKnownColor && int.TryParse(notesColorName, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out notesArgb))
                    notesColor = Color.FromArgb(notesArgb);
                minutes.RichTextBox.ForeColor = notesColor;
            }
            catch (Exception ex)
            {
                logger.Error("SetDefaultFont", ex);
            }
        }

        /// <summary>Adds an empty table of rows x columns at the caret, on its own line.</summary>
        public NotesTableElement InsertTable(int rows, int columns)
        {
            // Builds the tree TABLE → TR rows → TD cells, and each child keeps a reference to its
            // parent. InsertTable(2, 2) from the toolbar gives 2 rows of 2 attribute-less cells.
            NotesTableElement table = new NotesTableElement("TABLE", null);
            for (int r = 0; r < rows; r++)
            {
                NotesTableElement row = new NotesTableElement("TR", table);
                table.Children.Add(row);
                for (int c = 0; c < columns; c++)
                    row.Children.Add(new NotesTableElement("TD", row));
            }
            // The table is added before the text is written, so tables.Count is already the new
            // table's 1-based number. With two tables present, the new one gets "[Table 3]" and
            // sits at index 2.
            tables.Add(table);
            // The newlines on both sides put the placeholder on a line of its own, which the
            // whole-line pattern requires. Any selected text is replaced.
            minutes.RichTextBox.SelectedText = "\n[Table " + tables.Count + "]\n";
            return table;
        }

        /// <summary>
        /// The table whose placeholder line holds the caret, else the last one added; null when
        /// the notes have no table.
        /// </summary>
        public NotesTableElement CurrentTable
        {
            get
            {
                RichTextBox box = minutes.RichTextBox;
                int line = box.GetLineFromCharIndex(box.SelectionStart);
                if (line >= 0 && line < box.Lines.Length)
                {
                    Match m = tablePlaceholder.Match(box.Lines[line].Trim());
                    // The number is checked against the list: a "[Table 5]" typed by hand with
                    // only 3 tables falls through to the last table below.
                    if (m.Success && int.Parse(m.Groups[1].Value) <= tables.Count)
                        return (NotesTableElement)tables[int.Parse(m.Groups[1].Value) - 1];
                }
                // With the caret off any placeholder, the last table added is returned.
                return tables.Count == 0 ? null : (NotesTableElement)tables[tables.Count - 1];
            }
        }

        public void ShowTableProperties()
        {
            // Goes through CurrentTable, so with the caret away from a placeholder the last table
            // added is the one edited; with no tables, nothing opens.
            NotesTableElement table = CurrentTable;
            if (table == null)
                return;
            using (TableProperties dialog = new TableProperties())
            {
                // The caret stands in the table's first cell.
                IHTMLElement cell = (IHTMLElement)((NotesTableElement)table.Children[0]).Children[0];
                // A table edit leaves the text unchanged, so the box's Modified flag is what
                // records it.
                if (dialog.Init(cell) && dialog.ShowDialog(this) == DialogResult.OK)
                    minutes.RichTextBox.Modified = true;
            }
        }

        /// <summary>The notes templates: the predefined ones and those saved in the Notes folder.</summary>
        private void ShowTemplates()
        {
            // The predefined names are gathered first so that files with the same names in the
            // folder are not listed a second time as custom templates.
            ArrayList predefined = new ArrayList(new string[] { CommonDefines.NOTES_TEMPLATE_BASIC,
                CommonDefines.NOTES_TEMPLATE_BOARDMEETING_1, CommonDefines.NOTES_TEMPLATE_BOARDMEETING_2,
                CommonDefines.NOTES_TEMPLATE_BRAINSTORMING_CH, CommonDefines.NOTES_TEMPLATE_COMPLETE,
                CommonDefines.NOTES_TEMPLATE_MINUTESBYHONIG, CommonDefines.NOTES_TEMPLATE_SCHOOL, CommonDefines.NOTES_TEMPLATE_VOTING });
            ArrayList custom = new ArrayList();
            string folder = NotesTemplateFolder;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*" + CommonDefines.NOTES_TEMPLATE_EXT))
                {
                    // A file is listed by its name without the template extension.
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (!predefined.Contains(name))
                        custom.Add(name);
                }
            }
            using (Templates templates = new Templates(predefined, custom))
            {
                // The dialog can also ask for a template to be inserted through this event,
                // independently of the OK path below.
                templates.LoadTemplate += new Templates.LoadTemplateHandler(InsertTemplate);
                templates.DeleteCustomTemplate += delegate(ArrayList names)
                {
                    foreach (string name in names)
                        File.Delete(CommonDefines.GetFileForNotesTemplate(folder, name));
                };
                // Inserts only on OK with a real choice: an empty name, or one containing the
                // localized no-template text, inserts nothing.
                if (templates.ShowDialog(this) == DialogResult.OK && templates.SelectedTemplate != string.Empty
                    && !templates.SelectedTemplate.Contains(Utils.GetApplicationResourceString("text_NoTemplate")))
                {
                    InsertTemplate(templates.SelectedTemplate);
                }
            }
        }

        private static string NotesTemplateFolder
        {
            // Listing and loading share this folder, so a predefined template can be inserted only
            // when its file is present here.
            get { return FileManager.GetFolder(MeetingComponent.MeetingRoom, 0) + "Notes\\"; }
        }

        /// <summary>Inserts the template's text at the caret; a missing template file inserts nothing.</summary>
        public void InsertTemplate(string templateName)
        {
            string file = CommonDefines.GetFileForNotesTemplate(NotesTemplateFolder, templateName);
            if (!File.Exists(file))
            {
                logger.Error("InsertTemplate: no template file " + file);
                return;
            }
            HTMLDocumentClass document = new HTMLDocumentClass(file, File.ReadAllText(file));
            // The template's Text replaces whatever is selected in the notes, or goes in at the
            // caret.
            minutes.RichTextBox.SelectedText = document.Text;
        }

        /// <summary>Runs the spell check over the notes; false when the checker can't start.</summary>
        public bool CheckSpelling()
        {
            // The checker is disposed after the run whether or not it started.
            using (SpellChecker checker = new SpellChecker())
            {
                // A failed Initialize returns before the adapter is created, so no checking
                // happens.
                if (!checker.Initialize())
                    return false;
                return new MeetingMinutesAdapter().Active(minutes, Utils.GetApplicationResourceString("label_MeetingNotes"), checker);
            }
        }

        /// <summary>The notes with their formatting (RTF), as kept for the meeting room.</summary>
        public string Rtf
        {
            // The RTF carries only the formatted text and its placeholder lines. The tables' rows
            // and attributes are not in it; they travel in the NotesHtml page, which LoadTables
            // reads back.
            get { return minutes.RichTextBox.Rtf; }
            set { minutes.RichTextBox.Rtf = value; }
        }

        /// <summary>The notes as an HTML page: a paragraph per line, each table placeholder as its table.</summary>
        public string NotesHtml
        {
            get
            {
                StringBuilder html = new StringBuilder("<html><body>\r\n");
                foreach (string line in minutes.RichTextBox.Lines)
                {
                    // Lines are trimmed only for the match, and ordinary lines are written
                    // untrimmed. For the lines "Agenda" and "[Table 1]" with one table, the result
                    // is <p>Agenda</p> followed by that table's ToHtml.
                    Match m = tablePlaceholder.Match(line.Trim());
                    if (m.Success && int.Parse(m.Groups[1].Value) <= tables.Count)
                        html.Append(((NotesTableElement)tables[int.Parse(m.Groups[1].Value) - 1]).ToHtml()).Append("\r\n");
                    else
                        html.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>\r\n");
                }
                return html.Append("</body></html>\r\n").ToString();
            }
        }

        /// <summary>
        /// Reads the tables back from a notes page written by NotesHtml, in their order, so the
        /// placeholders of reopened notes find their tables.
        /// </summary>
        public void LoadTables(string notesHtml)
        {
            // Clearing first keeps tables of earlier notes from shifting the numbering. A page
            // without any <table> leaves the list empty, and its placeholders then render as plain
            // paragraphs.
            tables.Clear();
            // Non-greedy and Singleline: each match spans one table across line breaks, in page
            // order, so the k-th table becomes element k-1 and answers to "[Table k]". Group 1 is
            // the table's attribute text and group 2 its rows.
            foreach (Match t in Regex.Matches(notesHtml, @"<table([^>]*)>(.*?)</table>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                NotesTableElement table = new NotesTableElement("TABLE", null);
                table.ReadAttributes(t.Groups[1].Value);
                foreach (Match r in Regex.Matches(t.Groups[2].Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                {
                    NotesTableElement row = new NotesTableElement("TR", table);
                    table.Children.Add(row);
                    // Only the opening <td> tags are read, for their attributes; cell content such
                    // as the &nbsp; ToHtml writes is ignored.
                    foreach (Match c in Regex.Matches(r.Groups[1].Value, @"<td([^>]*)>", RegexOptions.IgnoreCase))
                    {
                        NotesTableElement cell = new NotesTableElement("TD", row);
                        cell.ReadAttributes(c.Groups[1].Value);
                        row.Children.Add(cell);
                    }
                }
                tables.Add(table);
            }
        }
    }

    /// <summary>
    /// A table, row or cell of the notes in the HTML object model TableProperties works on: its
    /// attributes, inline style and children, written out by ToHtml.
    /// </summary>
    public class NotesTableElement : IHTMLElement, IHTMLTable, IHTMLTableRow, IHTMLTableCell, IHTMLElementCollection
    {
        private string tag;
        private NotesTableElement parent;
        /// <summary>
        /// The inline style, which ToHtml writes into the style attribute and ReadAttributes fills
        /// again.
        /// </summary>
        private HTMLStyle elementStyle = new HTMLStyle();
        /// <summary>
        /// Rows for a table and cells for a row, in order; a cell has none.
        /// </summary>
        private ArrayList children = new ArrayList();

        public NotesTableElement(string tag, NotesTableElement parent)
        {
            this.tag = tag;
            this.parent = parent;
        }

        public ArrayList Children { get { return children; } }
        public IHTMLStyle style { get { return elementStyle; } }
        public IHTMLElement parentElement { get { return parent; } }
        public string tagName { get { return tag; } }
        public string innerHTML { get { return ToHtml(); } }
        /// <summary>
        /// Any value set here is written out through its ToString.
        /// </summary>
        public object width { get; set; }
        public object height { get; set; }
        public object border { get; set; }
        public object borderColor { get; set; }
        public string vAlign { get; set; }
        /// <summary>
        /// rows and cells both return the element itself, so item and length walk its children: the
        /// rows of a table, or the cells of a row.
        /// </summary>
        public IHTMLElementCollection rows { get { return this; } }
        public IHTMLElementCollection cells { get { return this; } }
        public int length { get { return children.Count; } }

        public object item(object name, object index)
        {
            // Only the index is used and the name argument is ignored; an index outside
            // 0..length-1 makes ArrayList throw.
            return children[Convert.ToInt32(index)];
        }

        public bool removeAttribute(string strAttributeName, int lFlags)
        {
            // Only width and height can be removed: clearing one returns true, and any other name
            // returns false without a change.
            if (strAttributeName == "width") width = null;
            else if (strAttributeName == "height") height = null;
            else return false;
            return true;
        }

        public string ToHtml()
        {
            // Tags are kept upper-case (TABLE, TR, TD) and written lower-case. Attributes follow
            // in a fixed order, each only when set: border "1" with style width "50%" gives <table
            // border="1" style="width:50%;">.
            StringBuilder html = new StringBuilder("<" + tag.ToLower());
            AppendAttribute(html, "border", border);
            AppendAttribute(html, "bordercolor", borderColor);
            AppendAttribute(html, "width", width);
            AppendAttribute(html, "height", height);
            AppendAttribute(html, "valign", vAlign);
            string css = string.Empty;
            if (IsSet(elementStyle.width)) css += "width:" + elementStyle.width + ";";
            if (IsSet(elementStyle.height)) css += "height:" + elementStyle.height + ";";
            if (IsSet(elementStyle.borderWidth)) css += "border-width:" + elementStyle.borderWidth + ";";
            if (IsSet(elementStyle.borderColor)) css += "border-color:" + elementStyle.borderColor + ";";
            if (IsSet(elementStyle.borderStyle)) css += "border-style:" + elementStyle.borderStyle + ";";
            AppendAttribute(html, "style", css);
            html.Append(">");
            // Children are written recursively, so a table writes its rows and each row writes its
            // cells.
            foreach (NotesTableElement child in children)
                html.Append(child.ToHtml());
            // Every cell gets a non-breaking space as content, so an otherwise empty cell is never
            // written with nothing inside it.
            if (tag == "TD")
                html.Append("&nbsp;");
            return html.Append("</" + tag.ToLower() + ">").ToString();
        }

        /// <summary>Takes the attributes and inline style ToHtml wrote back.</summary>
        internal void ReadAttributes(string attributes)
        {
            // Reads name="value" pairs with lower-case names, which is the form ToHtml writes;
            // unquoted or upper-case attributes are passed over.
            foreach (Match m in Regex.Matches(attributes, "([a-z-]+)=\"([^\"]*)\""))
            {
                string value = m.Groups[2].Value;
                switch (m.Groups[1].Value)
                {
                    case "border": border = value; break;
                    case "bordercolor": borderColor = value; break;
                    case "width": width = value; break;
                    case "height": height = value; break;
                    case "valign": vAlign = value; break;
                    case "style":
                        // Splits the style into name:value; pairs, so
                        // "width:50%;border-style:solid;" sets the style's width to 50% and its
                        // border style to solid. ToHtml ends every pair with the semicolon this
                        // pattern needs.
                        foreach (Match s in Regex.Matches(value, "([a-z-]+):([^;]*);"))
                        {
                            string v = s.Groups[2].Value;
                            switch (s.Groups[1].Value)
                            {
                                case "width": elementStyle.width = v; break;
                                case "height": elementStyle.height = v; break;
                                case "border-width": elementStyle.borderWidth = v; break;
                                case "border-color": elementStyle.borderColor = v; break;
                                case "border-style": elementStyle.borderStyle = v; break;
                            }
                        }
                        break;
                }
            }
        }

        private static bool IsSet(object value)
        {
            // Null and empty text both count as unset, so a property cleared to "" drops its
            // attribute just as removeAttribute's null does.
            return value != null && value.ToString() != string.Empty;
        }

        private static void AppendAttribute(StringBuilder html, string name, object value)
        {
            if (IsSet(value))
                html.Append(" ").Append(name).Append("=\"").Append(WebUtility.HtmlEncode(value.ToString())).Append("\"");
        }
    }
}
