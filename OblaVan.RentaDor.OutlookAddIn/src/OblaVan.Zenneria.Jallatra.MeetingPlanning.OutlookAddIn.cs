/*
 * Converts a System.Drawing image to an OLE stdole.IPictureDisp by subclassing AxHost, whose
 * converter is protected.
 */
namespace OblaVan.RentaDor.OutlookAddIn
{
	class AxHost2 : System.Windows.Forms.AxHost
	{
		public AxHost2()
				: base(null)
		{
			
		}
		public static stdole.IPictureDisp GetIPictureDispFromPicture(System.Drawing.Image image)
		{
			return (stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureDispFromPicture(image);
		}
	}
}
