/*
 * Lists each detail of a meeting export as a name and value row in a fixed order so the user can
 * decide whether to import it. Import returns OK and Cancel or Esc returns Cancel to whoever
 * called ShowDialog.
 */
using System;
using System.Windows.Forms;

using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// Shows what a meeting export file holds (subject, time, organizer, action items, size and
	/// the version that wrote it) and asks whether to import it.
	/// </summary>
	public class MeetingImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.ListView listViewDetails;
		private DevComponents.DotNetBar.ButtonX btnImport;
		private DevComponents.DotNetBar.ButtonX btnCancel;

		public MeetingImport(MeetingExportData meetingExportData)
		{
			InitializeComponent();

			MeetingEntities meeting = meetingExportData.MeetingEntities;
			AddDetail("Subject", meeting.Subject);
			// The start uses the general short date-and-time pattern and the end only the short
			// time, so one row shows the whole span.
			AddDetail("Scheduled", meeting.ScheduledStartDateTime.ToString("g") + " - " + meeting.ScheduledEndDateTime.ToString("t"));
			AddDetail("Location", meeting.Location);
			AddDetail("Organizer", meeting.Organiser);
			AddDetail("Action items", meeting.ActionItems.Count.ToString());
			AddDetail("Size", CommonDefines.GetSizeInKiloBytes((int)meetingExportData.MeetingSize));
			// Formatted with one decimal, so a version of 2 shows as 2.0.
			AddDetail("Version", meetingExportData.Version.ToString("0.0"));
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.listViewDetails = new System.Windows.Forms.ListView();
			this.btnImport = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(12, 9);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(344, 16);
			this.lblQuestion.Text = "Import this meeting into RentaDor?";
			// 
			// listViewDetails
			// 
			this.listViewDetails.Columns.Add("", 100, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewDetails.Columns.Add("", 238, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewDetails.FullRowSelect = true;
			this.listViewDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewDetails.Location = new System.Drawing.Point(12, 30);
			this.listViewDetails.Name = "listViewDetails";
			this.listViewDetails.Size = new System.Drawing.Size(344, 140);
			this.listViewDetails.TabIndex = 0;
			this.listViewDetails.View = System.Windows.Forms.View.Details;
			// 
			// btnImport
			// 
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.Location = new System.Drawing.Point(200, 180);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "&Import";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(281, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// MeetingImport
			// 
			this.AcceptButton = this.btnImport;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 215);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblQuestion, this.listViewDetails, this.btnImport, this.btnCancel});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeetingImport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RentaDor - Import Meeting";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The first string fills the name column and the second the value column; the header is
		/// hidden.
		/// </summary>
		private void AddDetail(string name, string value)
		{
			listViewDetails.Items.Add(new ListViewItem(new string[] { name, value }));
		}
	}
}
