using System;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	/// <summary>
	/// The pane below the meeting file list. MeetingFileView lays it out under the splitter and
	/// keeps it hidden, so the list fills the view.
	/// </summary>
	public class MeetingFilePreview : System.Windows.Forms.UserControl
	{
		public MeetingFilePreview()
		{
			this.Name = "MeetingFilePreview";
		}
	}
}
