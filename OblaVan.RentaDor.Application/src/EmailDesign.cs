/*
 * A settings panel where the user picks a logo image, an optional link for it and which kinds of
 * emails carry it. Each choice is exposed as a property that reads or writes the matching control.
 * On load, the licensing trial flag picks the mode. In trial mode the editing controls are
 * disabled and a purchase link is shown. Otherwise the trial notice is hidden and the logo
 * checkbox is wired to ChangeControlsState, which keeps the dependent controls' enabled and
 * checked states in step with it, while the link checkbox separately governs the link text box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Email desgin
    /// </summary>
    public partial class EmailDesign : UserControl
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailDesign()
	    {
            InitializeComponent();
        }

        #endregion
        
        #region Overriden methods
        /// <summary>
        /// Triggered when the panel control needs to load all the controls
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            
            // In trial mode the stored values stay visible but cannot be edited; only the red
            // notice, the cart image and the buy link remain usable.
            if (LicensingInfo.IsTrial )
            {
                this.chkAddLogo.Enabled = false;
                this.txtLogoFile.Enabled = false;
                this.txtAddLink.Enabled = false;
                this.btnBrowse.Enabled = false;
                this.chkAddLink.Enabled = false;
                this.chkSummaryEmail.Enabled = false;
                this.chkAIEmail.Enabled = false;
                this.chkDashboardEmail.Enabled = false;
                this.lblInfo1.Enabled = false;

                this.lblTrialInfo1.Enabled = true;
                this.lblTrialInfo2.Enabled = true;
                this.picShoppingCart.Enabled = true;
                this.lnkBuyToday.Enabled = true;

                // The store address comes from the ApplicationDefaults section of configuration; a
                // null or empty value falls back to the built-in address.
                string shopUrl = ServiceManager.ConfigService.GetValue("ApplicationDefaults", "ShopUrl");
                shopUrl = ((shopUrl == null) || (shopUrl == string.Empty)) ? "www.store.example" : shopUrl;
                

                // The link spans the whole label text (start 0, length 10 for "Buy Today!") and
                // carries the address as its LinkData, which lnkBuyToday_LinkClicked reads back.
                this.lnkBuyToday.Links.Add(0, this.lnkBuyToday.Text.Length, shopUrl);
            }
            else
            {
                this.panelEx.Enabled = true;

                // Outside trial mode the purchase prompt is hidden rather than merely disabled.
                this.lblTrialInfo1.Visible = false;
                this.lblTrialInfo2.Visible = false;
                this.picShoppingCart.Visible = false;
                this.lnkBuyToday.Visible = false;
                
                // The logo handler is attached only in licensed mode, so in trial mode nothing
                // reacts to that checkbox.
                this.chkAddLogo.CheckedChanged += new EventHandler(chkAddLogo_CheckedChanged);
            }

            base.OnLoad(e);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets whether Add Logo chk is checked
        /// </summary>
        public bool IsAddLogoChecked
        {
            get
            {
                return this.chkAddLogo.Checked;
            }
            set
            {
                this.chkAddLogo.Checked = value;
                // Called directly as well as through the handler, because the handler is not
                // attached before OnLoad and CheckedChanged does not fire when the value is
                // unchanged; it also resets the four dependent checkboxes to the new value.
                ChangeControlsState();
            }
        }

        /// <summary>
        /// Gets logo location
        /// </summary>
        public string LogoLocation
        {
            get
            {
                // Returns the raw text; a path typed by hand is not checked the way
                // btnBrowse_Click checks a picked file.
                return this.txtLogoFile.Text;
            }
            set
            {
                this.txtLogoFile.Text = value;
            }
        }

        /// <summary>
        /// Gets Add link location
        /// </summary>
        public bool IsAddLinkChecked
        {
            get
            {
                return this.chkAddLink.Checked;
            }
            set
            {
                chkAddLink.Checked = value;
                // The text box is set here as well, since CheckedChanged does not fire when the
                // assigned value equals the current one.
                if (chkAddLink.Checked)
                {
                    this.txtAddLink.Enabled = true;
                }
                else
                {
                    this.txtAddLink.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Gets the link
        /// </summary>
        public string LinkLocation
        {
            get
            {
                return this.txtAddLink.Text;
            }
            set
            {
                this.txtAddLink.Text = value;
            }
        }
        
        /// <summary>
        /// Gets add Summary Email
        /// </summary>
        public bool IsSummaryMailChecked
        {
            get
            {
                return this.chkSummaryEmail.Checked;
            }
            set
            {
                this.chkSummaryEmail.Checked = value;
            }
        }

        /// <summary>
        /// Gets is AI email checked
        /// </summary>
        public bool IsAIMailChecked
        {
            get
            {
                return this.chkAIEmail.Checked;
            }
            set
            {
                this.chkAIEmail.Checked = value;
            }
        }

        /// <summary>
        /// Gets is dashboard email checked
        /// </summary>
        public bool IsDashboardMailChecked
        {
            get
            {
                return this.chkDashboardEmail.Checked;
            }
            set
            {
                this.chkDashboardEmail.Checked = value;
            }
        }


        #endregion

        #region Event Handler
        /// <summary>
        /// Handles the checkedChanged event of chkAddLhyperink checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAddLink_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddLink.Checked)
            {
                this.txtAddLink.Enabled = true;
            }
            else
            {
                this.txtAddLink.Enabled = false;
            }
        }

        /// <summary>
        /// Event handler for the Browse Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only an existing file whose upper-cased extension ends in JPG, JPEG or GIF is copied
            // into LogoLocation; for example photo.Jpeg passes as .JPEG, while logo.png, reachable
            // through the All files filter, shows the invalid-type warning.
            OpenFileDialog openImgDlg = new OpenFileDialog();
            
            openImgDlg.Multiselect = false;
            openImgDlg.RestoreDirectory = true;
            openImgDlg.Filter = "JPEG (*.JPG, *.JPEG)|*.jpg; *.jpeg|GIF (*.GIF)|*.gif | All files (*.*)|*.*";

            if (openImgDlg.ShowDialog(this)== DialogResult.OK)
            {
                FileInfo info = new FileInfo(openImgDlg.FileName);

                if (info != null && info.Exists)
                {
                    string tempExt = info.Extension.ToUpper();

                    if (tempExt.EndsWith("JPG") || tempExt.EndsWith("JPEG") || tempExt.EndsWith("GIF"))
                    {
                        this.LogoLocation = info.FullName;
                    }
                    else
                    {
                        MessageBoxExManager.ShowMessage(this, CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_InvalidLogoType"), MessageBoxIcon.Warning);
                    }
                }
            }

        }

        /// <summary>
        /// Handles chkAddLogo value changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAddLogo_CheckedChanged(object sender, EventArgs e)
        {
            ChangeControlsState();
        }

        #endregion

        #region Private methods
        /// <summary>
        /// This method changes the enabled/disabled state of controls based on the chkAddLogo checkbox checked state.
        /// </summary>
        private void ChangeControlsState()
        {
            // In trial mode nothing changes, so the disabled layout set in OnLoad stays.
            if (!LicensingInfo.IsTrial)
            {
                bool chk = chkAddLogo.Checked;

                // The handler is detached while Checked is reassigned so that the write cannot
                // re-enter this method, then attached again.
                chkAddLogo.CheckedChanged -= new EventHandler(chkAddLogo_CheckedChanged);

                chkAddLogo.Enabled = true;
                chkAddLogo.Checked = chk;
                chkAddLogo.CheckedChanged += new EventHandler(chkAddLogo_CheckedChanged);
                
                txtLogoFile.Enabled = chk;
                txtAddLink.Enabled = chk;
                btnBrowse.Enabled = chk;
                chkAddLink.Enabled = chk;
                chkSummaryEmail.Enabled = chk;
                chkAIEmail.Enabled = chk;
                chkDashboardEmail.Enabled = chk;
                lblInfo1.Enabled = chk;

                // Checking the logo box re-checks every dependent option and unchecking clears
                // them all, so earlier per-email choices are replaced; setting chkAddLink also
                // runs chkAddLink_CheckedChanged.
                chkAddLink.Checked = chk;
                chkSummaryEmail.Checked = chk;
                chkAIEmail.Checked = chk;
                chkDashboardEmail.Checked = chk;
            }
        }

        /// <summary>
        /// Buy link clicked
        /// </summary>
        private void lnkBuyToday_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Marks the clicked link as visited so the label draws it in its visited colour.
                this.lnkBuyToday.Links[this.lnkBuyToday.Links.IndexOf(e.Link)].Visited = true;

                string linkVal = e.Link.LinkData as string;

                if ((linkVal != null) && (linkVal.StartsWith("http://")))
                {
                    Utils.OpenFileInDefaultProgram(linkVal);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }

}
