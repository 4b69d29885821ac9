using System;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Shows which column a list view is sorted by, and in which direction, as an arrow after the
	/// column's caption.
	/// </summary>
	public class ListViewSortIconManager
	{
		private const string ASCENDING_MARK = " \u25B2";
		private const string DESCENDING_MARK = " \u25BC";

		private ListViewSortIconManager()
		{
		}

		/// <summary>
		/// SortOrder.None removes the arrow. A column index outside the list is ignored.
		/// </summary>
		public static void PrintSortIcon(ListView listView, int column, SortOrder sortOrder)
		{
			if (listView == null || column < 0 || column >= listView.Columns.Count)
			{
				return;
			}

			ColumnHeader header = listView.Columns[column];
			string text = header.Text;
			if (text.EndsWith(ASCENDING_MARK) || text.EndsWith(DESCENDING_MARK))
			{
				text = text.Substring(0, text.Length - ASCENDING_MARK.Length);
			}

			if (sortOrder == SortOrder.Ascending)
			{
				text += ASCENDING_MARK;
			}
			else if (sortOrder == SortOrder.Descending)
			{
				text += DESCENDING_MARK;
			}
			header.Text = text;
		}
	}
}
