/*
 * Shows a dialog that offers the available program updates and lets the user either start the
 * update or skip it. The caller first passes an update agent to DisplayUpdates. DisplayUpdates
 * stores the agent and returns how many updates exist for the fixed product code, or 0 when the
 * agent is not connected. The Update button later uses that stored agent to run the update, so
 * DisplayUpdates must be called before the dialog's buttons are used. Both buttons write the
 * startup-check preference back and close the dialog through DialogResult: OK for Update and
 * Cancel for Skip.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using FenteTec;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Application
{
    public partial class AvailableUpdates : System.Windows.Forms.Form
    {
        #region Member Variables
        /// <summary>
        /// A static logger object that is used throughout the class
        /// </summary>
        static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(RentaDor));

        /// <summary>
        /// RentaDor product id for the c# web update
        /// </summary>
        const string ProductCode = "{927BB82D-33BC-4F5C-AC78-598C5025CB91}";

        /// <summary>
        /// Holds the list of available updates for the program.
        /// </summary>
        private FenteTec.Updates msUpdates;

        private System.Windows.Forms.Label lblAvailableUpdates;

        /// <summary>
        /// Object for web service updates
        /// </summary>
        private FenteTec.IAgentEx2 webAgent;

        private bool isDownLoadBegun;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chbAutomaticUpdateCheck;
        private DevComponents.DotNetBar.ButtonX btnSkip;
        private DevComponents.DotNetBar.ButtonX btnUpdate;
        private System.Windows.Forms.Label label1;
        #endregion

        #region Constructor Methods
        public AvailableUpdates()
        {
            InitializeComponent();

            // The stored preference is parsed with Convert.ToBoolean, which accepts "true" or
            // "false" in any letter case and throws FormatException for any other text. The
            // checkbox is created with Visible set to false, so the user cannot change it, and the
            // value loaded here is what both buttons write back.
            if(Convert.ToBoolean(Preferences.GetValue("CheckUpdatesDuringStartup", "true")) == true)
                chbAutomaticUpdateCheck.Checked = true;
            else
                chbAutomaticUpdateCheck.Checked = false;
        }
        #endregion
        
        #region Override methods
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed (e);
        }        
        #endregion
        #region Windows designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvailableUpdates));
            this.lblAvailableUpdates = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chbAutomaticUpdateCheck = new System.Windows.Forms.CheckBox();
            this.btnUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnSkip = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAvailableUpdates
            // 
            this.lblAvailableUpdates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableUpdates.Location = new System.Drawing.Point(10, 11);
            this.lblAvailableUpdates.Name = "lblAvailableUpdates";
            this.lblAvailableUpdates.Size = new System.Drawing.Size(360, 16);
            this.lblAvailableUpdates.TabIndex = 7;
            this.lblAvailableUpdates.Text = "Updates are available for immediate download.";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chbAutomaticUpdateCheck
            // 
            this.chbAutomaticUpdateCheck.Location = new System.Drawing.Point(9, 72);
            this.chbAutomaticUpdateCheck.Name = "chbAutomaticUpdateCheck";
            this.chbAutomaticUpdateCheck.Size = new System.Drawing.Size(143, 24);
            this.chbAutomaticUpdateCheck.TabIndex = 8;
            this.chbAutomaticUpdateCheck.Text = "Check for updates when RentaDor starts";
            this.chbAutomaticUpdateCheck.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdate.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(217, 76);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 21);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "&Update...";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSkip.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnSkip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.Location = new System.Drawing.Point(300, 76);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(75, 21);
            this.btnSkip.TabIndex = 10;
            this.btnSkip.Text = "&Skip";
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 31);
            this.label1.TabIndex = 11;
            this.label1.Text = "Please click Update to exit RentaDor and launch the automated update wizard.";
            // 
            // AvailableUpdates
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(386, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.chbAutomaticUpdateCheck);
            this.Controls.Add(this.lblAvailableUpdates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AvailableUpdates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RentaDor Updates Available";
            this.ResumeLayout(false);

        }
        #endregion
        #region Public methods
        /// <summary>
        /// When the agent reports no connection, this returns 0 without enumerating, and msUpdates
        /// keeps its previous value. webAgent is assigned before the connection check, so a later
        /// Update click uses this agent even if it was not connected.
        /// </summary>
        public int DisplayUpdates( FenteTec.IAgentEx2 agent)
        {

            webAgent = agent;

            if (!agent.IsConnected()) 
            {
                logger.Debug("Update service was not able to connect to update site. RentaDor will check for program updates next time it starts");
                return 0;
            }

            msUpdates = agent.EnumUpdates(ProductCode);
            return msUpdates.Count;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Writes the lowercase strings "true" or "false", which the constructor parses back with
        /// Convert.ToBoolean.
        /// </summary>
        private void WriteToPreferenceCheckUpdatesAtStartup()
        {
            if(chbAutomaticUpdateCheck.Checked)
                Preferences.SetValue("CheckUpdatesDuringStartup", "true");
            else
                Preferences.SetValue("CheckUpdatesDuringStartup", "false");
        }
        #endregion
        #region Event Handler methods
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            WriteToPreferenceCheckUpdatesAtStartup();
            webAgent.AppUpdate(ProductCode, RunType.Run);
            // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            WriteToPreferenceCheckUpdatesAtStartup();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void itemUpdate_OnUpdateComplete(int nReturnCode)
        { 
            this.DialogResult = DialogResult.OK;
        }

        private void itemUpdate_OnDownloadBegin()
        { 
            lblAvailableUpdates.Text="Downloading RentaDor Updates"; 
            isDownLoadBegun = true; 
        }

        /// <summary>
        /// Any nonzero result code closes the dialog with Cancel, while a zero code leaves it open.
        /// </summary>
        private void itemUpdate_OnDownloadComplete(int nResultCode)
        {
            if (nResultCode != 0) 
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void itemUpdate_OnUpdateBegin()
        { 
            lblAvailableUpdates.Text="Installing RentaDor Updates"; 
        }
    }
}
