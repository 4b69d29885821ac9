// Stand-in for excel2000, the Excel 2000 type library: Excel's application object and its workbooks. Excel is a
// host program that can't run here; this plain stand-in keeps the workbooks in memory and writes them out as
// SpreadsheetML (the XML spreadsheet format that Excel and other spreadsheet programs open) when they are saved.
using System.Collections.Generic;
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
    }
}
