using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Builds a control's shape from a bitmap: every pixel that is not the transparent color.
	/// </summary>
	public class ImageRegionMaker
	{
		private ImageRegionMaker()
		{
		}

		/// <summary>
		/// Each row is added as runs of opaque pixels. Without a bitmap the region is empty.
		/// </summary>
		public static Region CreateControlRegion(Bitmap bitmap, Color transparentColor)
		{
			GraphicsPath path = new GraphicsPath();
			if (bitmap != null)
			{
				int transparent = transparentColor.ToArgb();
				for (int y = 0; y < bitmap.Height; y++)
				{
					int x = 0;
					while (x < bitmap.Width)
					{
						if (bitmap.GetPixel(x, y).ToArgb() == transparent)
						{
							x++;
							continue;
						}
						int start = x;
						while (x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() != transparent)
						{
							x++;
						}
						path.AddRectangle(new Rectangle(start, y, x - start, 1));
					}
				}
			}
			Region region = new Region(path);
			path.Dispose();
			return region;
		}
	}
}
