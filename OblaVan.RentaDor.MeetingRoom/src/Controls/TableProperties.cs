/*
 * Lets the user edit the size, border and vertical alignment of an HTML table and of the cell
 * holding a given element, working on MSHTML DOM objects. Init locates the enclosing cell and
 * table and fills the Table and Cell tabs from their style and attributes. When Apply or OK is
 * pressed, ValidateValue normalizes and checks every length box. Only if all pass does
 * ApplyChanges write the values back to the DOM. The cell and table found by Init are shared by
 * every getter and by ApplyChanges, so Init must run before the dialog is shown.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// Provides methods for dealing with the table properties.
    /// </summary>	
    public partial class TableProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Accepts an optional number (integer or decimal with digits after the point, so "12."
        /// fails but ".5" passes) followed by an optional CSS unit, or a blank string; "  12.5 px "
        /// matches with Number "12.5" and Unit "px".
        /// </summary>
        const string RegExpLength = @"(^\s*(?<Number>([0-9]+)|([0-9]*\.[0-9]+))\s*(?<Unit>em|ex|px|pt|pc|in|cm|mm|%)?\s*$)|(^\s*$)";
        /// <summary>
        /// Same as the length pattern but without "%", so a percentage border width such as "10%"
        /// is rejected.
        /// </summary>
        const string RegExpBorderWidth = @"(^\s*(?<Number>([0-9]+)|([0-9]*\.[0-9]+))\s*(?<Unit>em|ex|px|pt|pc|in|cm|mm)?\s*$)|(^\s*$)";
        /// <summary>
        /// Rebuilds the value without surrounding or inner whitespace; "  12.5 px " becomes
        /// "12.5px", and a blank input becomes "" because both groups are empty.
        /// </summary>
        const string ResultExpLength = @"${Number}${Unit}";
        const string ResultExpBorderWidth = @"${Number}${Unit}";

        Regex regExpLength;
        Regex regExpBorderWidth;
        /// <summary>
        /// Set by Init and read by every getter, by SetTableBorder and by ApplyChanges; Init
        /// returns false if it stays null.
        /// </summary>
        IHTMLTable crntTable;
        /// <summary>
        /// Null when the element is not inside a TD; ApplyChanges then skips all cell settings.
        /// </summary>
        IHTMLTableCell crntCell;
        ColorUtils colorUtils;
        string errorLengthMsg;

        public TableProperties()
        {
            InitializeComponent();
            // IgnoreCase lets units like "PX" match; the unit keeps the case the user typed,
            // because the result copies the captured text.
            regExpLength = new Regex(RegExpLength, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            regExpBorderWidth = new Regex(RegExpBorderWidth, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            colorUtils = new ColorUtils();

            System.Resources.ResourceManager res_mgr = new
                System.Resources.ResourceManager(
                "OblaVan.RentaDor.MeetingRoom.Controls.MeetingNotesWebBrowserPod.Resource",
                typeof(MeetingNotesWebBrowser).Assembly);

            // Loads a message from the embedded resource set of the assembly that holds
            // MeetingNotesWebBrowser.
            errorLengthMsg = res_mgr.GetString("ErrMsgLengthError");
        }
        #region Initialization

        IHTMLElement GetCurrentTD(IHTMLElement element)
        {
            // Walks up through parents; reaching a TABLE first means the element is in a table but
            // not inside a cell, so null is returned.
            for (; element != null; element = element.parentElement)
            {
                string s = element.tagName.ToLower();
                if (s == "td")
                {
                    return element;
                }
                else if (s == "table")
                {
                    return null;
                }
            }

            return null;
        }

        IHTMLElement GetCurrentTable(IHTMLElement element)
        {
            for (; element != null; element = element.parentElement)
            {
                if (element.tagName.ToLower() == "table")
                {
                    return element;
                }
            }

            return null;
        }

        string GetTableWidth()
        {
            try
            {
                // An inline CSS width is preferred over the width attribute; any COM failure
                // yields an empty box rather than an error.
                IHTMLStyle style = ((IHTMLElement)crntTable).style;
                if (style != null && style.width != null)
                {
                    return style.width.ToString();

                }
                else if (crntTable.width != null)
                {
                    return crntTable.width.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        string GetTableHeight()
        {
            try
            {
                IHTMLStyle style = ((IHTMLElement)crntTable).style;
                if (style != null && style.height != null)
                {
                    return style.height.ToString();

                }
                else if (crntTable.height != null)
                {
                    return crntTable.height.ToString();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch
            {
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Border width is read from a cell style, not from the table.
        /// </summary>
        string GetTableBorderWidth()
        {
            try
            {
                // Boader width is specified to TD. Here we obtain the boader width 
                // of the row on the top left corner, if there is no current TD.
                IHTMLElement element;
                if (crntCell != null)
                {
                    element = (IHTMLElement)crntCell;
                }
                else
                {
                    // With no current cell the first cell of the first row is used; a table with
                    // no rows throws and the catch returns "".
                    IHTMLTableRow row = (IHTMLTableRow)crntTable.rows.item(0, 0);
                    element = (IHTMLElement)row.cells.item(0, 0);
                }


                return element.style.borderWidth.ToString();
            }
            catch
            {
                return "";
            }
        }

        Color GetTableBorderColor()
        {
            try
            {
                // The table's borderColor attribute wins; cell styles are consulted only when it
                // is absent.
                if (crntTable.borderColor != null)
                {
                    return colorUtils.GetColorFromHTMLStyle(crntTable.borderColor.ToString());
                }

                // Boader color is specified to TD. Here we obtain the boader color 
                // of the row on the top left corner, if there is no current TD.
                IHTMLElement element;
                if (crntCell != null)
                {
                    element = (IHTMLElement)crntCell;
                }
                else
                {
                    IHTMLTableRow row = (IHTMLTableRow)crntTable.rows.item(0, 0);
                    element = (IHTMLElement)row.cells.item(0, 0);
                }

                return colorUtils.GetColorFromHTMLStyle(element.style.borderColor);
            }
            catch
            {
                // Any failure, including an unparsable color, shows black, the same color the
                // designer gives the panel.
                return Color.Black;
            }
        }

        /// <summary>
        /// Mirrors GetTableWidth for the current cell; if there is no cell, the cast style access
        /// throws and "" is returned.
        /// </summary>
        string GetTableCellWidth()
        {
            try
            {
                IHTMLStyle style = ((IHTMLElement)crntCell).style;
                if (style != null && style.width != null)
                {
                    return style.width.ToString();

                }
                else if (crntCell.width != null)
                {
                    return crntCell.width.ToString();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch
            {
                return string.Empty;
            }
        }

        string GetTableCellHeight()
        {
            try
            {
                IHTMLStyle style = ((IHTMLElement)crntCell).style;
                if (style != null && style.height != null)
                {
                    return style.height.ToString();

                }
                else if (crntCell.height != null)
                {
                    return crntCell.height.ToString();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch
            {
                return string.Empty;
            }


        }

        /// <summary>
        /// Returns false when there is no enclosing table, which makes Init fail.
        /// </summary>
        bool FillPageTable()
        {
            if (crntTable == null)
            {
                return false;
            }

            textBoxTableWidth.Text = GetTableWidth();
            textBoxTableHeight.Text = GetTableHeight();
            textBoxBorderWidth.Text = GetTableBorderWidth();
            panelTableBorderColor.BackColor = GetTableBorderColor();

            return true;
        }

        bool FillPageCell()
        {
            if (crntCell == null)
            {
                return false;
            }

            tabPageCell.Enabled = true;

            textBoxCellWidth.Text = GetTableCellWidth();
            textBoxCellHeight.Text = GetTableCellHeight();

            // A missing vAlign becomes "" so the comparisons below never see null.
            string vAlign = crntCell.vAlign == null ? string.Empty : crntCell.vAlign.ToLower();

            radioButtonCellVATop.Checked = (vAlign == "top");
            radioButtonCellVABottom.Checked = (vAlign == "bottom");
            radioButtonCellVABaseline.Checked = (vAlign == "baseline");
            // Middle is the fallback: it is checked for "middle", for an empty value, and for any
            // value not matched above.
            radioButtonCellVAMiddle.Checked = !radioButtonCellVATop.Checked &&
                                            !radioButtonCellVABottom.Checked &&
                                            !radioButtonCellVABaseline.Checked;

            return true;
        }

        /// <summary>
        /// Returns true only when the element lies inside a table; the Cell tab is enabled only
        /// when it also lies inside a TD, and any exception gives false.
        /// </summary>
        public bool Init(IHTMLElement element)
        {
            try
            {
                crntCell = (IHTMLTableCell)HTMLUtils.GetNearestSpecifiedElement(element, "TD");
                crntTable = (IHTMLTable)HTMLUtils.GetNearestSpecifiedElement(element, "TABLE");

                if (!FillPageTable())
                {
                    return false;
                }

                tabPageCell.Enabled = FillPageCell();


                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Forces the table border to 1 and writes the width to every cell's inline style; an
        /// exception partway through leaves the remaining cells unchanged.
        /// </summary>
        void SetTableBorder(string borderWidth, Color borderColor)
        {
            try
            {
                // The color comes from the panel, not from the borderColor parameter; masking with
                // 0x00ffffff drops alpha, so opaque red (0xFFFF0000) is written as "#FF0000".
                crntTable.borderColor = string.Format("#{0:X6}",
                                                   panelTableBorderColor.BackColor.ToArgb() & 0x00ffffff);
                crntTable.border = 1;

                int nRow;
                for (nRow = 0; nRow < crntTable.rows.length; nRow++)
                {
                    IHTMLTableRow row;
                    row = (IHTMLTableRow)crntTable.rows.item(nRow, nRow);

                    int nCell;
                    for (nCell = 0; nCell < row.cells.length; nCell++)
                    {
                        IHTMLElement cell;
                        cell = (IHTMLElement)row.cells.item(nCell, nCell);


                        if (borderWidth != string.Empty)
                        {
                            cell.style.borderWidth = borderWidth;
                        }
                        else
                        {
                            // A blank width clears the inline border width instead of writing an
                            // empty string.
                            cell.style.borderWidth = null;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        void ApplyChanges()
        {
            if (crntCell != null)
            {
                HTMLUtils.SetElementWidth((IHTMLElement)crntCell, textBoxCellWidth.Text);
                HTMLUtils.SetElementHeight((IHTMLElement)crntCell, textBoxCellHeight.Text);


                // The first checked radio button decides; with none checked vAlign is set to null.
                crntCell.vAlign = radioButtonCellVATop.Checked ? "top" :
                    radioButtonCellVAMiddle.Checked ? "middle" :
                    radioButtonCellVABottom.Checked ? "bottom" :
                    radioButtonCellVABaseline.Checked ? "baseline" : null;
            }

            // Table size and border are applied even when there is no current cell.
            HTMLUtils.SetElementWidth((IHTMLElement)crntTable, textBoxTableWidth.Text);
            HTMLUtils.SetElementHeight((IHTMLElement)crntTable, textBoxTableHeight.Text);

            SetTableBorder(textBoxBorderWidth.Text, panelTableBorderColor.BackColor);
        }

        /// <summary>
        /// On success the box text is replaced by its normalized form, so what ApplyChanges writes
        /// is the cleaned value.
        /// </summary>
        bool CheckLength(TextBox textbox)
        {
            Match match = regExpLength.Match(textbox.Text);
            if (match.Success)
            {
                textbox.Text = match.Result(ResultExpLength);
            }
            else
            {
                // Focus and selection put the user on the bad value before the message appears.
                textbox.Focus();
                textbox.Select(0, textbox.Text.Length);

                MessageBox.Show("Invalid length format.");
                return false;
            }

            return true;
        }

        bool CheckBorderWidth(TextBox textbox)
        {
            Match match = regExpBorderWidth.Match(textbox.Text);
            if (match.Success)
            {
                textbox.Text = match.Result(ResultExpBorderWidth);
            }
            else
            {
                textbox.Focus();
                textbox.Select(0, textbox.Text.Length);

                MessageBox.Show("Invalid length format.");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Evaluation stops at the first failing box, so only that one is focused and reported; the
        /// cell boxes are checked even when the Cell tab is disabled.
        /// </summary>
        bool ValidateValue()
        {
            if (CheckLength(textBoxTableWidth) &&
                CheckLength(textBoxTableHeight) &&
                CheckLength(textBoxCellWidth) &&
                CheckLength(textBoxCellHeight) &&
                CheckBorderWidth(textBoxBorderWidth))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Apply writes the changes but leaves the dialog open.
        /// </summary>
        void buttonApply_Click(object sender, EventArgs e)
        {
            if (ValidateValue())
            {
                ApplyChanges();
            }
        }

        void buttonOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set only after valid input, so invalid input keeps the dialog open
            // with the bad box selected.
            if (ValidateValue())
            {
                ApplyChanges();
                this.DialogResult = DialogResult.OK;
            }
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        void panelTableBorderColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current panel color, and the panel changes only if the user
            // confirms with OK.
            colorDialog1.Color = panelTableBorderColor.BackColor;
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                panelTableBorderColor.BackColor = colorDialog1.Color;
            }
        }

    }
}
