/*
 * Shows the files of one meeting category in a sortable list view, with a toolbar and a
 * right-click menu for opening a file or sending it by email as an attachment. The host must call
 * InitializeMeetingFilesListView to create the columns before FillListView. FillListView fetches
 * the files for the category, builds the rows and, on its first run only, sorts them by meeting
 * date, newest first. Each row's Tag holds its position in the fetched list, so OpenFile and
 * SendEmail can map the focused row back to its file after any re-sort. SendEmail builds an HTML
 * body from resources, preferences and a registry flag, then passes it to the PIM adapter for
 * display.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using DevComponents.DotNetBar;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;
using Microsoft.Win32;


#endregion

namespace OblaVan.RentaDor.Dashboard.Controls
{
	public class MeetingFileList : System.Windows.Forms.UserControl
	{
		#region Member Veriables

		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingFileList));
		private System.Windows.Forms.ColumnHeader fileName;
		private System.Windows.Forms.ColumnHeader meetingTitle;
		private System.Windows.Forms.ColumnHeader meetingDateTime;
		private System.Windows.Forms.ColumnHeader fileType;
		private System.Windows.Forms.ColumnHeader fileSize;
		private System.Windows.Forms.ColumnHeader project;
		/// <summary>
		/// Category passed to the data layer by FillListView; set once in the constructor.
		/// </summary>
		private MeetingFilesCategory category;
		/// <summary>
		/// Holds the single row icon from the resource stream; it becomes the list view's
		/// SmallImageList in InitializeMeetingFilesListView.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private IconListManager iconListManager;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Files in the order the data layer returned them. Row Tags index into this list, not into
		/// the view's current display order.
		/// </summary>
		private ArrayList meetingFiles;
		/// <summary>
		/// One sort direction shared by all columns. It starts as None, so the first header click
		/// sorts ascending.
		/// </summary>
		private System.Windows.Forms.SortOrder sortOrder;
		/// <summary>
		/// Becomes true after FillListView applies the default date sort, so later refreshes keep
		/// whatever sorter the user picked.
		/// </summary>
		private bool isInitialInvoke;
        /// <summary>
        /// Set in Load so Resize does not resize columns while the control is still being built.
        /// </summary>
        private bool controlLoad;
		public System.Windows.Forms.ListView meetingFileView;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar toolBar;
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        private DevComponents.DotNetBar.ButtonItem btnEmail;
        /// <summary>
        /// Last row index seen in SelectedIndices, used to restore the selection when it is
        /// cleared.
        /// </summary>
        private int currentSelectedIndex;
        private ContextMenu contextMenu;
        private MenuItem menuItemOpen;
        private MenuItem menuItemEmail;
        private DotNetBarManager dotNetBarManager;
        private DockSite barLeftDockSite;
        private DockSite barRightDockSite;
        private DockSite barTopDockSite;
        private DockSite barBottomDockSite;
        private SuperTooltip superTooltip;
        public DevComponents.DotNetBar.PanelEx panelEx;
        #endregion

		#region Constructor

		public MeetingFileList(MeetingFilesCategory category)
		{
			// Stored before InitializeComponent so it is in place for any later FillListView call.
			this.category = category;
			
			InitializeComponent();

			iconListManager = new IconListManager(imageList, imageList);
		}

		#endregion

		#region Destructor
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Do not dispose of iconListManager as we use the system icons
				// We may use the same system icon in other controls.
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Member Functions

		private void SetTooltips()
		{
            // Both tooltips take their text from application resources and use fixed pixel sizes.
            // The email tooltip is wider, at 165 by 25, to fit its longer text.
            superTooltip.SetSuperTooltip(btnOpen, new SuperTooltipInfo("", "",
                Utils.GetApplicationResourceString("MFOpenTooltipText"),
                null, null, eTooltipColor.Lemon,
                false, false,
                new System.Drawing.Size(80, 25)));

            superTooltip.SetSuperTooltip(btnEmail, new SuperTooltipInfo("", "",
                Utils.GetApplicationResourceString("MFEmailTooltipText"),
                null, null, eTooltipColor.Lemon,
                false, false,
                new System.Drawing.Size(165, 25)));
		}

		private void OpenFile()
		{
			// Open the File
			if(meetingFiles == null ||
				meetingFileView.FocusedItem == null)
				return;

			// This is the row's position in the current display order. After a sort it can differ
			// from the file's position in meetingFiles.
			int indx = meetingFileView.FocusedItem.Index;

			// The view holds one row per fetched file, so any valid display index is below
			// meetingFiles.Count.
			if(indx == -1 || indx > meetingFiles.Count - 1 )
				return;

			// The Tag is the fetch-order index set in FillListView. For example, if file 3 of the
			// list is displayed first after sorting, row 0 carries Tag 3.
			int tag = (int)meetingFileView.Items[indx].Tag;

			MeetingFiles meetingFile = meetingFiles[tag] as MeetingFiles;

            Common.OpenFile(meetingFile);
		}

		private void SendEmail()
		{
            // Stops before any work when the PIM is not running.
            if (!General.EnsureRunningPIM())
			{
                return;
			}

			MeetingFiles meetingFile = null;

			// Open the File
			if(meetingFileView.FocusedItem == null)
				return;

			int indx = meetingFileView.FocusedItem.Index;
			// A focused row must resolve through its Tag to a file, or nothing is sent.
			if(indx != -1)
			{
				if(meetingFiles != null &&
					indx <= meetingFiles.Count - 1 )
				{

					int tag = (int)meetingFileView.Items[indx].Tag;

					meetingFile = (meetingFiles[tag] as MeetingFiles);
				}

				if(meetingFile == null)
					return;

				try
				{
					PIMManager.PIMManager pimManager = PIMManager.PIMManager.Instance;
					IPIMAdapter adapter = pimManager.GetAdapter();

					// The collection holds a single attachment, the chosen file, referenced by its
					// path and shown under its file name.
					IPIMAttachments pimAttachments = new PIMAttachments();

					// Add the attachment
					IPIMAttachment pimAttachment = new PIMAttachment();
					pimAttachment.FileName = meetingFile.FileName;
					pimAttachment.DisplayName = meetingFile.FileName;
					pimAttachment.PathName = meetingFile.FilePath;
					pimAttachment.Type = AttachmentType.perAttached;
					pimAttachments.Add(pimAttachment);

					// Create and set Email
					IPIMMailItem pimMailItem = adapter.GetMailItemObject();
					// The subject is a resource prefix followed by the file name taken from the
					// path.
					pimMailItem.Subject = Utils.GetApplicationResourceString("AttachmentEmailSubject") +
						Path.GetFileName(meetingFile.FilePath);

					if(pimAttachments!= null)
					{
						pimMailItem.Attachments = pimAttachments;
					}

					// Insert Logo
					string emailBody = string.Empty;

					// The body starts with a body tag and inline styles. Everything after this
					// point is appended, except the logo, which goes in front.
					emailBody = "<body onload=\"javascript:OnLoad()\">";

					// Add StyleSheets for the HTML Body
					emailBody += "<style>" +
						Utils.GetApplicationResourceString("bottom_pane.css") +
						"</style>";

					// Insert Output Logo first
                    if (Convert.ToBoolean(Preferences.GetValue("EmailOutputDashboardChecked", "true")))
                    {

                        string outputLogo;
                        outputLogo = Utils.GetApplicationResourceString("Dashbord_Email_Logo_Html");
                        // The logo resource is a template. {IMAGE_SOURCE} becomes the image
                        // address from preferences, and the ANCHOR_BEGIN and ANCHOR_END markers
                        // become a link or are removed.
                        outputLogo = outputLogo.Replace(
                            "{IMAGE_SOURCE}",
                            Preferences.GetValue("EmailOutputLogo", "http://www.vendor.example/images/go/output/ms_output_logo.jpg"));

                        if (Convert.ToBoolean(Preferences.GetValue("EmailOutputLinkChecked", "true")))
                        {
                            outputLogo = outputLogo.Replace("ANCHOR_BEGIN", "<a href = '" +
                                Preferences.GetValue("EmailOutputLink", "http://www.vendor.example/go/output.aspx") + "'>");
                            outputLogo = outputLogo.Replace("ANCHOR_END", "</a>");
                        }
                        else
                        {
                            // Removing the markers leaves the logo image without a link.
                            outputLogo = outputLogo.Replace("ANCHOR_BEGIN", "");
                            outputLogo = outputLogo.Replace("ANCHOR_END", "");
                        }

                        // Prepended, so the logo HTML comes before the body tag built above.
                        emailBody = outputLogo + emailBody;
                    }

					// Add Footer
					string regValue = string.Empty;
					// The footer flag is read from the current user's registry, read-only. If the
					// key is missing, regValue stays empty and the next line turns it into "true".
					RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\OblaVan\RentaDor", false);
					if (regKey != null)
					{
						// GetValue returns "True" when the key exists but has no EmailFooter
						// value.
						regValue = regKey.GetValue(@"EmailFooter", "True").ToString();
					}

					regValue = (regValue == null || regValue == string.Empty) ? "true" : regValue;
					regValue = regValue.ToUpper();

					// Any text other than true or false counts as true. For example, "no" becomes
					// "NO" and then "TRUE", while "False" becomes "FALSE" and turns the footer
					// off.
					if (regValue != "TRUE" && regValue != "FALSE")
					{
						regValue = "TRUE";
					}

					if (regValue == "TRUE")
					{
                        // Trial licences get a different footer resource. Both footers can contain
                        // the {CURRENT_USER#PIM} placeholder.
                        if (LicensingInfo.IsTrial)
                        {
                            emailBody += Utils.GetApplicationResourceString("DashboardEmailFooter_Trial");
                        }
                        else
                        {
                            emailBody += Utils.GetApplicationResourceString("DashboardEmailFooter");
                        }
                        try
                        {
                            DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                            emailBody = emailBody.Replace("{CURRENT_USER#PIM}", dataManager.GetCurrentUserEmail());
                        }
                        catch (DataManagerException dalException)
                        {
                            logger.Error("SendEmail: GetCurrentUser", dalException);
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                            emailBody = emailBody.Replace("{CURRENT_USER#PIM}", "owner");
                        }
					}

					pimMailItem.Importance = Importance.piImportanceHigh;

					pimMailItem.HTMLBody = emailBody;

					// Display the mail window
					adapter.DisplayNewMailWindow(this, pimMailItem);
				}
				catch(PIMAdapterException pimException)
				{
					logger.Error("Failed to send file: filePath ", pimException);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Warning);
					return;
				}
			}
		}

		#endregion

		#region public Functions

		public void InitializeMeetingFilesListView()
		{
			// Column widths scale with the font size rounded to a whole number. At 8.25 points
			// Convert.ToInt32 gives 8, so the file name column is 25 × 8 = 200 pixels and the size
			// column is 8 × 8 = 64.
			fileName = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("FileNameColumn"),
                                                25 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);
			meetingTitle = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("MeetingTitleColumnOfFileListing"),
                                                20 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);
			meetingDateTime = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("MeetingDateTimeColumnOfFileListing"),
                                                12 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);
			fileType = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("FileTypeColumn"),
                                                18 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);
			fileSize = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("FileSizeColumn"),
                                                8 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);
            project = meetingFileView.Columns.Add(Utils.GetApplicationResourceString("FileProjectColumn"),
                                                15 * Convert.ToInt32(meetingFileView.Font.SizeInPoints), HorizontalAlignment.Left);

			// Rows use image 0 from this list, set in FillListView.
			meetingFileView.SmallImageList = imageList1;
		}

		public void EnableAndDisableButtons()
		{
			// When no list has been fetched yet, the buttons keep their current state.
			if(meetingFiles !=null)
			{
				if(meetingFiles.Count == 0)
				{
					btnOpen.Enabled = false;
					btnEmail.Enabled = false;
				}
				else
				{
					btnOpen.Enabled = true;
					btnEmail.Enabled = true;
				}
			}
		}

		public void FillListView()
		{
			// On a fetch failure the method returns before touching the view, so the old rows and
			// the old meetingFiles remain.
			try
			{
				// Check the lookup and Populate the ListView
				meetingFiles = DataCollection.FetchMeetingFiles(category);

			}
			catch(DataManagerException dalException)
			{
				logger.Error("FillListView", dalException);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                return;
			}
            catch (PIMAdapterException pimException)
			{
				logger.Error("FillListView", pimException);

				MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
				return;

			}

			if(meetingFiles != null)
			{
				// Rows are built into an array and added in one AddRange call after the view is
				// cleared.
				ListViewItem[] items = new ListViewItem[meetingFiles.Count];
				meetingFileView.Items.Clear();

				for(int i = 0; i < meetingFiles.Count; i++)
				{
					MeetingFiles meetingFile = meetingFiles[i] as MeetingFiles;
					string[] strArray;

                    // The project column is left blank when the file has no parent meeting or that
                    // meeting has no project.
                    if ((meetingFile.ParentMeeting != null) && (meetingFile.ParentMeeting.Project != null))
                    {
                        strArray = new string[] {meetingFile.FileName,
						                    meetingFile.MeetingName,
						                    meetingFile.MeetingDateTime.ToShortDateString(),
						                    meetingFile.FileType,
						                    meetingFile.FileSize,
                                            meetingFile.ParentMeeting.Project.ProjectName};
                    }
                    else
                    {
                        strArray = new string[] {meetingFile.FileName,
						                    meetingFile.MeetingName,
						                    meetingFile.MeetingDateTime.ToShortDateString(),
						                    meetingFile.FileType,
						                    meetingFile.FileSize, ""};
                    }

					items[i] = new ListViewItem(strArray);

					// Set Tag to the file index in the order in which received
					ListViewItem item = items[i];
					// The Tag keeps the fetch-order index so selection handlers can find the file
					// after the view is re-sorted.
					item.Tag = i;
					// Set the icon index to system icon index
					item.ImageIndex = 0;

				}
				meetingFileView.Items.AddRange(items);
			}

			// Sort the Column In Descending Order 

			if(!isInitialInvoke)
			{
				// IndexOf returns -1 if InitializeMeetingFilesListView has not created the columns
				// yet, and Columns[-1] would then throw. That is why column setup has to come
				// first.
				int colIndx = meetingFileView.Columns.IndexOf(meetingDateTime);
				// Setting the sorter sorts the rows immediately. It stays in place, so later
				// refreshes are sorted by whatever comparer was set last.
				meetingFileView.ListViewItemSorter = new ListViewDateComparer(meetingFileView.Columns[colIndx].Index,
                                                            System.Windows.Forms.SortOrder.Descending);
				ListViewSortIconManager.PrintSortIcon(meetingFileView, colIndx, System.Windows.Forms.SortOrder.Descending);

				isInitialInvoke = true;
			}

			// Select the first item on list view to show the UI formatted properly.
			if(meetingFiles != null && meetingFiles.Count > 0)
			{
				// Items[0] is the first row in sorted order, not necessarily the first file
				// fetched.
				meetingFileView.Items[0].Selected = true;
				meetingFileView.Items[0].Focused = true;
			}
		}

		#endregion

		#region Event Functions

		private void MeetingFileList_Load(object sender, System.EventArgs e)
		{
			SetTooltips();
			controlLoad = true;
		}

		private void MeetingFileList_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{

		}

		private void MeetingFileList_Resize(object sender, System.EventArgs e)
		{
			if(controlLoad)
			{
				// Always fit the last column to the listview width
				meetingFileView.Columns[meetingFileView.Columns.Count - 1].Width = -2;
			}
		}

		private void MeetingFileList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void meetingFileView_DoubleClick(object sender, System.EventArgs e)
		{
			OpenFile();
		}

		private void meetingFileView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer 
			// object. Setting this property immediately sorts the 
			// ListView using the ListViewItemComparer object.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Because the direction is shared, clicking a different column still flips it. For
			// example, ascending by name followed by a click on size gives descending by size.
			if(sortOrder == System.Windows.Forms.SortOrder.Ascending)
			{
				sortOrder = System.Windows.Forms.SortOrder.Descending;
			}
			else
			{
				sortOrder = System.Windows.Forms.SortOrder.Ascending;
			}

			int loopCount;
			// Every column's sort icon is cleared first so only the clicked column shows one.
			for(loopCount = 0; loopCount < meetingFileView.Columns.Count; loopCount++)
			{
				ListViewSortIconManager.PrintSortIcon(meetingFileView, loopCount, System.Windows.Forms.SortOrder.None);
			}

			int datePos = meetingFileView.Columns.IndexOf(meetingDateTime);
			int sizePos = meetingFileView.Columns.IndexOf(fileSize);

			// Dates and sizes get their own comparers; all other columns compare as strings.
			if(e.Column == datePos )
			{
				meetingFileView.ListViewItemSorter = new ListViewDateComparer(e.Column, sortOrder);
			}
			else if (e.Column == sizePos )
			{
				meetingFileView.ListViewItemSorter = new ListViewNumberComparer(e.Column, sortOrder);
			}
			else
			{
				meetingFileView.ListViewItemSorter = new ListViewStringComparer(e.Column, sortOrder);
			}

			ListViewSortIconManager.PrintSortIcon(meetingFileView, e.Column, sortOrder);

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void menuItemOpen_Click(object sender, System.EventArgs e)
		{
			OpenFile();
		}

		private void menuItemCollaborate_Click(object sender, System.EventArgs e)
		{
			MessageBoxExManager.ShowMessage(this, "This feature is under construction", MessageBoxIcon.Information);
		}

		private void menuItemEmail_Click(object sender, System.EventArgs e)
		{
			SendEmail();
		}

		private void meetingFileView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Context Menu For MeetingsListView.
			if(meetingFileView.FocusedItem != null)
			{
				int indx = meetingFileView.FocusedItem.Index;
				// The menu opens only on a right-click inside the focused row. A right-click on
				// blank space, outside that row, shows nothing.
				if(indx != -1 && e.Button == MouseButtons.Right)
				{
					// Point where the mouse is clicked.
					System.Drawing.Rectangle mouseRect = new System.Drawing.Rectangle(new System.Drawing.Point(e.X, e.Y), new System.Drawing.Size(0, 0));

					if(meetingFileView.FocusedItem.Bounds.Contains(mouseRect) == true)
					{
						contextMenu.Show(meetingFileView, new System.Drawing.Point(e.X, e.Y));
					}
				}
			}
		}

		private void meetingFileView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Functionality FormAttachmentsOld OnSelectedIndexChanged() Event.
			ListView.SelectedIndexCollection collection = meetingFileView.SelectedIndices;
			// MultiSelect is off, so only the first selected index matters.
			if(collection.Count != 0)
			{
				currentSelectedIndex = collection[0];
			}
			else
			{
				// When a click clears the selection, the last selected row is re-selected if it
				// still has focus. This keeps a row selected for the Open and Email actions.
				if (currentSelectedIndex < meetingFileView.Items.Count &&
					meetingFileView.Items[currentSelectedIndex] != null)
					if(meetingFileView.Items[currentSelectedIndex].Focused)
					{
						meetingFileView.Items[currentSelectedIndex].Selected = true;
						meetingFileView.Items[currentSelectedIndex].Focused = true;
					}
			}
			// Focus returns to the list after every selection change.
			meetingFileView.Focus();
		}


		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			OpenFile();
		}

		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			SendEmail();
		}
		#endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeetingFileList));
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.meetingFileView = new System.Windows.Forms.ListView();
            this.contextMenu = new ContextMenu();
            this.menuItemOpen = new MenuItem();
            this.menuItemEmail = new MenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dotNetBarManager = new DotNetBarManager(this.components);
            this.barBottomDockSite = new DockSite();
            this.barLeftDockSite = new DockSite();
            this.barRightDockSite = new DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.toolBar = new DevComponents.DotNetBar.Bar();
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.btnEmail = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DockSite();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.Color.Empty;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx.Location = new System.Drawing.Point(0, 26);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(584, 24);
            this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.Style.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.StyleMouseDown.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.StyleMouseDown.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.StyleMouseDown.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.StyleMouseDown.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.StyleMouseOver.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.StyleMouseOver.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.StyleMouseOver.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.StyleMouseOver.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.TabIndex = 3;
            this.panelEx.Text = "Meeting Files";
            // 
            // meetingFileView
            // 
            this.meetingFileView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.meetingFileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meetingFileView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.meetingFileView.ForeColor = System.Drawing.Color.Black;
            this.meetingFileView.FullRowSelect = true;
            this.meetingFileView.GridLines = true;
            this.meetingFileView.HideSelection = false;
            this.meetingFileView.Location = new System.Drawing.Point(0, 50);
            this.meetingFileView.MultiSelect = false;
            this.meetingFileView.Name = "meetingFileView";
            this.meetingFileView.Size = new System.Drawing.Size(584, 214);
            this.meetingFileView.TabIndex = 4;
            this.meetingFileView.UseCompatibleStateImageBehavior = false;
            this.meetingFileView.View = System.Windows.Forms.View.Details;
            this.meetingFileView.DoubleClick += new System.EventHandler(this.meetingFileView_DoubleClick);
            this.meetingFileView.SelectedIndexChanged += new System.EventHandler(this.meetingFileView_SelectedIndexChanged);
            this.meetingFileView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.meetingFileView_MouseUp);
            this.meetingFileView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.meetingFileView_ColumnClick);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOpen,
            this.menuItemEmail});
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Index = 0;
            this.menuItemOpen.Text = "Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemEmail
            // 
            this.menuItemEmail.Index = 1;
            this.menuItemEmail.Text = "Email";
            this.menuItemEmail.Click += new System.EventHandler(this.menuItemEmail_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(20, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager.DefinitionName = "";
            this.dotNetBarManager.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager.ParentForm = null;
            this.dotNetBarManager.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite1;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager.TopDockSite = this.barTopDockSite;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 264);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(584, 0);
            this.barBottomDockSite.TabIndex = 8;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 26);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 238);
            this.barLeftDockSite.TabIndex = 5;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(584, 26);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 238);
            this.barRightDockSite.TabIndex = 6;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 264);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(584, 0);
            this.dockSite4.TabIndex = 12;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 26);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 238);
            this.dockSite1.TabIndex = 9;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(584, 26);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 238);
            this.dockSite2.TabIndex = 10;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.toolBar);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(584, 26);
            this.dockSite3.TabIndex = 11;
            this.dockSite3.TabStop = false;
            // 
            // toolBar
            // 
            this.toolBar.AccessibleDescription = "ToolBar (toolBar)";
            this.toolBar.AccessibleName = "ToolBar";
            this.toolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.toolBar.CanCustomize = false;
            this.toolBar.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.toolBar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Standard;
            this.toolBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpen,
            this.btnEmail});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(584, 25);
            this.toolBar.Stretch = true;
            this.toolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.toolBar.TabIndex = 0;
            this.toolBar.TabStop = false;
            this.toolBar.Text = "ToolBar";
            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOpen.GlobalName = "Open";
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEmail.GlobalName = "Email";
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 50);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(584, 0);
            this.barTopDockSite.TabIndex = 7;
            this.barTopDockSite.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // MeetingFileList
            // 
            this.Controls.Add(this.meetingFileView);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.panelEx);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Name = "MeetingFileList";
            this.Size = new System.Drawing.Size(584, 264);
            this.Layout += new LayoutEventHandler(MeetingFileList_Layout);
            this.Load += new EventHandler(MeetingFileList_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(MeetingFileList_MouseMove);
            this.Resize += new System.EventHandler(MeetingFileList_Resize);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
