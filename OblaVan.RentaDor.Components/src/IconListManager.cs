using System;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Keeps the small and large image lists that file icons are shown from.
	/// </summary>
	public class IconListManager
	{
		private ImageList smallImageList;
		private ImageList largeImageList;

		public IconListManager(ImageList smallImageList, ImageList largeImageList)
		{
			this.smallImageList = smallImageList;
			this.largeImageList = largeImageList;
		}
	}
}
