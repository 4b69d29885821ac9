/*
 * Dialog that shows prepared HTML of a summary mail in an embedded browser control. On load it
 * navigates the browser to about:blank and, once that document is complete, writes the stored HTML
 * into it, so the content never comes from a URL. Every later navigation is cancelled, and links
 * to http, https or mailto are handed to the system's default handler instead.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// Dialog used for showing Meeting summary mail.
	/// </summary>
	public class SummaryMailPreview : Form
	{
		private OblaVan.RentaDor.Components.CustomWebBrowser axWebBrowser;
		private DevComponents.DotNetBar.ButtonX btnClose;
		static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(SummaryMailPreview));


		#region Definitions

		private Container components = null;

		private string previewHtml = string.Empty;

		/// <summary>
		/// Passed by reference for the optional arguments of the COM Navigate call.
		/// </summary>
		private object missing = System.Reflection.Missing.Value;

		#endregion Definitions

		

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="previewHtml">Html of the summary mail to be shown</param>
		public SummaryMailPreview(string previewHtml)
		{
			InitializeComponent();

			this.Text = Utils.GetApplicationResourceString("label_SummaryMailPreviewTitle");
			this.previewHtml = previewHtml;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.SetBrowserHtml(this.previewHtml);
		}
		#region Common


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion

		#region WinformDesigner

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (SummaryMailPreview));
			this.axWebBrowser = new OblaVan.RentaDor.Components.CustomWebBrowser();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize) (this.axWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.axWebBrowser.Enabled = true;
			this.axWebBrowser.Location = new Point(8, 8);
			this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State) (resources.GetObject("axWebBrowser.OcxState")));
			this.axWebBrowser.Size = new Size(624, 432);
			this.axWebBrowser.TabIndex = 1;
			this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
            // 
            // btnClose
            // 

            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(560, 448);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 21);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// SummaryMailPreview
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 477);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.axWebBrowser);
			this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(648, 501);
			this.Name = "SummaryMailPreview";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Summary Mail Preview";
			((System.ComponentModel.ISupportInitialize) (this.axWebBrowser)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Drop target registration is turned off so a file dragged onto the preview cannot replace
		/// it; the handler is attached before Navigate so the completion of about:blank is not
		/// missed.
		/// </summary>
		private void SetBrowserHtml(string previewHtml)
		{
			this.axWebBrowser.RegisterAsDropTarget = false;
			this.previewHtml = previewHtml;
			this.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
			this.axWebBrowser.Navigate("about:blank", ref this.missing, ref this.missing, ref this.missing, ref this.missing);
		}

		/// <summary>
		/// Leaves the handler attached and waits for the next completion while the document is not
		/// yet an HTML document; otherwise it detaches first so the write happens once, then clears
		/// the blank page and writes the HTML.
		/// </summary>
		private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			mshtml.IHTMLDocument2 htmlDocument2 = this.axWebBrowser.Document as mshtml.IHTMLDocument2;
			if (htmlDocument2 == null)
			{
				return;
			}
			this.axWebBrowser.DocumentComplete -= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
			htmlDocument2.clear();
			htmlDocument2.writeln(this.previewHtml); 
			htmlDocument2.close();
		}
		#endregion
		#region WinformDesignerEventHandler

		/// <summary>
		/// about:blank passes, which the preview itself needs; anything else, including links
		/// clicked in the mail, is cancelled, and only absolute http, https or mailto addresses are
		/// started with the shell.
		/// </summary>
		private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			string url = e.uRL.ToString();
			if (!url.ToUpper().StartsWith("ABOUT:BLANK"))
			{
				Uri uri;
				if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
					(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
				{
					System.Diagnostics.Process.Start(uri.AbsoluteUri);
				}
				e.cancel = true;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region Properties

		public string PreviewHtml
		{
			get
			{
				return this.previewHtml;
			}
			set
			{
				this.previewHtml = value;
			}
		}

		#endregion
	}

}
