/*
 * Builds and runs a modal-style preferences dialog: a navigation pane on the left selects one of
 * seven view controls stacked in the right panel. At construction it creates every view, docks all
 * of them into the right panel, and fills each from stored Preferences values with hard-coded
 * defaults. OK and Apply copy the view states back into Preferences. When the action-item or
 * previous-meetings ranges change, they also push the new limits into the data layer and refill
 * its caches. OK and Cancel both close the form and then raise PreferenceDialogClosed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Runtime;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Globalization;
using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using DevComponents.DotNetBar;
using OblaVan.RentaDor.Dashboard;
using Pabo.MozBar;
using OblaVan.RentaDor.Components;
using JSCL = ICSharpCode.SharpZipLib;

namespace OblaVan.RentaDor.Application
{
	public class CustomPreferences : Form
	{
		private MozItem mozItemGeneral;
		private MozItem mozItemDashboard;
		private MozItem mozItemMyRentaDor;
		private MozItem mozItemAudio;
		private MozItem mozItemSummaryEmail;

		private MozPane mozPaneNavigation;
		private Panel rightPanel;

		private GeneralView generalView;
		private DashboardView dashboardView;
		private MyRentaDorView myRentaDorView;
		private AudioView audioView;
		private SummaryEmailView summaryEmailView;
		private EmailDesign emailDesign;
		private MeetingConsole meetingConsole;

		private ButtonX btnOk;
		private ButtonX btnApply;
		private ButtonX btnCancel;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Parameterless callback type for PreferenceDialogClosed; listeners get no indication of
		/// whether OK or Cancel was pressed.
		/// </summary>
		public delegate void PreferenceDialogClosedHandler();

		/// <summary>
		/// Raised only from the OK and Cancel handlers, after Close(); Apply and the window's close
		/// box do not raise it.
		/// </summary>
		public event PreferenceDialogClosedHandler PreferenceDialogClosed;
		private MozItem mozItemEmailOutput;
		private MozItem mozItemMeetingConsole;
		/// <summary>
		/// Holds the type-name string of the view last chosen through LoadCorrespondingView. It
		/// starts as an empty string rather than null, so the null check in AreLogoAndLinkTextValid
		/// passes even before any navigation.
		/// </summary>
		private string currentView = string.Empty;

		public CustomPreferences()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The wait cursor stays on while views are built and loaded; CustomPreferences_Load
			// puts the default cursor back.
			Cursor.Current = Cursors.WaitCursor;

			//
			// Use the same icon as the main form
			//
			this.Icon = RentaDor.GetApplicationInstance().Icon;

			// The views must exist before the next steps: LoadAllViewsToRightPanel adds them to
			// the panel and LoadControlStates writes into their properties, so moving this call
			// later would cause a NullReferenceException.
			InstantiateAllViews();
			LoadNavigationImages();

			LoadAllViewsToRightPanel();

			// Runs last, so every view is already docked when its properties are set from stored
			// preferences.
			LoadControlStates();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mozPaneNavigation = new Pabo.MozBar.MozPane();
			this.mozItemGeneral = new Pabo.MozBar.MozItem();
			this.mozItemDashboard = new Pabo.MozBar.MozItem();
			this.mozItemMyRentaDor = new Pabo.MozBar.MozItem();
			this.mozItemAudio = new Pabo.MozBar.MozItem();
			this.mozItemSummaryEmail = new Pabo.MozBar.MozItem();
			this.mozItemEmailOutput = new Pabo.MozBar.MozItem();
			this.mozItemMeetingConsole = new Pabo.MozBar.MozItem();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.btnApply = new DevComponents.DotNetBar.ButtonX();
			this.btnOk = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.mozPaneNavigation)).BeginInit();
			this.mozPaneNavigation.SuspendLayout();
			this.SuspendLayout();
			// 
			// mozPaneNavigation
			// 
			this.mozPaneNavigation.ImageList = null;
			this.mozPaneNavigation.ItemColors.Border = System.Drawing.Color.Transparent;
			this.mozPaneNavigation.ItemColors.FocusBackground = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.mozPaneNavigation.ItemColors.FocusBorder = System.Drawing.Color.Empty;
			this.mozPaneNavigation.Items.AddRange(new Pabo.MozBar.MozItem[] {
            this.mozItemGeneral,
            this.mozItemMyRentaDor,
            this.mozItemDashboard,
            this.mozItemMeetingConsole,
            this.mozItemSummaryEmail,
            this.mozItemEmailOutput,
            this.mozItemAudio});
			this.mozPaneNavigation.Location = new System.Drawing.Point(8, 8);
			this.mozPaneNavigation.Name = "mozPaneNavigation";
			this.mozPaneNavigation.Size = new System.Drawing.Size(184, 328);
			this.mozPaneNavigation.TabIndex = 0;
			this.mozPaneNavigation.TabStop = false;
			this.mozPaneNavigation.ItemSelected += new Pabo.MozBar.MozItemEventHandler(this.mozPaneNavigation_ItemSelected);
			// 
			// mozItemGeneral
			// 
			this.mozItemGeneral.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemGeneral.Images.Focus = -1;
			this.mozItemGeneral.Images.FocusImage = null;
			this.mozItemGeneral.Images.Normal = -1;
			this.mozItemGeneral.Images.NormalImage = null;
			this.mozItemGeneral.Images.Selected = -1;
			this.mozItemGeneral.Images.SelectedImage = null;
			this.mozItemGeneral.Location = new System.Drawing.Point(2, 2);
			this.mozItemGeneral.Name = "mozItemGeneral";
			this.mozItemGeneral.Size = new System.Drawing.Size(180, 40);
			this.mozItemGeneral.TabIndex = 0;
			this.mozItemGeneral.Text = "General";
			this.mozItemGeneral.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemGeneral.Click += new System.EventHandler(this.mozItemGeneral_Click);
			// 
			// mozItemDashboard
			// 
			this.mozItemDashboard.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemDashboard.Images.Focus = -1;
			this.mozItemDashboard.Images.FocusImage = null;
			this.mozItemDashboard.Images.Normal = -1;
			this.mozItemDashboard.Images.NormalImage = null;
			this.mozItemDashboard.Images.Selected = -1;
			this.mozItemDashboard.Images.SelectedImage = null;
			this.mozItemDashboard.Location = new System.Drawing.Point(2, 86);
			this.mozItemDashboard.Name = "mozItemDashboard";
			this.mozItemDashboard.Size = new System.Drawing.Size(180, 40);
			this.mozItemDashboard.TabIndex = 1;
			this.mozItemDashboard.Text = "Dashboard";
			this.mozItemDashboard.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemDashboard.Click += new System.EventHandler(this.mozItemDashboard_Click);
			// 
			// mozItemMyRentaDor
			// 
			this.mozItemMyRentaDor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemMyRentaDor.Images.Focus = -1;
			this.mozItemMyRentaDor.Images.FocusImage = null;
			this.mozItemMyRentaDor.Images.Normal = -1;
			this.mozItemMyRentaDor.Images.NormalImage = null;
			this.mozItemMyRentaDor.Images.Selected = -1;
			this.mozItemMyRentaDor.Images.SelectedImage = null;
			this.mozItemMyRentaDor.Location = new System.Drawing.Point(2, 44);
			this.mozItemMyRentaDor.Name = "mozItemMyRentaDor";
			this.mozItemMyRentaDor.Size = new System.Drawing.Size(180, 40);
			this.mozItemMyRentaDor.TabIndex = 2;
			this.mozItemMyRentaDor.Text = "RentaDor Today";
			this.mozItemMyRentaDor.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemMyRentaDor.Click += new System.EventHandler(this.mozItemMyRentaDor_Click);
			// 
			// mozItemAudio
			// 
			this.mozItemAudio.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemAudio.Images.Focus = -1;
			this.mozItemAudio.Images.FocusImage = null;
			this.mozItemAudio.Images.Normal = -1;
			this.mozItemAudio.Images.NormalImage = null;
			this.mozItemAudio.Images.Selected = -1;
			this.mozItemAudio.Images.SelectedImage = null;
			this.mozItemAudio.Location = new System.Drawing.Point(2, 254);
			this.mozItemAudio.Name = "mozItemAudio";
			this.mozItemAudio.Size = new System.Drawing.Size(180, 40);
			this.mozItemAudio.TabIndex = 3;
			this.mozItemAudio.Text = "Audio";
			this.mozItemAudio.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemAudio.Click += new System.EventHandler(this.mozItemAudio_Click);
			// 
			// mozItemSummaryEmail
			// 
			this.mozItemSummaryEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemSummaryEmail.Images.Focus = -1;
			this.mozItemSummaryEmail.Images.FocusImage = null;
			this.mozItemSummaryEmail.Images.Normal = -1;
			this.mozItemSummaryEmail.Images.NormalImage = null;
			this.mozItemSummaryEmail.Images.Selected = -1;
			this.mozItemSummaryEmail.Images.SelectedImage = null;
			this.mozItemSummaryEmail.Location = new System.Drawing.Point(2, 170);
			this.mozItemSummaryEmail.Name = "mozItemSummaryEmail";
			this.mozItemSummaryEmail.Size = new System.Drawing.Size(180, 40);
			this.mozItemSummaryEmail.TabIndex = 4;
			this.mozItemSummaryEmail.Text = "Meeting Summary";
			this.mozItemSummaryEmail.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemSummaryEmail.Click += new System.EventHandler(this.mozItemSummaryEmail_Click);
			// 
			// mozItemEmailOutput
			// 
			this.mozItemEmailOutput.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.mozItemEmailOutput.Images.Focus = -1;
			this.mozItemEmailOutput.Images.FocusImage = null;
			this.mozItemEmailOutput.Images.Normal = -1;
			this.mozItemEmailOutput.Images.NormalImage = null;
			this.mozItemEmailOutput.Images.Selected = -1;
			this.mozItemEmailOutput.Images.SelectedImage = null;
			this.mozItemEmailOutput.Location = new System.Drawing.Point(2, 212);
			this.mozItemEmailOutput.Name = "mozItemEmailOutput";
			this.mozItemEmailOutput.Size = new System.Drawing.Size(180, 40);
			this.mozItemEmailOutput.TabIndex = 5;
			this.mozItemEmailOutput.Text = "Email Design";
			this.mozItemEmailOutput.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemEmailOutput.Click += new System.EventHandler(this.mozItemEmailOutput_Click);
			// 
			// mozItemMeetingConsole
			// 
			this.mozItemMeetingConsole.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mozItemMeetingConsole.Images.Focus = -1;
			this.mozItemMeetingConsole.Images.FocusImage = null;
			this.mozItemMeetingConsole.Images.Normal = -1;
			this.mozItemMeetingConsole.Images.NormalImage = null;
			this.mozItemMeetingConsole.Images.Selected = -1;
			this.mozItemMeetingConsole.Images.SelectedImage = null;
			this.mozItemMeetingConsole.Location = new System.Drawing.Point(2, 128);
			this.mozItemMeetingConsole.Name = "mozItemMeetingConsole";
			this.mozItemMeetingConsole.Size = new System.Drawing.Size(180, 40);
			this.mozItemMeetingConsole.TabIndex = 6;
			this.mozItemMeetingConsole.Text = "Meeting Console";
			this.mozItemMeetingConsole.TextAlign = Pabo.MozBar.MozTextAlign.Right;
			this.mozItemMeetingConsole.Click += new System.EventHandler(this.mozItemMeetingConsole_Click);
			// 
			// rightPanel
			// 
			this.rightPanel.BackColor = System.Drawing.Color.Transparent;
			this.rightPanel.Location = new System.Drawing.Point(200, 8);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(370, 300);
			this.rightPanel.TabIndex = 1;
			// 
			// btnApply
			// 
			this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnApply.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApply.Location = new System.Drawing.Point(412, 316);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 21);
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnOk
			// 
			this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOk.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOk.Location = new System.Drawing.Point(328, 316);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 21);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorScheme.DockSiteBackColorGradientAngle = 0;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(496, 316);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 21);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CustomPreferences
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.ClientSize = new System.Drawing.Size(578, 352);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.mozPaneNavigation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomPreferences";
			this.ShowInTaskbar = false;
			this.Text = "RentaDor - Preferences";
			this.Load += new System.EventHandler(this.CustomPreferences_Load);
			((System.ComponentModel.ISupportInitialize)(this.mozPaneNavigation)).EndInit();
			this.mozPaneNavigation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region METHODS

        #region Form Initialization Methods

        /// <summary>
        /// Each item gets a Clone of its resource image, so every item owns a separate Image
        /// instance. If a resource lookup returned null, the Clone call would throw.
        /// </summary>
        private void LoadNavigationImages()
        {
			Image imgGeneral = Utils.GetApplicationResourceImage("pref_general.png");
			Image imgDashboard = Utils.GetApplicationResourceImage("pref_dashboard.png");
			Image imgMyMs = Utils.GetApplicationResourceImage("pref_myrentador.png");
			Image imgAudio = Utils.GetApplicationResourceImage("pref_audio.png");
			Image imgSummaryEmail = Utils.GetApplicationResourceImage("pref_summary_email.png");
			Image imgEmailOutput = Utils.GetApplicationResourceImage("pref_email_output.png");
			Image imgMC = Utils.GetApplicationResourceImage("pref_meeting_console.png");

			mozItemGeneral.Images.NormalImage = imgGeneral.Clone() as Image;
			mozItemDashboard.Images.NormalImage = imgDashboard.Clone() as Image;
			mozItemMyRentaDor.Images.NormalImage = imgMyMs.Clone() as Image;
			mozItemAudio.Images.NormalImage = imgAudio.Clone() as Image;
			mozItemSummaryEmail.Images.NormalImage = imgSummaryEmail.Clone() as Image;
			mozItemEmailOutput.Images.NormalImage = imgEmailOutput.Clone() as Image;
			mozItemMeetingConsole.Images.NormalImage = imgMC.Clone() as Image;
		}

        /// <summary>
        /// Creates one instance of every view; the click handlers later identify views by the
        /// type-name string of these exact instances.
        /// </summary>
        private void InstantiateAllViews()
        {
			generalView = new GeneralView();
			dashboardView = new DashboardView();
			myRentaDorView = new MyRentaDorView();
			audioView = new AudioView();
			summaryEmailView = new SummaryEmailView();
			emailDesign = new EmailDesign();
			meetingConsole = new MeetingConsole();
		}

        private void LoadAllViewsToRightPanel()
		{

            // Layout is suspended while seven Fill-docked controls are added, then resumed once at
            // the end.
            rightPanel.SuspendLayout();

            rightPanel.Controls.Add(generalView);
			rightPanel.Controls.Add(dashboardView);
			rightPanel.Controls.Add(myRentaDorView);
			rightPanel.Controls.Add(audioView);
			rightPanel.Controls.Add(summaryEmailView);
			rightPanel.Controls.Add(emailDesign);
			rightPanel.Controls.Add(meetingConsole);

			// Every view is docked to Fill, so all of them overlap and only the front-most one is
			// visible. The general view is found by comparing each control's ToString() with its
			// type name, brought to the front, and its navigation item is selected. This match
			// relies on each view's ToString() producing the same string as GetType().ToString().
			for (int i = 0; i < rightPanel.Controls.Count; ++i)
			{
				rightPanel.Controls[i].Dock = DockStyle.Fill;
				if (rightPanel.Controls[i].ToString() == generalView.GetType().ToString())
				{
					rightPanel.Controls[i].BringToFront();
					mozItemGeneral.SelectItem();
				}

			}

            rightPanel.ResumeLayout();

		}

		/// <summary>
		/// Shows a view by bringing to the front the first panel control whose ToString() equals
		/// objectType. If nothing matches, the visible view stays the same, but currentView is
		/// still updated.
		/// </summary>
		private void LoadCorrespondingView(string objectType)
        {
            currentView = objectType;
			for (int i = 0; i < rightPanel.Controls.Count; ++i)
			{
				if (rightPanel.Controls[i].ToString() == objectType)
				{
					rightPanel.Controls[i].BringToFront();
					break;
				}
			}
		}
		#endregion


		#region Events

		/// <summary>
		/// Each item click passes the type-name string of its own view instance to
		/// LoadCorrespondingView.
		/// </summary>
		private void mozItemGeneral_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(generalView.GetType().ToString());
		}

		private void mozItemDashboard_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(dashboardView.GetType().ToString());
		}

		private void mozItemMyRentaDor_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(myRentaDorView.GetType().ToString());
		}

		private void mozItemAudio_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(audioView.GetType().ToString());
		}

		private void mozItemSummaryEmail_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(summaryEmailView.GetType().ToString());
		}

		private void mozItemEmailOutput_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(emailDesign.GetType().ToString());
		}

		private void mozItemMeetingConsole_Click(object sender, EventArgs e)
		{
			LoadCorrespondingView(meetingConsole.GetType().ToString());
		}

		#endregion


		#region Applying Preferences

		/// <summary>
		/// Returns true on every path, so callers never stop here. Its effect is to clear the logo
		/// or link checkbox when that box is checked but its location is null or empty. This way a
		/// checked box with no target is saved as unchecked.
		/// </summary>
		private bool AreLogoAndLinkTextValid()
		{
			bool returnValue = true;

			if (currentView != null && emailDesign != null)
			{
				if (emailDesign.IsAddLogoChecked)
				{
					if (emailDesign.LogoLocation == string.Empty || emailDesign.LogoLocation == null)
					{
						emailDesign.IsAddLogoChecked = false;
					}
				}

				if (emailDesign.IsAddLinkChecked)
				{
					if (emailDesign.LinkLocation == string.Empty || emailDesign.LinkLocation == null)
					{
						emailDesign.IsAddLinkChecked = false;
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Order matters: the email-design checkboxes are normalised first, then preferences are
		/// saved, and only then does the form close and raise the event.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (!AreLogoAndLinkTextValid())
			{
				return;
			}

			SaveControlStatesInHash();

			this.Close();

			// Fire an event that is listened by the Main form, so that the Main form can reload the PIMItemsList
			// when the dialog is closed
			if (PreferenceDialogClosed != null) PreferenceDialogClosed();

		}

		/// <summary>
		/// Nothing is saved, so edits made since the last Apply are discarded. The button also
		/// carries DialogResult.Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();

			// Fire an event that is listened by the Main form, so that the Main form can reload the PIMItemsList
			// when the dialog is closed
			if (PreferenceDialogClosed != null) PreferenceDialogClosed();

		}

		/// <summary>
		/// Same validation and saving as OK, but the dialog stays open and PreferenceDialogClosed
		/// is not raised.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			if (!AreLogoAndLinkTextValid())
			{
				return;
			}

			SaveControlStatesInHash();
		}

		#endregion 
		#endregion 




		#region Utility Methods

		/// <summary>
		/// Each value is read as a string and converted to the view's property type.
		/// Convert.ToBoolean accepts only "true" or "false" (in any case), and any other stored
		/// text throws a FormatException. The decimal and string defaults apply when a key is
		/// missing.
		/// </summary>
		private void LoadControlStates()
		{

			string controlState = string.Empty;

			controlState = Preferences.GetValue("CheckSpelling", "true");
			generalView.CheckSpellingCheckState = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("AttachPIMTask", "false");
			generalView.AttachPIMTaskCheckState = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("PreviousMeetingsRange", "90");
			dashboardView.PreviousMeetingsLimit = System.Convert.ToDecimal(controlState);

			controlState = Preferences.GetValue("ActionItemsRange", "90");
			dashboardView.ActionItemsLimit = System.Convert.ToDecimal(controlState);

			controlState = Preferences.GetValue("MMSActionItemsRange", "14");
			myRentaDorView.ActionItemsLimit = System.Convert.ToDecimal(controlState);


			// The pod order is one '#'-separated string that is passed as-is to the view.
			controlState = Preferences.GetValue("SummaryEmailPodOrder", "Meeting Details#Agenda#Action Items#Key Points / Decisions#Meeting Notes");
			summaryEmailView.PodOrder = controlState;


			controlState = Preferences.GetValue("EmailOutputLogoChecked", "true");
			emailDesign.IsAddLogoChecked = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("EmailOutputLogo", "http://www.vendor-site.example/images/go/output/ms_output_logo.jpg");
			emailDesign.LogoLocation = controlState;

			controlState = Preferences.GetValue("EmailOutputLinkChecked", "true");
			emailDesign.IsAddLinkChecked = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("EmailOutputLink", "http://www.vendor-site.example/go/output.aspx");
			emailDesign.LinkLocation = controlState;


			controlState = Preferences.GetValue("EmailOutputSummaryChecked", "true");
			emailDesign.IsSummaryMailChecked = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("EmailOutputAIChecked", "true");
			emailDesign.IsAIMailChecked = System.Convert.ToBoolean(controlState);

			controlState = Preferences.GetValue("EmailOutputDashboardChecked", "true");
			emailDesign.IsDashboardMailChecked = System.Convert.ToBoolean(controlState);


			// The stored font is the string form produced by the Font TypeConverter, such as the
			// default "Times New Roman, 12pt". SaveControlStatesInHash writes it back with the
			// same converter.
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));

			meetingConsole.DefaultNotesFont = (Font)converter.ConvertFromString(Preferences.GetValue("MeetingNotesDefaultFont", "Times New Roman, 12pt"));
			string notesColorName = Preferences.GetValue("MeetingNotesDefaultFontColor", "Black");
			Color notesColor = Color.FromName(notesColorName);
			int notesArgb;
			// Colour names written by Color.Name are either known names or hex ARGB text. For
			// example, "Black" is a known colour and is used directly. "ff0000ff" is not a known
			// colour, so it is parsed as hex to 0xFF0000FF, and FromArgb gives an opaque blue.
			// Text that is neither stays as the unknown named colour returned by FromName.
			if (!notesColor.IsKnownColor && int.TryParse(notesColorName, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out notesArgb))
			{
				notesColor = Color.FromArgb(notesArgb);
			}
			meetingConsole.DefaultNotesColor = notesColor;


			// The list of available profiles comes from AudioControl and is assigned before the
			// stored profile name is set on the view.
			string[] capturerProfiles = AudioControl.GetCapturerProfiles();
			audioView.CapturerProfiles = capturerProfiles;

			controlState = Preferences.GetValue("AudioCapturerProfileName", "Windows Media Audio 8 for Dial-up Modem (32 Kbps)");
			audioView.CurrentCapturerProfile = controlState;
		}

		/// <summary>
		/// Shows a progress form for the whole save, which the finally block closes. The two
		/// cache-relevant comparisons must run before the unconditional writes further down. Once
		/// those writes happen, the stored and view values would always match and no cache would
		/// ever be refilled.
		/// </summary>
		private void SaveControlStatesInHash()
		{
			string controlState = string.Empty;

            ProgressFormManager progressFormManager = new ProgressFormManager(Utils.GetApplicationResourceString("message_PreferenceApplyingChanges"));

            progressFormManager.BeginShowingProgress(this);

            // Because cache refreshing occurs for any change in Dash/MyMS Actionitems Count/PreviousMeetings Count
            // and we disallow actions (with exceptions) when cachemanaging is going on
            try
            {

                // cache relevant
                if (Preferences.GetValue("PreviousMeetingsRange", "90") != dashboardView.PreviousMeetingsLimit.ToString())
                {
                    // The value is written first and then read back, converted to a double for the
                    // data layer's limit, and the previous-meetings cache is refilled.
                    Preferences.SetValue("PreviousMeetingsRange", dashboardView.PreviousMeetingsLimit.ToString());
                    DataManager.DataManager.previousMeetingsLimit = Convert.ToDouble(Preferences.GetValue("PreviousMeetingsRange", "90"));
                    DataCollection.NullifyAndRefillPreviousMeetingsCache();
                }

                // A change in either range rewrites both ranges and refills the action-item cache
                // once. The comparison is text-based: a stored "90" against a view value of 90
                // compares equal, so nothing is refreshed.
                if (Preferences.GetValue("ActionItemsRange", "90") != dashboardView.ActionItemsLimit.ToString() || Preferences.GetValue("MMSActionItemsRange", "14") != myRentaDorView.ActionItemsLimit.ToString())
                {
                    Preferences.SetValue("ActionItemsRange", dashboardView.ActionItemsLimit.ToString());
                    DataCollection.actionItemsLimit = Convert.ToInt32(Preferences.GetValue("ActionItemsRange", "90"));
                    // The cut-off is today's midnight minus the range in days; for example, a
                    // range of 90 gives today minus 90 days.
                    DataCollection.limitDate = DateTime.Today.Subtract(new TimeSpan(DataCollection.actionItemsLimit, 0, 0, 0));
                    Preferences.SetValue("MMSActionItemsRange", myRentaDorView.ActionItemsLimit.ToString());
                    DataCollection.myRentaDorActionItemsLimit = Convert.ToInt32(Preferences.GetValue("MMSActionItemsRange", "14"));
                    DataCollection.myRentaDorLimitDate = DateTime.Today.Subtract(new TimeSpan(DataCollection.myRentaDorActionItemsLimit, 0, 0, 0));
                    DataCollection.NullifyAndRefillActionItemsCache();
                }

                // This value is read back by ChangeStatesOfAllDoNotShowMeAgainAlerts at the end of
                // this method, so it must be written before that call.
                Preferences.SetValue("DoNotShowMeAgain", this.generalView.ResetStatus.ToString());
                Preferences.SetValue("CheckSpelling", this.generalView.CheckSpellingCheckState.ToString());
                Preferences.SetValue("AttachPIMTask", this.generalView.AttachPIMTaskCheckState.ToString());
                Preferences.SetValue("PreviousMeetingsRange", this.dashboardView.PreviousMeetingsLimit.ToString());
                Preferences.SetValue("ActionItemsRange", this.dashboardView.ActionItemsLimit.ToString());
                Preferences.SetValue("MMSActionItemsRange", this.myRentaDorView.ActionItemsLimit.ToString());
                Preferences.SetValue("SummaryEmailPodOrder", summaryEmailView.PodOrder);

                Preferences.SetValue("AudioCapturerProfileName", audioView.CurrentCapturerProfile);

                Preferences.SetValue("EmailOutputLogoChecked", emailDesign.IsAddLogoChecked.ToString());
                Preferences.SetValue("EmailOutputLogo", emailDesign.LogoLocation);

                Preferences.SetValue("EmailOutputLinkChecked", emailDesign.IsAddLinkChecked.ToString());
                Preferences.SetValue("EmailOutputLink", emailDesign.LinkLocation);

                Preferences.SetValue("EmailOutputSummaryChecked", emailDesign.IsSummaryMailChecked.ToString());
                Preferences.SetValue("EmailOutputAIChecked", emailDesign.IsAIMailChecked.ToString());
                Preferences.SetValue("EmailOutputDashboardChecked", emailDesign.IsDashboardMailChecked.ToString());

                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));

                string stringFont = converter.ConvertToString(meetingConsole.DefaultNotesFont);

                Preferences.SetValue("MeetingNotesDefaultFont", stringFont);
                // Color.Name gives a known name or hex ARGB text, which LoadControlStates can turn
                // back into a colour.
                Preferences.SetValue("MeetingNotesDefaultFontColor", meetingConsole.DefaultNotesColor.Name);

                ChangeStatesOfAllDoNotShowMeAgainAlerts();
            }
            catch (DataManagerException de)
            {
                // The progress form is ended before the message box is shown. Setting the manager
                // to null keeps the finally block from ending it a second time. Preferences
                // written before the failure stay saved, and the writes after the failing cache
                // refill are skipped.
                if (progressFormManager != null)
                {
                    progressFormManager.EndShowingProgress();
                    progressFormManager = null;
                }

                logger.Debug("From SaveControlStatesInHash; While refreshing the cache", de);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Exclamation);

                return;
            }
            catch (PIMAdapterException pe)
            {
				if (progressFormManager != null)
				{
					progressFormManager.EndShowingProgress();
					progressFormManager = null;
				}

                logger.Debug("From SaveControlStatesInHash; While refreshing the cache", pe);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Exclamation);

                return;
            }
            finally
            {
                // Runs after a successful save or after either catch. It only acts when neither
                // catch has already ended the progress form.
                if (progressFormManager != null)
                {
                    progressFormManager.EndShowingProgress();
                    progressFormManager = null;
                }
            }
		}


		/// <summary>
		/// When the reset flag is true, it clears the reset flag itself and every listed per-alert
		/// suppression flag. This makes all those alerts show again and keeps the reset from
		/// repeating on the next save. When the flag is false, nothing changes.
		/// </summary>
		private void ChangeStatesOfAllDoNotShowMeAgainAlerts()
		{
			if (Convert.ToBoolean(Preferences.GetValue("DoNotShowMeAgain", "false")))
			{
				Preferences.SetValue("DoNotShowMeAgain", "false");
				Preferences.SetValue("DoNotShowMeAgainPartcipantRemoveAlert", "false");
				Preferences.SetValue("DoNotShowMeAgainActionItemRemoveAlert", "false");
				Preferences.SetValue("DoNotShowMeAgainHelperDialog", "false");
				Preferences.SetValue("DoNotShowMeAgainReviewMeetingAlert", "false");
				Preferences.SetValue("DoNotShowMeAgainSaveAndCloseAlert", "false");
				Preferences.SetValue("DoNotShowMeAgainCongratsAlert", "false");
				Preferences.SetValue("DoNotShowMeAgainAudioRecordConfirmation", "false");
				Preferences.SetValue("DoNotShowMeAgainAudioPlayConfirmation", "false");
				Preferences.SetValue("DoNotShowMeAgainTemplateDeleteConfirmation", "false");
				Preferences.SetValue("DoNotShowMeAgainLaunchEmailApp", "false");
				Preferences.SetValue("DoNotShowMeAgainExportWithAudioConfirmation", "false");
				Preferences.SetValue("DoNotShowMeAgainOutlookUpgradeMessage", "false");
				Preferences.SetValue("DoNotShowMeAgainPartialAudioSave", "false");
				Preferences.SetValue("DoNotShowMeAgainConsoleLegacyLayout", "false");
				Preferences.SetValue("DoNotShowMeAgainFileOpenInNativeAlert", "false");

			}
		}
		#endregion


		/// <summary>
		/// Dispatches by the item's Name, set in InitializeComponent; renaming an item requires
		/// changing its case label, and unmatched names do nothing.
		/// </summary>
		private void mozPaneNavigation_ItemSelected(object sender, MozItemEventArgs e)
		{
			switch (e.MozItem.Name)
			{
				case "mozItemGeneral":
					mozItemGeneral_Click(sender, e);
					break;

				case "mozItemDashboard":
					mozItemDashboard_Click(sender, e);
					break;

				case "mozItemMyRentaDor":
					mozItemMyRentaDor_Click(sender, e);
					break;

				case "mozItemAudio":
					mozItemAudio_Click(sender, e);
					break;

				case "mozItemSummaryEmail":
					mozItemSummaryEmail_Click(sender, e);
					break;

				case "mozItemMeetingConsole":
					mozItemMeetingConsole_Click(sender, e);
					break;

				case "mozItemEmailOutput":
					mozItemEmailOutput_Click(sender, e);
					break;
			}
		}

		# region Licensing

		/// <summary>
		/// Opens or creates the key under the current user hive and stores one of two fixed strings
		/// under "Data", depending on valid. Any exception, including a failure to access the
		/// registry, is logged at debug level and swallowed, so callers get no failure signal.
		/// </summary>
		public static void SetLicensedVersionRegistry(bool valid)
		{
			try
			{
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\OblaVan\\RentaDor");
				if(rk != null)
				{
					if(valid == true)
					{
						rk.SetValue("Data", "430881982");
					}
					else
					{
						rk.SetValue("Data", "430881981");
					}
				}
			}
			catch(Exception e)
			{
				logger.Debug("SetLicensedVersionRegistry", e);
			}
		}
		#endregion

		# region Window messages
		/// <summary>
		/// Ends the wait cursor set in the constructor once the form has loaded.
		/// </summary>
		private void CustomPreferences_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
		#endregion

        #region Private Variables

        /// <summary>
        /// One logger is shared by all instances and is also used by the static registry method,
        /// which is why it must be static.
        /// </summary>
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(CustomPreferences));

        #endregion


    }
}
