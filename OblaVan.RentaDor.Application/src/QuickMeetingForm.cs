/*
 * Collects a quick meeting's title, location, project and room mode in a modal dialog, and the
 * caller reads them back through properties after it closes. The constructor builds the controls
 * first and then fills the project list. The list always starts with a "none" entry. OK sets
 * DialogResult.OK only when the trimmed title is non-empty, and Cancel closes through its button's
 * DialogResult.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// The QuickMeeting dialog: the title, place and project of a meeting that is not in the
	/// calendar, and whether its room opens to prepare it or starts it at once.
	/// </summary>
	public class QuickMeetingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.ComboBox cmbProject;
		private System.Windows.Forms.RadioButton rbPrepare;
		private System.Windows.Forms.RadioButton rbStart;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;

		public QuickMeetingForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it fills cmbProject, which is created
			// there.
			FillProjectsList();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.lblProject = new System.Windows.Forms.Label();
			this.cmbProject = new System.Windows.Forms.ComboBox();
			this.rbPrepare = new System.Windows.Forms.RadioButton();
			this.rbStart = new System.Windows.Forms.RadioButton();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(12, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 16);
			this.lblTitle.Text = "&Title:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(96, 12);
			this.txtTitle.MaxLength = 255;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(260, 21);
			this.txtTitle.TabIndex = 0;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(12, 43);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(80, 16);
			this.lblLocation.Text = "&Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(96, 40);
			this.txtLocation.MaxLength = 255;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(260, 21);
			this.txtLocation.TabIndex = 1;
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point(12, 71);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(80, 16);
			this.lblProject.Text = "&Project:";
			// 
			// cmbProject
			// 
			this.cmbProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProject.Location = new System.Drawing.Point(96, 68);
			this.cmbProject.Name = "cmbProject";
			this.cmbProject.Size = new System.Drawing.Size(260, 21);
			this.cmbProject.TabIndex = 2;
			// 
			// rbPrepare
			// 
			this.rbPrepare.Checked = true;
			this.rbPrepare.Location = new System.Drawing.Point(96, 98);
			this.rbPrepare.Name = "rbPrepare";
			this.rbPrepare.Size = new System.Drawing.Size(260, 20);
			this.rbPrepare.TabIndex = 3;
			this.rbPrepare.Text = "P&repare the meeting";
			// 
			// rbStart
			// 
			this.rbStart.Location = new System.Drawing.Point(96, 120);
			this.rbStart.Name = "rbStart";
			this.rbStart.Size = new System.Drawing.Size(260, 20);
			this.rbStart.TabIndex = 4;
			this.rbStart.Text = "&Start the meeting now";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(200, 152);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(281, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// QuickMeetingForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 187);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTitle, this.txtTitle, this.lblLocation, this.txtLocation, this.lblProject,
				this.cmbProject, this.rbPrepare, this.rbStart, this.btnOK, this.btnCancel});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QuickMeetingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RentaDor - QuickMeeting";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>The meeting's title, trimmed.</summary>
		public string MeetingTitle
		{
			get { return txtTitle.Text.Trim(); }
			set { txtTitle.Text = value; }
		}

		public string MeetingLocation
		{
			get { return txtLocation.Text.Trim(); }
			set { txtLocation.Text = value; }
		}

		/// <summary>The chosen project, or null for none.</summary>
		public ProjectEntities Project
		{
			// The "none" entry at index 0 is a string, not a ProjectEntities, so the as cast
			// returns null for it.
			get { return cmbProject.SelectedItem as ProjectEntities; }
		}

		/// <summary>Prepare opens the room to prepare the meeting; Record starts it at once.</summary>
		public enumMeetingRoomMode MeetingMode
		{
			get { return rbStart.Checked ? enumMeetingRoomMode.Record : enumMeetingRoomMode.Prepare; }
			// Setting both buttons keeps exactly one checked, and any value other than Record
			// selects Prepare.
			set { rbStart.Checked = (enumMeetingRoomMode.Record == value); rbPrepare.Checked = !rbStart.Checked; }
		}

		private void FillProjectsList()
		{
			cmbProject.DisplayMember = "ProjectName";
			cmbProject.Items.Add(Utils.GetApplicationResourceString("NoneString"));
			ArrayList projects = DataCollection.GetProjectCollection();
			// When the collection is null, only the "none" entry is left.
			if (projects != null)
			{
				foreach (ProjectEntities project in projects)
				{
					cmbProject.Items.Add(project);
				}
			}
			// Index 0 is always the "none" entry, so no project is chosen by default.
			cmbProject.SelectedIndex = 0;
		}

		/// <summary>A meeting needs a title: the dialog stays open until one is given.</summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Writing back the trimmed text means a title made only of spaces counts as empty and
			// is rejected.
			txtTitle.Text = txtTitle.Text.Trim();
			if (txtTitle.Text == string.Empty)
			{
				// DialogResult stays unset here, so the dialog remains open for another try.
				MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_InvalidMeetingSubject"), MessageBoxIcon.Warning);
				txtTitle.Focus();
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
