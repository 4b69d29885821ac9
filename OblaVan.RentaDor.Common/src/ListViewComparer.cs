/*
 * Three IComparer implementations sort ListViewItems by the text of one sub-item column, read as a
 * date, a plain string or an integer. Each takes a column index and a SortOrder, defaulting to
 * column 0 ascending. Descending simply negates the comparison result.
 */
namespace OblaVan.RentaDor.Common
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
	
	public class ListViewDateComparer : IComparer  
	{
        private int iCol;
        private SortOrder srtOrder;

        public ListViewDateComparer()
        {
            iCol = 0;
            srtOrder = SortOrder.Ascending;
        }

        public ListViewDateComparer(int iColumn, SortOrder srtOrder)
        {
            iCol = iColumn;
            this.srtOrder = srtOrder;
        }

        public int Compare(Object x, Object y)
        {
            int compareResult;
            try
            {
                // DateTime.Parse uses the current culture. If either cell fails to parse, the
                // catch falls back to comparing both cells as plain strings.
                DateTime dateX = DateTime.Parse(((ListViewItem)x).SubItems[iCol].Text);
                DateTime dateY = DateTime.Parse(((ListViewItem)y).SubItems[iCol].Text);
                compareResult = DateTime.Compare(dateX, dateY);
            }
            catch
            {
                compareResult = String.Compare(((ListViewItem)x).SubItems[iCol].Text, ((ListViewItem)y).SubItems[iCol].Text);
            }
            if (this.srtOrder == SortOrder.Descending)
            {
                compareResult *= -1;
            }
            return compareResult;
        }
	}
    
    public class ListViewStringComparer : IComparer  
	{
        private int iCol;
        private SortOrder srtOrder;

        public ListViewStringComparer()
        {
            iCol = 0;
            srtOrder = SortOrder.Ascending;
        }

        public ListViewStringComparer(int iColumn, SortOrder srtOrder)
        {
            iCol = iColumn;
            this.srtOrder = srtOrder;
        }

        public int Compare(Object x, Object y)
        {
            int compareResult;
            // String.Compare with two arguments is culture-sensitive and case-sensitive.
            compareResult = String.Compare(((ListViewItem)x).SubItems[iCol].Text, ((ListViewItem)y).SubItems[iCol].Text);
           
            if (this.srtOrder == SortOrder.Descending)
            {
                compareResult *= -1;
            }
            return compareResult;
        }
	}
    
    public class ListViewNumberComparer : IComparer  
	{
        private int iCol;
        private SortOrder srtOrder;

        public ListViewNumberComparer()
        {
            iCol = 0;
            srtOrder = SortOrder.Ascending;
        }

        public ListViewNumberComparer(int iColumn, SortOrder srtOrder)
        {
            iCol = iColumn;
            this.srtOrder = srtOrder;
        }

        public int Compare(Object x, Object y)
        {
            int compareResult;
            string xVal = ((ListViewItem)x).SubItems[iCol].Text;
            string yVal = ((ListViewItem)y).SubItems[iCol].Text;
            // Removes the space-plus-KBText suffix that GetSizeInKiloBytes appends, along with any
            // commas. A cell reading "1,234" plus the suffix becomes "1234" and compares as 1234.
            // An empty or non-numeric cell makes Convert.ToInt32 throw.
            string pattern = " " + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("KBText");  
            xVal = xVal.Replace(pattern,"");  
            xVal = xVal.Replace(",","");
            yVal = yVal.Replace(pattern,"");
            yVal = yVal.Replace(",","");
            int xInt = Convert.ToInt32(xVal);
            int yInt = Convert.ToInt32(yVal);
            // A three-way comparison rather than subtraction, so the result is exactly -1, 0 or 1
            // before any negation.
            if(xInt > yInt )
                compareResult = 1;
            else if(xInt == yInt)
                compareResult = 0;
            else
                compareResult = -1;
           
            if (this.srtOrder == SortOrder.Descending)
            {
                compareResult *= -1;
            }
            return compareResult;
        }
	}
}
