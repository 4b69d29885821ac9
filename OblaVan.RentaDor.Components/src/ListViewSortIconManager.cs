using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Shows which column a list view is sorted by, and in which direction, as an arrow image in
	/// the column's header; the caption stays as it is (the export reads it).
	/// </summary>
	public class ListViewSortIconManager
	{
		private const string ASCENDING_KEY = "SortAscending";
		private const string DESCENDING_KEY = "SortDescending";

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

			if (sortOrder == SortOrder.None)
			{
				listView.Columns[column].ImageKey = string.Empty;
				return;
			}
			if (listView.SmallImageList == null)
			{
				listView.SmallImageList = new ImageList();
			}
			// The arrows go after the list's own images, so the indexes its items use stay.
			ImageList images = listView.SmallImageList;
			if (!images.Images.ContainsKey(ASCENDING_KEY))
			{
				images.Images.Add(ASCENDING_KEY, CreateArrow(images.ImageSize, true));
				images.Images.Add(DESCENDING_KEY, CreateArrow(images.ImageSize, false));
			}
			listView.Columns[column].ImageKey = (sortOrder == SortOrder.Ascending) ? ASCENDING_KEY : DESCENDING_KEY;
		}

		private static Bitmap CreateArrow(Size size, bool ascending)
		{
			Bitmap arrow = new Bitmap(size.Width, size.Height);
			int middle = size.Width / 2, top = size.Height / 2 - 3, bottom = size.Height / 2 + 2;
			using (Graphics graphics = Graphics.FromImage(arrow))
			{
				graphics.FillPolygon(Brushes.DimGray, ascending
					? new Point[] { new Point(middle - 4, bottom), new Point(middle + 4, bottom), new Point(middle, top) }
					: new Point[] { new Point(middle - 4, top), new Point(middle + 4, top), new Point(middle, bottom) });
			}
			return arrow;
		}
	}
}
