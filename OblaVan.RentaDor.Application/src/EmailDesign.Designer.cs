using System;
using System.Windows.Forms;
using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Application
{
    partial class EmailDesign
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.lblTrialInfo2 = new System.Windows.Forms.Label();
            this.lnkBuyToday = new System.Windows.Forms.LinkLabel();
            this.lblTrialInfo1 = new System.Windows.Forms.Label();
            this.picShoppingCart = new System.Windows.Forms.PictureBox();
            this.chkAddLogo = new System.Windows.Forms.CheckBox();
            this.txtAddLink = new System.Windows.Forms.TextBox();
            this.chkDashboardEmail = new System.Windows.Forms.CheckBox();
            this.chkAIEmail = new System.Windows.Forms.CheckBox();
            this.chkSummaryEmail = new System.Windows.Forms.CheckBox();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.chkAddLink = new System.Windows.Forms.CheckBox();
            this.txtLogoFile = new System.Windows.Forms.TextBox();
            this.labelSummaryEmail = new System.Windows.Forms.Label();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShoppingCart)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.Controls.Add(this.lblTrialInfo2);
            this.panelEx.Controls.Add(this.lnkBuyToday);
            this.panelEx.Controls.Add(this.lblTrialInfo1);
            this.panelEx.Controls.Add(this.picShoppingCart);
            this.panelEx.Controls.Add(this.chkAddLogo);
            this.panelEx.Controls.Add(this.txtAddLink);
            this.panelEx.Controls.Add(this.chkDashboardEmail);
            this.panelEx.Controls.Add(this.chkAIEmail);
            this.panelEx.Controls.Add(this.chkSummaryEmail);
            this.panelEx.Controls.Add(this.lblInfo1);
            this.panelEx.Controls.Add(this.chkAddLink);
            this.panelEx.Controls.Add(this.txtLogoFile);
            this.panelEx.Controls.Add(this.labelSummaryEmail);
            this.panelEx.Controls.Add(this.btnBrowse);
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(0, 0);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(370, 300);
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 1;
            // 
            // lblTrialInfo2
            // 
            this.lblTrialInfo2.AutoSize = true;
            this.lblTrialInfo2.ForeColor = System.Drawing.Color.Red;
            this.lblTrialInfo2.Location = new System.Drawing.Point(22, 234);
            this.lblTrialInfo2.Name = "lblTrialInfo2";
            this.lblTrialInfo2.Size = new System.Drawing.Size(284, 13);
            this.lblTrialInfo2.TabIndex = 11;
            this.lblTrialInfo2.Text = "to unlock the ability to place your linked logo into all emails.";
            // 
            // lnkBuyToday
            // 
            this.lnkBuyToday.AutoSize = true;
            this.lnkBuyToday.Location = new System.Drawing.Point(22, 251);
            this.lnkBuyToday.Name = "lnkBuyToday";
            this.lnkBuyToday.Size = new System.Drawing.Size(61, 13);
            this.lnkBuyToday.TabIndex = 12;
            this.lnkBuyToday.TabStop = true;
            this.lnkBuyToday.Text = "Buy Today!";
            this.lnkBuyToday.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBuyToday_LinkClicked);
            // 
            // lblTrialInfo1
            // 
            this.lblTrialInfo1.AutoSize = true;
            this.lblTrialInfo1.ForeColor = System.Drawing.Color.Red;
            this.lblTrialInfo1.Location = new System.Drawing.Point(22, 221);
            this.lblTrialInfo1.Name = "lblTrialInfo1";
            this.lblTrialInfo1.Size = new System.Drawing.Size(319, 13);
            this.lblTrialInfo1.TabIndex = 10;
            this.lblTrialInfo1.Text = "Add your brand to RentaDor emails!  Purchase RentaDor";
            // 
            // picShoppingCart
            // 
            this.picShoppingCart.Image = global::AppResource.Shopping_Cart;
            this.picShoppingCart.Location = new System.Drawing.Point(3, 222);
            this.picShoppingCart.Name = "picShoppingCart";
            this.picShoppingCart.Size = new System.Drawing.Size(16, 16);
            this.picShoppingCart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShoppingCart.TabIndex = 13;
            this.picShoppingCart.TabStop = false;
            // 
            // chkAddLogo
            // 
            this.chkAddLogo.AutoSize = true;
            this.chkAddLogo.Checked = true;
            this.chkAddLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddLogo.Location = new System.Drawing.Point(3, 36);
            this.chkAddLogo.Name = "chkAddLogo";
            this.chkAddLogo.Size = new System.Drawing.Size(227, 17);
            this.chkAddLogo.TabIndex = 1;
            this.chkAddLogo.Text = "Add your logo to the RentaDor emai&ls:";
            this.chkAddLogo.UseVisualStyleBackColor = true;
            // 
            // txtAddLink
            // 
            this.txtAddLink.Enabled = false;
            this.txtAddLink.Location = new System.Drawing.Point(22, 105);
            this.txtAddLink.Name = "txtAddLink";
            this.txtAddLink.Size = new System.Drawing.Size(339, 20);
            this.txtAddLink.TabIndex = 5;
            // 
            // chkDashboardEmail
            // 
            this.chkDashboardEmail.AutoSize = true;
            this.chkDashboardEmail.Checked = true;
            this.chkDashboardEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDashboardEmail.Location = new System.Drawing.Point(22, 191);
            this.chkDashboardEmail.Name = "chkDashboardEmail";
            this.chkDashboardEmail.Size = new System.Drawing.Size(122, 17);
            this.chkDashboardEmail.TabIndex = 9;
            this.chkDashboardEmail.Text = "All &dashboard emails";
            this.chkDashboardEmail.UseVisualStyleBackColor = true;
            // 
            // chkAIEmail
            // 
            this.chkAIEmail.AutoSize = true;
            this.chkAIEmail.Checked = true;
            this.chkAIEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAIEmail.Location = new System.Drawing.Point(22, 173);
            this.chkAIEmail.Name = "chkAIEmail";
            this.chkAIEmail.Size = new System.Drawing.Size(110, 17);
            this.chkAIEmail.TabIndex = 8;
            this.chkAIEmail.Text = "&Action item emails";
            this.chkAIEmail.UseVisualStyleBackColor = true;
            // 
            // chkSummaryEmail
            // 
            this.chkSummaryEmail.AutoSize = true;
            this.chkSummaryEmail.Checked = true;
            this.chkSummaryEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSummaryEmail.Location = new System.Drawing.Point(22, 154);
            this.chkSummaryEmail.Name = "chkSummaryEmail";
            this.chkSummaryEmail.Size = new System.Drawing.Size(259, 17);
            this.chkSummaryEmail.TabIndex = 7;
            this.chkSummaryEmail.Text = "Meeting &summary emails (Meeting Details section)";
            this.chkSummaryEmail.UseVisualStyleBackColor = true;
            // 
            // lblInfo1
            // 
            this.lblInfo1.AutoSize = true;
            this.lblInfo1.Location = new System.Drawing.Point(21, 135);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(229, 13);
            this.lblInfo1.TabIndex = 6;
            this.lblInfo1.Text = "Add logo to the following RentaDor emails:";
            // 
            // chkAddLink
            // 
            this.chkAddLink.AutoSize = true;
            this.chkAddLink.Checked = true;
            this.chkAddLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddLink.Location = new System.Drawing.Point(22, 85);
            this.chkAddLink.Name = "chkAddLink";
            this.chkAddLink.Size = new System.Drawing.Size(134, 17);
            this.chkAddLink.TabIndex = 4;
            this.chkAddLink.Text = "Add a link to your lo&go:";
            this.chkAddLink.UseVisualStyleBackColor = true;
            this.chkAddLink.CheckedChanged += new System.EventHandler(this.chkAddLink_CheckedChanged);
            // 
            // txtLogoFile
            // 
            this.txtLogoFile.Location = new System.Drawing.Point(22, 57);
            this.txtLogoFile.Name = "txtLogoFile";
            this.txtLogoFile.Size = new System.Drawing.Size(266, 20);
            this.txtLogoFile.TabIndex = 2;
            // 
            // labelSummaryEmail
            // 
            this.labelSummaryEmail.BackColor = System.Drawing.Color.DarkGray;
            this.labelSummaryEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSummaryEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSummaryEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSummaryEmail.ForeColor = System.Drawing.Color.White;
            this.labelSummaryEmail.Location = new System.Drawing.Point(0, 0);
            this.labelSummaryEmail.Name = "labelSummaryEmail";
            this.labelSummaryEmail.Size = new System.Drawing.Size(370, 24);
            this.labelSummaryEmail.TabIndex = 0;
            this.labelSummaryEmail.Text = "Email Design";
            this.labelSummaryEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.Location = new System.Drawing.Point(294, 57);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(66, 20);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // EmailDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.panelEx);
            this.Name = "EmailDesign";
            this.Size = new System.Drawing.Size(370, 300);
            this.panelEx.ResumeLayout(false);
            this.panelEx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShoppingCart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx;
        private System.Windows.Forms.CheckBox chkAIEmail;
        private System.Windows.Forms.CheckBox chkSummaryEmail;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.CheckBox chkAddLink;
        private System.Windows.Forms.TextBox txtLogoFile;
        private System.Windows.Forms.Label labelSummaryEmail;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.TextBox txtAddLink;
        private System.Windows.Forms.CheckBox chkDashboardEmail;
        private System.Windows.Forms.CheckBox chkAddLogo;
        private PictureBox picShoppingCart;
        private LinkLabel lnkBuyToday;
        private Label lblTrialInfo1;
        private Label lblTrialInfo2;
    }
}
