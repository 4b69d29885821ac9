// Stand-in for excel2000, the Excel 2000 type library: Excel's application object and its workbooks. Excel is a
// host program that can't run here; this plain stand-in keeps the workbooks in memory and writes them out as
// SpreadsheetML (the XML spreadsheet format that Excel and other spreadsheet programs open) when they are saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace excel2000
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        string Version { get; }
        void Quit();
    }

    [ComImport, Guid("DA557AC9-7101-417C-BA02-9B1BEFFEDF49"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass workbooks = new WorkbooksClass();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool Visible { get; set; }

        // Excel 2000, the version whose type library this stands in for.
        public string Version
        {
            get { return "9.0"; }
        }

        public void Quit()
        {
            foreach (Workbook workbook in workbooks.ToArray())
            {
                workbook.Close(false, Missing.Value, Missing.Value);
            }
        }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
        Workbook Open(string Filename);
    }

    internal class WorkbooksClass : List<WorkbookClass>, Workbooks
    {
        private int created;

        // Every template gives a workbook of one worksheet: the only template the callers ask for.
        public Workbook Add(object Template)
        {
            WorkbookClass workbook = new WorkbookClass(this, "Book" + (++created));
            base.Add(workbook);
            return workbook;
        }

        // A file opens as one worksheet: each line a row, its fields (comma separated in a .csv, else tab separated) the cells.
        public Workbook Open(string Filename)
        {
            WorkbookClass workbook = new WorkbookClass(this, Path.GetFileName(Filename.Replace('\\', '/')));
            Range cells = ((Worksheet)workbook.Worksheets[1]).Cells;
            char separator = Filename.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? ',' : '\t';
            string[] lines = File.ReadAllText(Filename, System.Text.Encoding.Default).Split('\n');
            for (int row = 0; row < lines.Length; row++)
            {
                string[] fields = lines[row].TrimEnd('\r').Split(separator);
                for (int column = 0; column < fields.Length; column++)
                {
                    if (fields[column].Length > 0) cells[row + 1, column + 1] = fields[column];
                }
            }
            workbook.path = Filename;
            workbook.Saved = true;
            base.Add(workbook);
            return workbook;
        }
    }
}
