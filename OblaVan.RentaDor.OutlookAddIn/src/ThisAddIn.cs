using System;
using System.IO;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace OblaVan.RentaDor.OutlookAddIn
{
	/// <summary>
	/// The add-in as the mail client loads it: created with the mail client's Application, started
	/// when the mail client starts and shut down when it quits. Its start builds the RentaDor bars.
	/// </summary>
	public class ThisAddIn
	{
		private Outlook.Application Application;
		private ToolBar toolBar;

		public ThisAddIn(Outlook.Application application)
		{
			Application = application;
		}

		public void ThisAddIn_Startup(object sender, EventArgs e)
		{
			toolBar = new ToolBar(Application, Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath));
		}

		public void ThisAddIn_Shutdown(object sender, EventArgs e)
		{
			toolBar = null;
		}
	}
}
