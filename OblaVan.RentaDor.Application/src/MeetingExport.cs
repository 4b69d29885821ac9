/*
 * Shows a meeting's subject, organizer, date, time and location in a modal dialog, lets the user
 * choose a target file and export options, and on OK checks the target and records the choices in
 * ExportInfo for the caller. The constructor only stores the meeting. The Load handler fills the
 * details, prepares the save dialog and a proposed path, then calls UpdateControlState so that
 * options are offered only when the meeting folder has files for them. btnOK_Click confirms
 * emailing with audio, adds the extension, asks about overwriting, creates the folder if needed
 * and probes write access. Only after all of these does it fill ExportInfo, whose size estimate
 * comes from GetMeetingSize adding up the byte lengths of the files the chosen options include.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Application
{
    public class MeetingExport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set up in MeetingExport_Load; Browse copies the chosen name into txtFileName, and
        /// btnOK_Click reads only that text box, never the dialog.
        /// </summary>
        private SaveFileDialog saveDialog = new SaveFileDialog();
        /// <summary>
        /// Set by the constructor and read by the Load handler, UpdateControlState and
        /// GetMeetingSize, so it must be set before the form loads.
        /// </summary>
        private MeetingEntities meetingEntity;

        /// <summary>
        /// Static, so one logger is shared by every instance of the form.
        /// </summary>
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingExport));
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private System.Windows.Forms.TextBox txtFileName;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMeetingSubject;
        private System.Windows.Forms.CheckBox chkExportAudioData;
        private System.Windows.Forms.TextBox txtMeetingOrganizer;
        private System.Windows.Forms.TextBox txtMeetingDate;
        private System.Windows.Forms.TextBox txtMeetingTime;
        private System.Windows.Forms.TextBox txtMeetingLocation;
        private System.Windows.Forms.CheckBox chkExportAttachments;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Label lblExportedFileName;
        private System.Windows.Forms.Label lblMeetingSubject;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblOrganizer;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblMeetingSize;
        private System.Windows.Forms.Label lblMeeingSizeUnit;
        private System.Windows.Forms.TextBox txtMeetingSize;
        private System.Windows.Forms.CheckBox chkExportAndEmail;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Starts empty and is written only by a successful OK, so the caller should read it only
        /// after an OK result. If the setter replaces it, btnOK_Click writes into the new object.
        /// </summary>
        private ExportInfo exportInfo=new ExportInfo();

        public ExportInfo ExportInfo
        {
            get { return exportInfo; }
            set { exportInfo = value; }
        }


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The meeting is only stored here; nothing reads it until the Load event.
		/// </summary>
		public MeetingExport(MeetingEntities meetingToExport)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.meetingEntity = meetingToExport;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeetingExport));
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.lblExportedFileName = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.chkExportAudioData = new System.Windows.Forms.CheckBox();
			this.lblMeetingSize = new System.Windows.Forms.Label();
			this.txtMeetingSize = new System.Windows.Forms.TextBox();
			this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
			this.lblMeeingSizeUnit = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMeetingSubject = new System.Windows.Forms.Label();
			this.txtMeetingSubject = new System.Windows.Forms.TextBox();
			this.txtMeetingOrganizer = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.txtMeetingDate = new System.Windows.Forms.TextBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.txtMeetingTime = new System.Windows.Forms.TextBox();
			this.lblOrganizer = new System.Windows.Forms.Label();
			this.txtMeetingLocation = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.chkExportAttachments = new System.Windows.Forms.CheckBox();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.chkExportAndEmail = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(368, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 21);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(280, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(73, 21);
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblExportedFileName
			// 
			this.lblExportedFileName.Location = new System.Drawing.Point(8, 152);
			this.lblExportedFileName.Name = "lblExportedFileName";
			this.lblExportedFileName.Size = new System.Drawing.Size(120, 16);
			this.lblExportedFileName.TabIndex = 11;
			this.lblExportedFileName.Text = "Save exported &file as:";
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(10, 170);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(366, 20);
			this.txtFileName.TabIndex = 12;
			// 
			// chkExportAudioData
			// 
			this.chkExportAudioData.Enabled = false;
			this.chkExportAudioData.Location = new System.Drawing.Point(24, 232);
			this.chkExportAudioData.Name = "chkExportAudioData";
			this.chkExportAudioData.Size = new System.Drawing.Size(128, 16);
			this.chkExportAudioData.TabIndex = 16;
			this.chkExportAudioData.Text = "Include &audio";
			this.chkExportAudioData.CheckedChanged += new System.EventHandler(this.chkExportAudioData_CheckedChanged);
			// 
			// lblMeetingSize
			// 
			this.lblMeetingSize.Location = new System.Drawing.Point(24, 264);
			this.lblMeetingSize.Name = "lblMeetingSize";
			this.lblMeetingSize.Size = new System.Drawing.Size(72, 16);
			this.lblMeetingSize.TabIndex = 19;
			this.lblMeetingSize.Text = "Meeting size:";
			this.lblMeetingSize.Visible = false;
			// 
			// txtMeetingSize
			// 
			this.txtMeetingSize.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingSize.Location = new System.Drawing.Point(104, 264);
			this.txtMeetingSize.Name = "txtMeetingSize";
			this.txtMeetingSize.ReadOnly = true;
			this.txtMeetingSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtMeetingSize.Size = new System.Drawing.Size(60, 20);
			this.txtMeetingSize.TabIndex = 20;
			this.txtMeetingSize.TabStop = false;
			this.txtMeetingSize.Visible = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
			this.btnBrowse.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnBrowse.Location = new System.Drawing.Point(385, 170);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(56, 21);
			this.btnBrowse.TabIndex = 13;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblMeeingSizeUnit
			// 
			this.lblMeeingSizeUnit.Location = new System.Drawing.Point(168, 264);
			this.lblMeeingSizeUnit.Name = "lblMeeingSizeUnit";
			this.lblMeeingSizeUnit.Size = new System.Drawing.Size(24, 16);
			this.lblMeeingSizeUnit.TabIndex = 21;
			this.lblMeeingSizeUnit.Text = "KB";
			this.lblMeeingSizeUnit.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(9, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(432, 8);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			// 
			// lblMeetingSubject
			// 
			this.lblMeetingSubject.Location = new System.Drawing.Point(8, 16);
			this.lblMeetingSubject.Name = "lblMeetingSubject";
			this.lblMeetingSubject.Size = new System.Drawing.Size(96, 16);
			this.lblMeetingSubject.TabIndex = 0;
			this.lblMeetingSubject.Text = "Meeting subject:";
			// 
			// txtMeetingSubject
			// 
			this.txtMeetingSubject.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingSubject.Location = new System.Drawing.Point(112, 16);
			this.txtMeetingSubject.Name = "txtMeetingSubject";
			this.txtMeetingSubject.ReadOnly = true;
			this.txtMeetingSubject.Size = new System.Drawing.Size(328, 20);
			this.txtMeetingSubject.TabIndex = 1;
			this.txtMeetingSubject.TabStop = false;
			// 
			// txtMeetingOrganizer
			// 
			this.txtMeetingOrganizer.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingOrganizer.Location = new System.Drawing.Point(112, 40);
			this.txtMeetingOrganizer.Name = "txtMeetingOrganizer";
			this.txtMeetingOrganizer.ReadOnly = true;
			this.txtMeetingOrganizer.Size = new System.Drawing.Size(328, 20);
			this.txtMeetingOrganizer.TabIndex = 3;
			this.txtMeetingOrganizer.TabStop = false;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(9, 64);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(87, 16);
			this.lblDate.TabIndex = 4;
			this.lblDate.Text = "Date:";
			// 
			// txtMeetingDate
			// 
			this.txtMeetingDate.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingDate.Location = new System.Drawing.Point(112, 64);
			this.txtMeetingDate.Name = "txtMeetingDate";
			this.txtMeetingDate.ReadOnly = true;
			this.txtMeetingDate.Size = new System.Drawing.Size(328, 20);
			this.txtMeetingDate.TabIndex = 5;
			this.txtMeetingDate.TabStop = false;
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(8, 88);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(96, 16);
			this.lblTime.TabIndex = 6;
			this.lblTime.Text = "Time:";
			// 
			// txtMeetingTime
			// 
			this.txtMeetingTime.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingTime.Location = new System.Drawing.Point(112, 88);
			this.txtMeetingTime.Name = "txtMeetingTime";
			this.txtMeetingTime.ReadOnly = true;
			this.txtMeetingTime.Size = new System.Drawing.Size(328, 20);
			this.txtMeetingTime.TabIndex = 7;
			this.txtMeetingTime.TabStop = false;
			// 
			// lblOrganizer
			// 
			this.lblOrganizer.Location = new System.Drawing.Point(8, 40);
			this.lblOrganizer.Name = "lblOrganizer";
			this.lblOrganizer.Size = new System.Drawing.Size(96, 16);
			this.lblOrganizer.TabIndex = 2;
			this.lblOrganizer.Text = "Organizer:";
			// 
			// txtMeetingLocation
			// 
			this.txtMeetingLocation.BackColor = System.Drawing.SystemColors.Control;
			this.txtMeetingLocation.Location = new System.Drawing.Point(112, 112);
			this.txtMeetingLocation.Name = "txtMeetingLocation";
			this.txtMeetingLocation.ReadOnly = true;
			this.txtMeetingLocation.Size = new System.Drawing.Size(328, 20);
			this.txtMeetingLocation.TabIndex = 9;
			this.txtMeetingLocation.TabStop = false;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(8, 112);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(96, 16);
			this.lblLocation.TabIndex = 8;
			this.lblLocation.Text = "Location:";
			// 
			// chkExportAttachments
			// 
			this.chkExportAttachments.Checked = true;
			this.chkExportAttachments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkExportAttachments.Enabled = false;
			this.chkExportAttachments.Location = new System.Drawing.Point(176, 232);
			this.chkExportAttachments.Name = "chkExportAttachments";
			this.chkExportAttachments.Size = new System.Drawing.Size(128, 16);
			this.chkExportAttachments.TabIndex = 17;
			this.chkExportAttachments.Text = "Include &meeting files";
			this.chkExportAttachments.CheckedChanged += new System.EventHandler(this.chkExportAttachments_CheckedChanged);
			// 
			// grpOptions
			// 
			this.grpOptions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.grpOptions.Location = new System.Drawing.Point(48, 208);
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new System.Drawing.Size(392, 8);
			this.grpOptions.TabIndex = 15;
			this.grpOptions.TabStop = false;
			// 
			// chkExportAndEmail
			// 
			this.chkExportAndEmail.Location = new System.Drawing.Point(328, 232);
			this.chkExportAndEmail.Name = "chkExportAndEmail";
			this.chkExportAndEmail.Size = new System.Drawing.Size(128, 16);
			this.chkExportAndEmail.TabIndex = 18;
			this.chkExportAndEmail.Text = "Export and &Email";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 208);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "Options";
			// 
			// MeetingExport
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(450, 296);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkExportAndEmail);
			this.Controls.Add(this.grpOptions);
			this.Controls.Add(this.txtMeetingLocation);
			this.Controls.Add(this.txtMeetingTime);
			this.Controls.Add(this.txtMeetingDate);
			this.Controls.Add(this.txtMeetingOrganizer);
			this.Controls.Add(this.txtMeetingSubject);
			this.Controls.Add(this.txtMeetingSize);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.chkExportAttachments);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblOrganizer);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblMeetingSubject);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblMeeingSizeUnit);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblMeetingSize);
			this.Controls.Add(this.lblExportedFileName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkExportAudioData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeetingExport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Meeting";
			this.Load += new System.EventHandler(this.MeetingExport_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region *** Event Handlers ***

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an OK from the save dialog changes the text box, so cancelling keeps the
                // typed or proposed path.
                if (DialogResult.OK == this.saveDialog.ShowDialog())
                {
                    txtFileName.Text = this.saveDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the user sees nothing and the text box is unchanged.
                logger.Error("btnBrowse_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it once the handler
            // returns.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Validates the target and the options, then fills ExportInfo. The result is set to OK
        /// only as the last step, after every check has passed.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try so the general catch can put the attempted path into its
            // message.
            string exportFileName;
            // Set to Cancel first, so every early return below leaves the dialog result as Cancel
            // rather than the OK assigned to the button.
            base.DialogResult = DialogResult.Cancel;

            //Ask the user to confirm exporting and emailing 
            //a meeting that includes audio recordings.
            if (this.chkExportAndEmail.Checked            
                && this.chkExportAudioData.Checked
                && !bool.Parse(Preferences.GetValue("DoNotShowMeAgainExportWithAudioConfirmation", "false")))
            {
                // The message box is cached by key in the manager and is configured only the first
                // time it is created.
                Components.MessageBoxEx mbx = Components.MessageBoxExManager.GetMessageBox("DoNotShowMeAgainExportWithAudioConfirmation");

                if (mbx == null)
                {
                    mbx = Components.MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainExportWithAudioConfirmation");
                    mbx.Text = Utils.GetApplicationResourceString("message_ExportWithAudioConfirmation");
                    mbx.SaveResponseText = Utils.GetApplicationResourceString("label_DoNotShowAgain");
                    mbx.Caption = Utils.ProductName;
                    mbx.AddButtons(MessageBoxButtons.YesNo);
                    mbx.Icon = MessageBoxIcon.Question;
                    mbx.AllowSaveResponse = true;
                    // Whether the box is skipped is decided by the preference test above, not by
                    // the box itself.
                    mbx.UseSavedResponse = false;
                }

                // Answering "No" returns before the preference is written, so the "do not show
                // again" box is saved only when the user continues.
                if ("No" == mbx.Show(this))
                {
                    return;
                }

                // SaveResponse.ToString() gives "True" or "False", which bool.Parse in the
                // condition above reads back; once it is "True", later exports with audio and
                // email skip the question.
                Preferences.SetValue("DoNotShowMeAgainExportWithAudioConfirmation", mbx.SaveResponse.ToString());
            }

            // The text is used as typed; a relative name resolves against the process's current
            // directory in the File and Directory calls below.
            exportFileName = txtFileName.Text;
            try
            {
                // The extension is added only if ".msx" appears nowhere in the name. For example,
                // "Notes" becomes "Notes.msx", but "a.msx.txt" is left as it is.
                if (-1 == exportFileName.LastIndexOf(".msx"))
                {
                    exportFileName += ".msx";
                }

                // The save dialog has OverwritePrompt off, so this is the only overwrite
                // confirmation.
                if (File.Exists(exportFileName) && "No" == Components.MessageBoxExManager.ShowMessageBox(this, Utils.GetApplicationResourceString("message_OverwriteExportFile"), Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                // For "C:\Docs\Notes.msx" this gives "C:\Docs".
                string localPath = Path.GetDirectoryName(exportFileName);
                string appExportPath;
                if (!Directory.Exists(localPath))
                {
                    // The comparison below is an exact, case-sensitive string match, so it matches
                    // only when this built path and the folder part agree character for character.
                    appExportPath = Utils.GetApplicationPath() + "Export";
                    // The application's own Export folder is created without asking. Any other
                    // missing folder needs the user's consent first. An empty folder part (as of an
                    // empty name) is not asked for: creating it fails and the general catch reports it.
                    if (!appExportPath.Equals(localPath) && string.Empty != localPath && "No" == Components.MessageBoxExManager.ShowMessageBox(this, Utils.GetApplicationResourceString("message_CreateExportFolder"), Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }
                    // CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(localPath);
                }

                // Creating and deleting an empty file probes for write access before the export
                // runs. A permission failure is reported separately from other path errors.
                FileStream fs = File.Create(exportFileName);
                // The handle is closed first; deleting a file that is still open would fail.
                fs.Close();
                // File.Create truncates an existing file, so when the user agreed to overwrite,
                // the old file is already gone at this point, before any export runs.
                File.Delete(exportFileName);
            }
            catch (UnauthorizedAccessException ex)
            {
                logger.Error("btnOK_Click", ex);
                Components.MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_NoAccessExportPath"), MessageBoxIcon.Error);

                // The result is still Cancel here, so a modal form closes after this return and
                // the path must be chosen again in a new dialog.
                return;
            }
            catch (Exception ex)
            {
                logger.Error("btnOK_Click", ex);
                // The message gets the path as checked, including any ".msx" added above.
                string mbText = string.Format(Utils.GetApplicationResourceString("message_InvalidExportPath"), exportFileName);
                Components.MessageBoxExManager.ShowMessage(this, mbText, MessageBoxIcon.Error);

                return;
            }

            // Reached only when every check passed; the values are written just before the result
            // turns OK.
            exportInfo.ExportFileName = exportFileName;
            exportInfo.ExportAudioData = chkExportAudioData.Checked;
            exportInfo.ExportAttachments = chkExportAttachments.Checked;
            exportInfo.ExportAndEmail = chkExportAndEmail.Checked;
            // GetMeetingSize reads the two option checkboxes, so the estimate matches the options
            // stored just above.
            exportInfo.MeetingSize = this.GetMeetingSize();
            base.DialogResult = DialogResult.OK;
        }

        private void chkExportAudioData_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void chkExportAttachments_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Proposes a file name built from the meeting subject and shows the meeting details.
        /// </summary>
        private void MeetingExport_Load(object sender, System.EventArgs e)
        {
            #region *** Initialize File Save Dialog ***

            string fileName = this.meetingEntity.Subject;

            int index = -1;
            // Removes invalid characters one at a time until none are left. A subject made only of
            // such characters gives an empty name.
            while (-1 != (index = fileName.IndexOfAny(CommonDefines.INVALID_FILENAME_CHAR)))
            {
                // Each pass removes the first invalid character found and scans again from the
                // start.
                fileName = fileName.Remove(index, 1);
            }

            this.saveDialog.Filter = Utils.GetApplicationResourceString("filter_ImportExportFileFilter");
            this.saveDialog.FilterIndex = 1;
            // The Personal special folder is the user's documents folder.
            this.saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The cleaned subject has no extension; AddExtension with DefaultExt appends ".msx"
            // when the user types a name without one.
            this.saveDialog.FileName = fileName;
            this.saveDialog.AddExtension = true;
            this.saveDialog.DefaultExt = "msx";
            this.saveDialog.ValidateNames = true;
            // Disabled because btnOK_Click asks about overwriting itself, including for names
            // typed by hand.
            this.saveDialog.OverwritePrompt = false;
            this.saveDialog.Title = Utils.GetApplicationResourceString("title_ExportFileSave");

            #endregion

            #region *** Initialize UI controls ***

            string notApplicableResString = Utils.GetApplicationResourceString("NotApplicableString");

            txtMeetingSubject.Text = meetingEntity.Subject;
            txtMeetingOrganizer.Text = meetingEntity.Organiser;
            // A meeting conducted in the application shows its actual times; otherwise the
            // scheduled times are shown.
            DateTime meetingStart = meetingEntity.IsConductedInMS ? meetingEntity.StartDateTime : meetingEntity.ScheduledStartDateTime;
            DateTime meetingEnd = meetingEntity.IsConductedInMS ? meetingEntity.EndDateTime : meetingEntity.ScheduledEndDateTime;
            // "D" gives the long date and "t" the short time, both in the current culture.
            txtMeetingDate.Text = meetingStart.Date.ToString("D");
            txtMeetingTime.Text = string.Format("{0} - {1}", meetingStart.ToString("t"), meetingEnd.ToString("t"));

            //If Location is empty then show NA
            if (String.Empty != meetingEntity.Location)
            {
                txtMeetingLocation.Text = meetingEntity.Location;
            }
            else
            {
                txtMeetingLocation.Text = notApplicableResString;
            }
            // The default target is the Personal folder, using the cleaned subject plus ".msx".
            txtFileName.Text = string.Format(@"{0}\{1}{2}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName, ".msx");

            // Keeping the selection visible and selecting the whole path lets typing replace the
            // proposed name at once.
            txtFileName.HideSelection = false;
            txtFileName.SelectAll();

            #endregion

            // Must run after meetingEntity is set, because it reads the meeting folder and its
            // attachment counts.
            UpdateControlState();
        }

        #endregion

        #region *** Support Methods ***

        /// <summary>
        /// Enables each option only when there is data for it. Any option that cannot be used is
        /// unchecked, so it never reaches ExportInfo as true.
        /// </summary>
        private void UpdateControlState()
        {
            // The file name is appended straight to this folder string, so the folder path must
            // end with a separator for the audio path to point inside it.
            string meetingFilePath = FileManager.GetFolder(MeetingComponent.Meetings, meetingEntity.MeetingId);
            // For a meeting id of 42 this is the folder path followed by "42.wma".
            string audioWMAFilePath = meetingFilePath + meetingEntity.MeetingId.ToString() + ".wma";

            if (Directory.Exists(meetingFilePath))
            {
                //Check whether any attachment file exists
                bool attachmentFound = false;
                // Meeting files count as present if the meeting itself or any of its action items
                // has attachments.
                foreach (ActionEntities ae in meetingEntity.ActionItems)
                {
                    if (ae.TotalAttachments != 0)
                    {
                        attachmentFound = true;
                        // One action item with attachments is enough, so the scan stops at the
                        // first one.
                        break;
                    }
                }

                if (meetingEntity.TotalAttachments == 0
                    && !attachmentFound)
                {
                    this.chkExportAttachments.Enabled = false;
                    this.chkExportAttachments.Checked = false;
                }
                else
                {
                    // Only enabled here; the Checked state is left as it was, which the designer
                    // sets to checked.
                    this.chkExportAttachments.Enabled = true;
                }

                // Audio can be offered only when the meeting's .wma file exists in the meeting
                // folder.
                if (File.Exists(audioWMAFilePath))
                {
                    this.chkExportAudioData.Enabled = true;
                }
                else
                {
                    this.chkExportAudioData.Checked = false;
                    this.chkExportAudioData.Enabled = false;
                }
            }
            else
            {
                // With no meeting folder, neither option has any data, so both are cleared and
                // disabled.
                this.chkExportAttachments.Checked = false;
                this.chkExportAttachments.Enabled = false;

                this.chkExportAudioData.Checked = false;
                this.chkExportAudioData.Enabled = false;
            }
        }

        /// <summary>
        /// Estimates the export size from the files on disk, honouring the audio and attachment
        /// options.
        /// </summary>
        private float GetMeetingSize()
        {
            // Starts at 1, so the result is never zero, even when the folder is missing or empty.
            float size = 1;

            try
            {
                //Initialize audio file path
                string meetingFilePath = FileManager.GetFolder(MeetingComponent.Meetings, meetingEntity.MeetingId);
                // Built the same way as in UpdateControlState, so the audio file excluded here is
                // the one whose presence enabled the audio option.
                string audioFilePath = meetingFilePath + meetingEntity.MeetingId.ToString() + ".wma";

                if (Directory.Exists(meetingFilePath))
                {
                    //Calculate meeting files size
                    DirectoryInfo dri_Meeting = new DirectoryInfo(meetingFilePath);
                    // GetFiles lists only the files directly in the meeting folder; subfolders are
                    // handled below.
                    FileInfo[] fileInfoList = dri_Meeting.GetFiles();
                    foreach (FileInfo fileInfo in fileInfoList)
                    {
                        //skip the audio file unless audio is exported
                        if(fileInfo.FullName.Replace('\\', '/')==audioFilePath.Replace('\\', '/') && !chkExportAudioData.Checked)
                        {
                            // Slashes are normalised on both sides so mixed separators compare
                            // equal; the comparison stays case-sensitive.
                            continue;
                        }
                        // Files directly in the meeting folder add their length in bytes.
                        size += fileInfo.Length;
                    }

                    //Calculate sub folder files size

                    if (chkExportAttachments.Checked)
                    {
                        // Each subfolder is totalled through GetFolderSize.
                        DirectoryInfo[] actionList = dri_Meeting.GetDirectories();
                        foreach (DirectoryInfo actionInfo in actionList)
                        {
                            // Only subfolders one level down are counted, and only when meeting
                            // files are exported.
                            size += GetFolderSize(actionInfo);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // On failure, the partial total gathered so far is returned.
                logger.Error("GetMeetingSize", ex);
            }

            // For example, files of 1000 and 2500 bytes plus a skipped audio file give 1 + 1000 +
            // 2500 = 3501.
            return size;
        }
        //calculate action files size
        private float GetFolderSize(DirectoryInfo drInfo)
        {
            float size = 0;
            // Only files directly in this folder are summed; deeper subfolders are not visited.
            FileInfo[] fileInfoList = drInfo.GetFiles();
            foreach (FileInfo fileInfo in fileInfoList)
            {
                // Bytes, as for the files directly in the meeting folder.
                size += fileInfo.Length;
            }

            // Any error here, such as a folder removed meanwhile, propagates to the catch in
            // GetMeetingSize, which keeps the partial total.
            return size;
        }

        #endregion
    }
}
