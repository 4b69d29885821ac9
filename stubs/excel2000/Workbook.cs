// Stand-in for excel2000, the Excel 2000 type library: a workbook, its worksheets, their cells, ranges and fonts.
// Saving writes the workbook as SpreadsheetML, with each cell's text, its font and the column widths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace excel2000
{
    public interface _Workbook
    {
        string Name { get; }
        bool Saved { get; set; }
        Sheets Worksheets { get; }
        office2000.CommandBars CommandBars { get; }
        void Save();
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public interface Workbook : _Workbook
    {
    }

    public interface Sheets
    {
        object this[object Index] { get; }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
        void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout);
    }

    public interface Worksheet : _Worksheet
    {
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        Font Font { get; }
        object ColumnWidth { set; }
        void ClearContents();
    }

    public interface Font
    {
        object Bold { set; }
        object Name { set; }
        object Size { set; }
    }

    internal class WorkbookClass : Workbook, Sheets
    {
        private readonly WorkbooksClass owner;
        private readonly List<WorksheetClass> sheets = new List<WorksheetClass>();
        private readonly office2000.CommandBarsClass commandBars = new office2000.CommandBarsClass();
        internal string path;
        private string name;

        internal WorkbookClass(WorkbooksClass owner, string name)
        {
            this.owner = owner;
            this.name = name;
            // A new workbook has one sheet here; Excel 2000 creates three by default.
            sheets.Add(new WorksheetClass(this, "Sheet1"));
            Saved = true;
        }

        public string Name
        {
            get { return name; }
        }

        public bool Saved { get; set; }

        public Sheets Worksheets
        {
            get { return this; }
        }

        public office2000.CommandBars CommandBars
        {
            get { return commandBars; }
        }

        // Sheets are counted from 1.
        public object this[object Index]
        {
            // Only numeric indexes work here; Excel's Sheets also takes a sheet name.
            get { return sheets[Convert.ToInt32(Index) - 1]; }
        }

        public void Save()
        {
            if (path == null)
            {
                throw new InvalidOperationException("The workbook has no file name yet.");
            }
            SaveAs(path);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // With SaveChanges missing, Excel asks the user whether to save the changes; here an
            // unsaved workbook is closed without saving unless SaveChanges is true.
            if (!Saved && SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string)
                {
                    SaveAs((string)Filename);
                }
                else
                {
                    Save();
                }
            }
            owner.Remove(this);
        }

        internal void SaveAs(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", ss);
                writer.WriteAttributeString("xmlns", "ss", null, ss);
                List<string> styles = new List<string>();
                foreach (WorksheetClass sheet in sheets)
                {
                    sheet.CollectStyles(styles);
                }
                writer.WriteStartElement("Styles", ss);
                for (int i = 0; i < styles.Count; i++)
                {
                    string[] style = styles[i].Split('|');
                    writer.WriteStartElement("Style", ss);
                    writer.WriteAttributeString("ID", ss, "s" + (i + 1));
                    writer.WriteStartElement("Font", ss);
                    if (style[0].Length > 0) writer.WriteAttributeString("FontName", ss, style[0]);
                    if (style[1].Length > 0) writer.WriteAttributeString("Size", ss, style[1]);
                    if (style[2] == "1") writer.WriteAttributeString("Bold", ss, "1");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                foreach (WorksheetClass sheet in sheets)
                {
                    sheet.Write(writer, ss, styles);
                }
                writer.WriteEndElement();
            }
            path = fileName;
            name = Path.GetFileName(fileName.Replace('\\', '/'));
            Saved = true;
        }
    }

    internal class Cell
    {
        internal object Value;
        internal object Bold;
        internal object FontName;
        internal object FontSize;

        internal string Style
        {
            get
            {
                return Convert.ToString(FontName, CultureInfo.InvariantCulture) + "|"
                    + Convert.ToString(FontSize, CultureInfo.InvariantCulture) + "|"
                    + (Bold != null && Convert.ToBoolean(Bold) ? "1" : "");
            }
        }
    }

    internal class WorksheetClass : Worksheet
    {
        private readonly WorkbookClass workbook;
        private readonly SortedDictionary<int, SortedDictionary<int, Cell>> rows = new SortedDictionary<int, SortedDictionary<int, Cell>>();
        private readonly SortedDictionary<int, double> columnWidths = new SortedDictionary<int, double>();

        internal WorksheetClass(WorkbookClass workbook, string name)
        {
            this.workbook = workbook;
            Name = name;
        }

        internal string Name { get; private set; }

        public Range Cells
        {
            // The range has no bounds here, whereas an Excel 2000 worksheet ends at row 65536 and
            // column 256.
            get { return new RangeClass(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            int row1, column1, row2, column2;
            // Cell1 must be an A1-style address string, and a Cell2 that is not a string is
            // ignored, while Excel also accepts Range objects and names for either.
            ParseAddress((string)Cell1, out row1, out column1);
            ParseAddress(Cell2 is string ? (string)Cell2 : (string)Cell1, out row2, out column2);
            return new RangeClass(this, Math.Min(row1, row2), Math.Min(column1, column2), Math.Max(row1, row2), Math.Max(column1, column2));
        }

        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout)
        {
            // FileFormat and the other options are ignored: the whole workbook is always written
            // as SpreadsheetML, where Excel writes the requested format, and only this sheet for
            // text formats such as CSV.
            workbook.SaveAs(Filename);
        }

        internal Cell GetCell(int row, int column)
        {
            SortedDictionary<int, Cell> cells;
            if (!rows.TryGetValue(row, out cells))
            {
                cells = new SortedDictionary<int, Cell>();
                rows.Add(row, cells);
            }
            Cell cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = new Cell();
                cells.Add(column, cell);
            }
            workbook.Saved = false;
            return cell;
        }

        internal void SetColumnWidth(int column, double width)
        {
            columnWidths[column] = width;
            workbook.Saved = false;
        }

        // Values go, fonts stay.
        internal void ClearContents(int top, int left, int bottom, int right)
        {
            foreach (KeyValuePair<int, SortedDictionary<int, Cell>> row in rows)
            {
                foreach (KeyValuePair<int, Cell> cell in row.Value)
                {
                    if (row.Key >= top && row.Key <= bottom && cell.Key >= left && cell.Key <= right) cell.Value.Value = null;
                }
            }
            workbook.Saved = false;
        }

        internal void CollectStyles(List<string> styles)
        {
            foreach (SortedDictionary<int, Cell> cells in rows.Values)
            {
                foreach (Cell cell in cells.Values)
                {
                    if (cell.Style != "||" && !styles.Contains(cell.Style))
                    {
                        styles.Add(cell.Style);
                    }
                }
            }
        }

        internal void Write(XmlWriter writer, string ss, List<string> styles)
        {
            writer.WriteStartElement("Worksheet", ss);
            writer.WriteAttributeString("Name", ss, Name);
            writer.WriteStartElement("Table", ss);
            foreach (KeyValuePair<int, double> width in columnWidths)
            {
                // Excel counts a column's width in characters of the standard font, about 5.25 points each.
                writer.WriteStartElement("Column", ss);
                writer.WriteAttributeString("Index", ss, width.Key.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Width", ss, (width.Value * 5.25).ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            foreach (KeyValuePair<int, SortedDictionary<int, Cell>> row in rows)
            {
                writer.WriteStartElement("Row", ss);
                writer.WriteAttributeString("Index", ss, row.Key.ToString(CultureInfo.InvariantCulture));
                foreach (KeyValuePair<int, Cell> cell in row.Value)
                {
                    writer.WriteStartElement("Cell", ss);
                    writer.WriteAttributeString("Index", ss, cell.Key.ToString(CultureInfo.InvariantCulture));
                    int style = styles.IndexOf(cell.Value.Style);
                    if (style >= 0)
                    {
                        writer.WriteAttributeString("StyleID", ss, "s" + (style + 1));
                    }
                    if (cell.Value.Value != null)
                    {
                        bool number = cell.Value.Value is int || cell.Value.Value is double || cell.Value.Value is decimal;
                        writer.WriteStartElement("Data", ss);
                        writer.WriteAttributeString("Type", ss, number ? "Number" : "String");
                        writer.WriteString(Convert.ToString(cell.Value.Value, CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        // "B12" is row 12, column 2.
        private static void ParseAddress(string address, out int row, out int column)
        {
            column = 0;
            int i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
            {
                column = column * 26 + char.ToUpperInvariant(address[i]) - 'A' + 1;
            }
            row = int.Parse(address.Substring(i).Replace("$", ""), CultureInfo.InvariantCulture);
        }
    }

    internal class RangeClass : Range, Font
    {
        private readonly WorksheetClass sheet;
        private readonly int top, left, bottom, right;

        internal RangeClass(WorksheetClass sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        // Counted from the range's top left cell, from 1.
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = top + Convert.ToInt32(RowIndex) - 1, column = left + Convert.ToInt32(ColumnIndex) - 1;
                return new RangeClass(sheet, row, column, row, column);
            }
            set
            {
                sheet.GetCell(top + Convert.ToInt32(RowIndex) - 1, left + Convert.ToInt32(ColumnIndex) - 1).Value = value;
            }
        }

        public Font Font
        {
            get { return this; }
        }

        public object ColumnWidth
        {
            set
            {
                for (int column = left; column <= right; column++)
                {
                    sheet.SetColumnWidth(column, Convert.ToDouble(value, CultureInfo.InvariantCulture));
                }
            }
        }

        public void ClearContents()
        {
            sheet.ClearContents(top, left, bottom, right);
        }

        object Font.Bold
        {
            set { ForEachCell(cell => cell.Bold = value); }
        }

        object Font.Name
        {
            set { ForEachCell(cell => cell.FontName = value); }
        }

        object Font.Size
        {
            set { ForEachCell(cell => cell.FontSize = value); }
        }

        private void ForEachCell(Action<Cell> action)
        {
            for (int row = top; row <= bottom; row++)
            {
                for (int column = left; column <= right; column++)
                {
                    action(sheet.GetCell(row, column));
                }
            }
        }
    }
}
