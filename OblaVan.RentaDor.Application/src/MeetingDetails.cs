/*
 * Runs a modal dialog that edits a meeting object in place. Initialize copies the subject,
 * location, times and conferencing fields into the controls. It enables the subject box and time
 * pickers according to whether the meeting is quick or conducted in MS, then fills and selects the
 * project list. The OK handler validates, writes the values back into that same object and sets
 * DialogResult. The New button adds a project and refreshes the list. The project helpers share
 * the combo box, whose index 0 is "None", and match projects by display name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;

using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// Edits a MeetingEntities in place. Changes are applied only when OK passes validation.
	/// </summary>
	public class MeetingDetails : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared by every instance of the dialog. The OK handler and project loading use it to
		/// record exceptions they catch.
		/// </summary>
		static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingDetails));
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblDialIn;
		private System.Windows.Forms.Label lblIntDialin;
		private System.Windows.Forms.Label lblParticipantCode;
		private System.Windows.Forms.Label lblHostCode;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.Label lblMeetingUrl;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.DateTimePicker dtMeetingEndTime;
		private System.Windows.Forms.DateTimePicker dtMeetingStartTime;
		private System.Windows.Forms.DateTimePicker dtMeetingStartDt;
		private System.Windows.Forms.TextBox txtDialIn;
		private System.Windows.Forms.TextBox txtIntDialIn;
		private System.Windows.Forms.TextBox txtParticipantCode;
		private System.Windows.Forms.TextBox txtHostCode;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.TextBox txtMeetingUrl;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.ButtonX btnNew;
		private System.Windows.Forms.ComboBox cmbProjects;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Initialize sets this and the OK handler writes to it. If OK is pressed before Initialize
		/// with a non-empty subject, reading it throws, and the catch only logs the exception, so
		/// the dialog stays open.
		/// </summary>
		private OblaVan.RentaDor.Common.MeetingEntities currentMeetingEntities;

		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// btnOK has no DialogResult of its own, so the form closes on OK only when the handler
		/// sets it. btnCancel carries DialogResult.Cancel and closes directly. AcceptButton and
		/// CancelButton bind Enter and Esc to these two buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeetingDetails));
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.lblSubject = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblDialIn = new System.Windows.Forms.Label();
			this.lblIntDialin = new System.Windows.Forms.Label();
			this.lblParticipantCode = new System.Windows.Forms.Label();
			this.lblHostCode = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblLogin = new System.Windows.Forms.Label();
			this.lblMeetingUrl = new System.Windows.Forms.Label();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.dtMeetingEndTime = new System.Windows.Forms.DateTimePicker();
			this.dtMeetingStartTime = new System.Windows.Forms.DateTimePicker();
			this.dtMeetingStartDt = new System.Windows.Forms.DateTimePicker();
			this.txtDialIn = new System.Windows.Forms.TextBox();
			this.txtIntDialIn = new System.Windows.Forms.TextBox();
			this.txtParticipantCode = new System.Windows.Forms.TextBox();
			this.txtHostCode = new System.Windows.Forms.TextBox();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.txtMeetingUrl = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnNew = new DevComponents.DotNetBar.ButtonX();
			this.cmbProjects = new System.Windows.Forms.ComboBox();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(462, 316);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 21);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.Location = new System.Drawing.Point(379, 316);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(73, 21);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblSubject
			// 
			this.lblSubject.AutoSize = true;
			this.lblSubject.Location = new System.Drawing.Point(12, 12);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(46, 13);
			this.lblSubject.TabIndex = 0;
			this.lblSubject.Text = "&Subject:";
			// 
			// lblStartTime
			// 
			this.lblStartTime.AutoSize = true;
			this.lblStartTime.Location = new System.Drawing.Point(12, 66);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(58, 13);
			this.lblStartTime.TabIndex = 4;
			this.lblStartTime.Text = "Sta&rt Time:";
			// 
			// lblDialIn
			// 
			this.lblDialIn.AutoSize = true;
			this.lblDialIn.Location = new System.Drawing.Point(10, 26);
			this.lblDialIn.Name = "lblDialIn";
			this.lblDialIn.Size = new System.Drawing.Size(79, 13);
			this.lblDialIn.TabIndex = 0;
			this.lblDialIn.Text = "&Dial-in Number:";
			// 
			// lblIntDialin
			// 
			this.lblIntDialin.AutoSize = true;
			this.lblIntDialin.Location = new System.Drawing.Point(10, 55);
			this.lblIntDialin.Name = "lblIntDialin";
			this.lblIntDialin.Size = new System.Drawing.Size(98, 13);
			this.lblIntDialin.TabIndex = 4;
			this.lblIntDialin.Text = "&International dial-in:";
			// 
			// lblParticipantCode
			// 
			this.lblParticipantCode.AutoSize = true;
			this.lblParticipantCode.Location = new System.Drawing.Point(281, 26);
			this.lblParticipantCode.Name = "lblParticipantCode";
			this.lblParticipantCode.Size = new System.Drawing.Size(87, 13);
			this.lblParticipantCode.TabIndex = 2;
			this.lblParticipantCode.Text = "Par&ticipant code:";
			// 
			// lblHostCode
			// 
			this.lblHostCode.AutoSize = true;
			this.lblHostCode.Location = new System.Drawing.Point(281, 55);
			this.lblHostCode.Name = "lblHostCode";
			this.lblHostCode.Size = new System.Drawing.Size(59, 13);
			this.lblHostCode.TabIndex = 6;
			this.lblHostCode.Text = "&Host code:";
			this.lblHostCode.Visible = false;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(281, 55);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 13);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "&Password:";
			// 
			// lblLogin
			// 
			this.lblLogin.AutoSize = true;
			this.lblLogin.Location = new System.Drawing.Point(10, 55);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(36, 13);
			this.lblLogin.TabIndex = 2;
			this.lblLogin.Text = "&Login:";
			// 
			// lblMeetingUrl
			// 
			this.lblMeetingUrl.AutoSize = true;
			this.lblMeetingUrl.Location = new System.Drawing.Point(10, 24);
			this.lblMeetingUrl.Name = "lblMeetingUrl";
			this.lblMeetingUrl.Size = new System.Drawing.Size(73, 13);
			this.lblMeetingUrl.TabIndex = 0;
			this.lblMeetingUrl.Text = "&Meeting URL:";
			// 
			// lblEndTime
			// 
			this.lblEndTime.AutoSize = true;
			this.lblEndTime.Location = new System.Drawing.Point(309, 68);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(55, 13);
			this.lblEndTime.TabIndex = 7;
			this.lblEndTime.Text = "&End Time:";
			// 
			// txtSubject
			// 
			this.txtSubject.Location = new System.Drawing.Point(86, 9);
			this.txtSubject.MaxLength = 255;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(449, 20);
			this.txtSubject.TabIndex = 1;
			// 
			// dtMeetingEndTime
			// 
			this.dtMeetingEndTime.CustomFormat = "h:mm tt";
			this.dtMeetingEndTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
			this.dtMeetingEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtMeetingEndTime.Location = new System.Drawing.Point(370, 64);
			this.dtMeetingEndTime.Name = "dtMeetingEndTime";
			this.dtMeetingEndTime.ShowUpDown = true;
			this.dtMeetingEndTime.Size = new System.Drawing.Size(71, 20);
			this.dtMeetingEndTime.TabIndex = 8;
			// 
			// dtMeetingStartTime
			// 
			this.dtMeetingStartTime.CustomFormat = "h:mm tt";
			this.dtMeetingStartTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
			this.dtMeetingStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtMeetingStartTime.Location = new System.Drawing.Point(206, 64);
			this.dtMeetingStartTime.Name = "dtMeetingStartTime";
			this.dtMeetingStartTime.ShowUpDown = true;
			this.dtMeetingStartTime.Size = new System.Drawing.Size(74, 20);
			this.dtMeetingStartTime.TabIndex = 6;
			// 
			// dtMeetingStartDt
			// 
			this.dtMeetingStartDt.CustomFormat = "ddd M/dd/yyyy";
			this.dtMeetingStartDt.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
			this.dtMeetingStartDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtMeetingStartDt.Location = new System.Drawing.Point(86, 64);
			this.dtMeetingStartDt.Name = "dtMeetingStartDt";
			this.dtMeetingStartDt.Size = new System.Drawing.Size(112, 20);
			this.dtMeetingStartDt.TabIndex = 5;
			// 
			// txtDialIn
			// 
			this.txtDialIn.Location = new System.Drawing.Point(119, 23);
			this.txtDialIn.MaxLength = 255;
			this.txtDialIn.Name = "txtDialIn";
			this.txtDialIn.Size = new System.Drawing.Size(140, 20);
			this.txtDialIn.TabIndex = 1;
			// 
			// txtIntDialIn
			// 
			this.txtIntDialIn.Location = new System.Drawing.Point(119, 52);
			this.txtIntDialIn.MaxLength = 255;
			this.txtIntDialIn.Name = "txtIntDialIn";
			this.txtIntDialIn.Size = new System.Drawing.Size(140, 20);
			this.txtIntDialIn.TabIndex = 5;
			// 
			// txtParticipantCode
			// 
			this.txtParticipantCode.Location = new System.Drawing.Point(374, 23);
			this.txtParticipantCode.MaxLength = 255;
			this.txtParticipantCode.Name = "txtParticipantCode";
			this.txtParticipantCode.Size = new System.Drawing.Size(134, 20);
			this.txtParticipantCode.TabIndex = 3;
			// 
			// txtHostCode
			// 
			this.txtHostCode.Location = new System.Drawing.Point(374, 52);
			this.txtHostCode.MaxLength = 255;
			this.txtHostCode.Name = "txtHostCode";
			this.txtHostCode.Size = new System.Drawing.Size(134, 20);
			this.txtHostCode.TabIndex = 6;
			this.txtHostCode.Visible = false;
			// 
			// txtLogin
			// 
			this.txtLogin.Location = new System.Drawing.Point(119, 52);
			this.txtLogin.MaxLength = 255;
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(140, 20);
			this.txtLogin.TabIndex = 3;
			// 
			// txtMeetingUrl
			// 
			this.txtMeetingUrl.Location = new System.Drawing.Point(119, 21);
			this.txtMeetingUrl.MaxLength = 255;
			this.txtMeetingUrl.Name = "txtMeetingUrl";
			this.txtMeetingUrl.Size = new System.Drawing.Size(389, 20);
			this.txtMeetingUrl.TabIndex = 1;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(374, 52);
			this.txtPassword.MaxLength = 255;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(134, 20);
			this.txtPassword.TabIndex = 5;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblDialIn);
			this.groupBox1.Controls.Add(this.lblIntDialin);
			this.groupBox1.Controls.Add(this.txtDialIn);
			this.groupBox1.Controls.Add(this.txtIntDialIn);
			this.groupBox1.Controls.Add(this.txtHostCode);
			this.groupBox1.Controls.Add(this.lblParticipantCode);
			this.groupBox1.Controls.Add(this.txtParticipantCode);
			this.groupBox1.Controls.Add(this.lblHostCode);
			this.groupBox1.Location = new System.Drawing.Point(12, 123);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(523, 84);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Audio Conferencing Information";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblMeetingUrl);
			this.groupBox2.Controls.Add(this.txtPassword);
			this.groupBox2.Controls.Add(this.lblLogin);
			this.groupBox2.Controls.Add(this.txtMeetingUrl);
			this.groupBox2.Controls.Add(this.lblPassword);
			this.groupBox2.Controls.Add(this.txtLogin);
			this.groupBox2.Location = new System.Drawing.Point(12, 218);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(523, 88);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Web Conferencing Information";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Pro&ject:";
			// 
			// btnNew
			// 
			this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnNew.BackColor = System.Drawing.Color.Transparent;
			this.btnNew.Location = new System.Drawing.Point(462, 93);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(73, 21);
			this.btnNew.TabIndex = 11;
			this.btnNew.Text = "New...";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// cmbProjects
			// 
			this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProjects.FormattingEnabled = true;
			this.cmbProjects.Location = new System.Drawing.Point(86, 93);
			this.cmbProjects.Name = "cmbProjects";
			this.cmbProjects.Size = new System.Drawing.Size(366, 21);
			this.cmbProjects.TabIndex = 10;
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(86, 36);
			this.txtLocation.MaxLength = 255;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(449, 20);
			this.txtLocation.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Lo&cation:";
			// 
			// MeetingDetails
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(547, 347);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbProjects);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dtMeetingEndTime);
			this.Controls.Add(this.dtMeetingStartTime);
			this.Controls.Add(this.dtMeetingStartDt);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblEndTime);
			this.Controls.Add(this.lblStartTime);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeetingDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Meeting Details";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only builds the controls. Every field and the project list stay empty until Initialize
		/// runs.
		/// </summary>
		public MeetingDetails()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps a reference to meetingEntities, so OK edits that same object. Call this before
		/// showing the dialog.
		/// </summary>
		public void Initialize(MeetingEntities meetingEntities, enumMeetingRoomMode meetingMode)
		{
			currentMeetingEntities = meetingEntities;

			// The OK handler requires a subject only while this box is enabled, so this flag
			// decides whether an empty subject is allowed.
			this.txtSubject.Enabled = meetingEntities.IsQuickMeeting;
			this.txtSubject.Text = meetingEntities.Subject;
			this.txtLocation.Text = meetingEntities.Location;

			// Conducted in MS uses the actual times and leaves the pickers editable. Otherwise a
			// non-quick meeting shows its scheduled times, and a quick meeting shows its actual
			// start only in start-conference-call mode. In every other case the pickers keep the
			// values they were created with.
			if(meetingEntities.IsConductedInMS)
			{
				// Copying the ticks gives a DateTime with Kind Unspecified.
				dtMeetingStartDt.Value = new System.DateTime(meetingEntities.StartDateTime.Ticks);
				// The date and time pickers get the same value. Each displays only its part
				// through its custom format, and OK later recombines them.
				dtMeetingStartTime.Value = new System.DateTime(meetingEntities.StartDateTime.Ticks);
				dtMeetingEndTime.Value = new System.DateTime(meetingEntities.EndDateTime.Ticks);
			}
			else
			{
				if(!meetingEntities.IsQuickMeeting)
				{
					dtMeetingStartDt.Value = new System.DateTime(meetingEntities.ScheduledStartDateTime.Ticks);
					dtMeetingStartTime.Value = new System.DateTime(meetingEntities.ScheduledStartDateTime.Ticks);
					dtMeetingEndTime.Value = new System.DateTime(meetingEntities.ScheduledEndDateTime.Ticks);
				}
				else if(enumMeetingRoomMode.enumMeetingRoomMode_StartMeetingConferenceCall == meetingMode)
				{
					// The end picker is left unchanged in this branch, and it is disabled below.
					dtMeetingStartDt.Value = new System.DateTime(meetingEntities.StartDateTime.Ticks);
					dtMeetingStartTime.Value = new System.DateTime(meetingEntities.StartDateTime.Ticks);
				}
				this.dtMeetingStartDt.Enabled = false;
				this.dtMeetingStartTime.Enabled = false;
				this.dtMeetingEndTime.Enabled = false;
			}

			// These boxes and the OK handler pair up one to one: each property read here is
			// written back there, trimmed.
			this.txtDialIn.Text =meetingEntities.AudioWebConferenceInfo.DialInNumber;
			// The host code box is hidden, but its value still goes through this dialog and is
			// saved back trimmed on OK.
			this.txtHostCode.Text = meetingEntities.AudioWebConferenceInfo.HashCode;
			this.txtIntDialIn.Text =meetingEntities.AudioWebConferenceInfo.InternationalDialInNumber;
			this.txtParticipantCode.Text =meetingEntities.AudioWebConferenceInfo.ParticipantCode;
			this.txtMeetingUrl.Text =meetingEntities.AudioWebConferenceInfo.MeetingRoomURL;
			this.txtLogin.Text =meetingEntities.AudioWebConferenceInfo.Login;
			this.txtPassword.Text =meetingEntities.AudioWebConferenceInfo.Password;


			// Must run before SelectProjectInList, which searches the items this rebuilds. When
			// the meeting has no project, the selection FillProjectsList leaves in place stays.
			FillProjectsList();

			if(null != currentMeetingEntities.Project)
			{
				SelectProjectInList(currentMeetingEntities.Project.ProjectName);
			}
		}

		/// <summary>
		/// Any failed check returns without setting DialogResult, so the dialog stays open for
		/// correction. Exceptions are logged and also leave it open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The trimmed text is written back to the box, so a subject of only spaces counts
				// as empty and the user sees the trimmed value.
				this.txtSubject.Text = this.txtSubject.Text.Trim();
				// A subject is required only when the box is enabled, which happens only for quick
				// meetings.
				if(this.txtSubject.Enabled && (this.txtSubject.Text == string.Empty) )
				{
					this.txtSubject.Focus();
					MessageBoxExManager.ShowMessage(this,Utils.GetApplicationResourceString("message_InvalidMeetingSubject"), 
						System.Windows.Forms.MessageBoxIcon.Warning);
				}
				else
				{
					// Takes the date from the date picker and the hour and minute from the time
					// picker, with seconds set to zero.
					System.DateTime newStartTime = new System.DateTime(dtMeetingStartDt.Value.Year, dtMeetingStartDt.Value.Month, 
						dtMeetingStartDt.Value.Day, dtMeetingStartTime.Value.Hour, dtMeetingStartTime.Value.Minute, 0 );

					// For meetings conducted in MS, a start time later than now is rejected.
					if(currentMeetingEntities.IsConductedInMS && (newStartTime.CompareTo(System.DateTime.Now) > 0))
					{
						MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_StTimeGreaterEndTime"), 
							System.Windows.Forms.MessageBoxIcon.Warning);
						dtMeetingStartTime.Focus();
					}
					else
					{
						// This code will not work for more than 24hrs duration
						currentMeetingEntities.Subject = txtSubject.Text;
						currentMeetingEntities.Location = txtLocation.Text;
						// Only meetings conducted in MS write times back. For other meetings the
						// pickers are disabled and their values are ignored.
						if(currentMeetingEntities.IsConductedInMS)
						{
							currentMeetingEntities.StartDateTime = newStartTime;

							// These spans hold only hour and minute and serve just for the
							// midnight comparison below.
							System.TimeSpan startTimeSpan = new System.TimeSpan(dtMeetingStartTime.Value.Hour,
								dtMeetingStartTime.Value.Minute, 0);
							System.TimeSpan endTimeSpan = new System.TimeSpan(dtMeetingEndTime.Value.Hour,
								dtMeetingEndTime.Value.Minute, 0);

							// The end is built on the start's date first, and is then moved a day
							// forward when needed.
							System.DateTime newEndTime = new System.DateTime(dtMeetingStartDt.Value.Year, 
								dtMeetingStartDt.Value.Month, dtMeetingStartDt.Value.Day, dtMeetingEndTime.Value.Hour,
								dtMeetingEndTime.Value.Minute, 0 );
							// An end time earlier than the start time means the meeting runs past
							// midnight, so the end moves to the next day. For example, a start of
							// 11:30 PM and an end of 1:15 AM on 3/14 give an end of 3/15 1:15 AM.
							// Equal times stay on the same day, giving zero length.
							if( (endTimeSpan.Hours < startTimeSpan.Hours) ||
								((endTimeSpan.Hours == startTimeSpan.Hours) && (endTimeSpan.Minutes < startTimeSpan.Minutes)) )
							{
								newEndTime = newEndTime.AddDays(1);
							}
							currentMeetingEntities.EndDateTime = newEndTime;
						}
						// The conferencing fields and the project are written back for every
						// meeting, whether or not it is conducted in MS.
						currentMeetingEntities.AudioWebConferenceInfo.DialInNumber = txtDialIn.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.HashCode = txtHostCode.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.InternationalDialInNumber = txtIntDialIn.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.ParticipantCode = txtParticipantCode.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.MeetingRoomURL = txtMeetingUrl.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.Login = txtLogin.Text.Trim();
						currentMeetingEntities.AudioWebConferenceInfo.Password = txtPassword.Text.Trim();

						// GetSelectedProject queries the data layer again. If that throws, the
						// outer catch logs it after the fields above are already written, and
						// DialogResult is not set.
						currentMeetingEntities.Project = GetSelectedProject();
						// Setting DialogResult on a modal form closes it and returns OK to the
						// ShowDialog caller.
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
				}
			}
			catch(Exception ex)
			{
				logger.Error("btnOK_Click", ex);
			}
		}

		/// <summary>
		/// Opens the project dialog owned by this form. The list is touched only when that dialog
		/// returns OK.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			OblaVan.RentaDor.MeetingRoom.Controls.ProjectDetails dlg = new OblaVan.RentaDor.MeetingRoom.Controls.ProjectDetails();

			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;

				// The list is rebuilt so the new project appears before it is selected by title.
				FillProjectsList();
				if(null != dlg.ProjectEntity)
				{
					// The search uses the new dialog's title. If no item matches it, the selection
					// falls back to "None".
					SelectProjectInList(dlg.ProjectTitle);
				}

				Cursor.Current = Cursor.Current;
			}

		}

		/// <summary>
		/// Rebuilds the combo box from the data layer. When the collection is null or loading
		/// fails, only "None" is listed and SelectedIndex is not set, so nothing is selected until
		/// a caller selects something.
		/// </summary>
		private void FillProjectsList()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Paired with ResumeLayout in the finally block, so it is resumed on the return paths
			// as well.
			this.cmbProjects.SuspendLayout();
			this.cmbProjects.Items.Clear();
			// "None" always sits at index 0 and means no project.
			this.cmbProjects.Items.Add("None");

			ArrayList projectList = null;
			try
			{
				projectList = DataCollection.GetProjectCollection();
				// With no collection only "None" remains, and the finally block still restores
				// layout and cursor.
				if(null == projectList)
				{
					return;
				}
				ArrayList al = projectList;
				for(int i=0; i< al.Count ; i++)
				{
					// Each entry is cast to ProjectEntities, and names are added in collection
					// order after "None". Collection index i appears at list index i + 1.
					this.cmbProjects.Items.Add(((ProjectEntities)al[i]).ProjectName);
				}
				this.cmbProjects.SelectedIndex = 0;
			}
			catch(DataManagerException exc)
			{
				logger.Error("GetProjectCollection: ", exc);
				MessageBoxExManager.ShowMessage(this,Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
				// The finally block still runs after this return, restoring layout and the default
				// cursor.
				return;
			}
			finally
			{
				this.cmbProjects.ResumeLayout();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Scans the items in order, starting at index 0, and compares with ordinal, case-sensitive
		/// string equality. For example, "alpha" does not match an item "Alpha", so "None" is
		/// selected.
		/// </summary>
		private void SelectProjectInList( string projectName)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.cmbProjects.SuspendLayout();
			for( int i=0 ; i<cmbProjects.Items.Count ; i++)
			{
				// Matches on display name, so the first project with the name is selected. With no
				// match the selection falls back to "None".
				if(cmbProjects.Items[i].ToString() == projectName)
				{
					cmbProjects.SelectedIndex = i;
					return;
				}
			}
			cmbProjects.SelectedIndex = 0;
			this.cmbProjects.ResumeLayout();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private ProjectEntities GetSelectedProject()
		{
			// Reloads the collection and matches on the name shown in the list. The first project
			// with that name wins. Text of "None", or no match, gives null.
			ArrayList projectList = DataCollection.GetProjectCollection();
			// A null collection gives null, even when a project name is shown in the list.
			if(null == projectList || this.cmbProjects.Text == "None")
			{
				return null;
			}

			// The comparison is ordinal and case-sensitive, the same rule SelectProjectInList
			// uses, so any name that list selects resolves here.
			for(int i=0; i < projectList.Count; i++)
			{
				if(this.cmbProjects.Text == ((ProjectEntities)projectList[i]).ProjectName)
				{
					return ((ProjectEntities)projectList[i]);
				}
			}
			return null;
		}

	}
}
