/*
 * Shows the licence text from the "text_EULA" application resource in a read-only scrolling box;
 * OK, Enter and Esc all close it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// The licence agreement, shown from the About dialog.
	/// </summary>
	public class EULA : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtAgreement;
		private DevComponents.DotNetBar.ButtonX btnOK;

		public EULA()
		{
			InitializeComponent();
			txtAgreement.Text = Utils.GetApplicationResourceString("text_EULA");
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtAgreement = new System.Windows.Forms.TextBox();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// txtAgreement
			// 
			this.txtAgreement.BackColor = System.Drawing.SystemColors.Window;
			this.txtAgreement.Location = new System.Drawing.Point(12, 12);
			this.txtAgreement.Multiline = true;
			this.txtAgreement.Name = "txtAgreement";
			this.txtAgreement.ReadOnly = true;
			this.txtAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAgreement.Size = new System.Drawing.Size(456, 300);
			this.txtAgreement.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(393, 322);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// EULA
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(480, 357);
			this.Controls.Add(this.txtAgreement);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EULA";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RentaDor - License Agreement";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
