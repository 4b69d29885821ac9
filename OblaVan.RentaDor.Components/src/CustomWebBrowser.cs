using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// The program's browser control, used by the previews and the document collaboration tabs.
	/// </summary>
	public class CustomWebBrowser : AxSHDocVw.AxWebBrowser
	{
	}
}
