/*
 * Shows and edits a meeting's action items in a WinForms list, with a toolbar, a context menu and
 * hover tooltips. Current-meeting items live in actionItems, and each row's Tag holds the item's
 * index there. Open or just-changed items from past meetings come from pastEntitiesList, and their
 * rows carry the negated ActionId as Tag. GetActionItemFromTag turns any Tag back into an entity.
 * Adding and editing go through ActionItemDetailsForm and AddActionItemForEachOwner, which makes
 * one item per owner and uses the shared AiOwnersDictionary to find each owner's email. Because
 * Tags are list positions, RefreshActionItemsList must run after actionItems changes and before
 * rows are used again.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;


namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// A user control that keeps actionItems itself. Past-meeting data arrives through
    /// UpdatePastMeetingEntities, and changes to it leave through PastMeetingActionItemUpdated.
    /// </summary>
    public class ActionItems : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Separates names in an owner string and addresses in an email string. The two strings are
        /// split in step, so the n-th email belongs to the n-th owner.
        /// </summary>
        private const char EMAIL_DELIMITER = ';';
        /// <summary>
        /// Longest title kept by an in-place label edit; a 300-character label is cut to its first
        /// 255 characters.
        /// </summary>
        private const int MAX_CHARS_PER_LINE = 255;

        /// <summary>
        /// Column positions in the list. They must match the order of the Columns.Add calls in the
        /// constructor and of the values arrays in RefreshActionItemsList.
        /// </summary>
        private const int MEETING_SORT_COLUMN_INDEX = 5;
        private const int ASSIGNED_DATE_COLUMN_INDEX = 4;
        private const int DUE_DATE_COLUMN_INDEX = 2;

        /// <summary>
        /// Written into the hidden column for current and past rows. Compared as strings, "1" sorts
        /// before "2" in ascending order.
        /// </summary>
        private const string CURRENT_MEETING_SORT_ID = "1";
        private const string PAST_MEETING_SORT_ID = "2";

        /// <summary>
        /// Receives the meeting ID of a changed past-meeting item and a one-element list holding
        /// the changed entity.
        /// </summary>
        public delegate void PastMeetingActionItemUpdateHandler(ulong meetingID, ArrayList actionEntitiesList);
        /// <summary>
        /// Raised by EditItem and by the status menu handlers, for past-meeting items only. When
        /// nothing subscribes, the status handlers also skip recording the ActionId.
        /// </summary>
        public event PastMeetingActionItemUpdateHandler PastMeetingActionItemUpdated;

        /// <summary>
        /// The row under the mouse, the cursor's screen position and the one-second timer together
        /// drive the hover tooltip. HideTooltip clears the row, so a late tick shows nothing.
        /// </summary>
        private ListViewItem itemForTooltip = null;
        private Timer timerForTooltip = new System.Windows.Forms.Timer();
        private Point pointToShowTooltip;

        /// <summary>
        /// Handed to every ActionItemDetailsForm this control opens.
        /// </summary>
        private ProjectEntities activeProject = null;

        /// <summary>
        /// True only while RefreshActionItemsList has listed at least one past-meeting row. While
        /// it is false, the assigned-date column is kept at zero width.
        /// </summary>
        private bool pastMeetingActionItemsShown;
        /// <summary>
        /// Holds RecurrenceEntities whose ActionData lists supply the past-meeting rows.
        /// UpdatePastMeetingEntities replaces its contents as a whole.
        /// </summary>
        private ArrayList pastEntitiesList = new ArrayList();
        /// <summary>
        /// ActionIds of past-meeting items whose status was changed here. RefreshActionItemsList
        /// keeps listing these even when they are no longer open.
        /// </summary>
        private ArrayList actionIDsCompleted = new ArrayList();

        private CoreObjects.C3.Services.ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ActionItems));
        private DevComponents.DotNetBar.SuperTooltip toolTipActionItems = new DevComponents.DotNetBar.SuperTooltip();

        /// <summary>
        /// Static, so one list and one name-to-email dictionary are shared by every ActionItems
        /// instance. RemoveDuplicateOwners reads the dictionary to find an owner's email.
        /// </summary>
        private static StringCollection autoCompleteList = new StringCollection();
        private static HybridDictionary aiOwnersDictionary = new HybridDictionary();
        private System.Windows.Forms.Panel pnlAIContainer;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private System.Windows.Forms.ListView lstActionItems;

        /// <summary>
        /// Last sort direction; SortColumn flips it on each call.
        /// </summary>
        private SortOrder currentSortOrder;
        /// <summary>
        /// Current-meeting entities. Each current row's Tag is its index here, so any insert or
        /// removal must be followed by RefreshActionItemsList.
        /// </summary>
        private ArrayList actionItems;
        /// <summary>
        /// Set when an unsaved item is removed. RefreshActionItemsList then selects the first row.
        /// </summary>
        private bool isItemDeleted = false;

        MeetingParticipants meetingParticipants;

        /// <summary>
        /// Confirmation box reused across deletes; ConfirmDelete looks it up or creates it by name.
        /// </summary>
        MessageBoxEx messageBox;
        private System.Windows.Forms.ContextMenu ctxMnuActionItems;
        private System.Windows.Forms.MenuItem mnuItmAddActionItem;
        private System.Windows.Forms.MenuItem mnuItmEditActionItem;
        private System.Windows.Forms.MenuItem mnuItmRemoveActionItem;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar barActionItems;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnEdit;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private System.Windows.Forms.MenuItem mnuItmActionItemStatus;
        private System.Windows.Forms.MenuItem mnuItmAIStatusOpen;
        private System.Windows.Forms.MenuItem mnuItmAIStatusCompleted;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// sets values of DataMemebers
        /// </summary>
        public void SetCurrentProject(ProjectEntities activeProject)
        {
            // Only stores the project. Dialogs opened later receive it; items already listed are
            // not changed.
            this.activeProject = activeProject;
        }

        /// <summary>
        /// Adds the six columns after InitializeComponent, sorts once, and hooks the handlers that
        /// InitializeComponent does not attach.
        /// </summary>
        public ActionItems()
        {
            InitializeComponent();
            actionItems = new ArrayList();
            // Column width scales with the font. Convert.ToInt32 of 8.25 points gives 8, so size
            // is 96 and the four visible columns get 94, 95, 96 and 96 pixels.
            int size = 12 * Convert.ToInt32(lstActionItems.Font.SizeInPoints);
            lstActionItems.Columns.Add(Utils.GetApplicationResourceString("label_AITitle"), size - 2, HorizontalAlignment.Left);
            lstActionItems.Columns.Add(Utils.GetApplicationResourceString("label_AITitleOwner"), size - 1, HorizontalAlignment.Left);
            lstActionItems.Columns.Add(Utils.GetApplicationResourceString("label_AITitleDueDate"), size, HorizontalAlignment.Left);
            lstActionItems.Columns.Add(Utils.GetApplicationResourceString("label_AITitleStatus"), size, HorizontalAlignment.Left);
            // The assigned-date column starts hidden at zero width. RefreshActionItemsList widens
            // it only when past-meeting rows appear.
            lstActionItems.Columns.Add(Utils.GetApplicationResourceString("label_AITitleAssignedDate"), 0, HorizontalAlignment.Left);
            // 5th column is hidden. contains meeting id of current meeting or past meeting to sort (current meeting will be shown on top.)
            lstActionItems.Columns.Add("", 0, HorizontalAlignment.Left);
            lstActionItems.SmallImageList = imageList1;
            lstActionItems.Sorting = SortOrder.Ascending;
            // currentSortOrder still holds its default None, so this first call sets it to
            // Ascending and draws the arrow on the title column.
            SortColumn(0);

            // These two handlers keep the user from resizing the hidden columns.
            lstActionItems.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lstActionItems_ColumnWidthChanging);
            lstActionItems.ColumnWidthChanged+=new ColumnWidthChangedEventHandler(lstActionItems_ColumnWidthChanged);
            ctxMnuActionItems.Popup += new EventHandler(ctxMnuActionItems_Popup);

            timerForTooltip.Tick += new EventHandler(timerForTooltip_Tick);
            // The interval is in milliseconds, so the tooltip appears after the mouse has rested
            // one second on a row.
            timerForTooltip.Interval = 1000;

            // Turned off here; ShowActionItemToolTip computes the position itself and shifts the
            // tooltip left near the screen's right edge.
            toolTipActionItems.CheckTooltipPosition = false;
        }

        /// <summary>
        /// Runs after a width change. It puts the hidden sort column back to zero width, and also
        /// the assigned-date column while no past rows are shown.
        /// </summary>
        private void lstActionItems_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (MEETING_SORT_COLUMN_INDEX == e.ColumnIndex && lstActionItems.Columns[MEETING_SORT_COLUMN_INDEX].Width != 0)
                lstActionItems.Columns[MEETING_SORT_COLUMN_INDEX].Width = 0;

            if (!pastMeetingActionItemsShown && ASSIGNED_DATE_COLUMN_INDEX == e.ColumnIndex &&
                lstActionItems.Columns[ASSIGNED_DATE_COLUMN_INDEX].Width != 0)
                lstActionItems.Columns[ASSIGNED_DATE_COLUMN_INDEX].Width = 0;
        }

        /// <summary>
        /// Cancels a drag on the sort column always, and on the assigned-date column while no
        /// past-meeting rows are listed. Once past rows are shown, that column may be resized.
        /// </summary>
        private void lstActionItems_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (MEETING_SORT_COLUMN_INDEX == e.ColumnIndex)
                e.Cancel = true;

            if (!pastMeetingActionItemsShown && ASSIGNED_DATE_COLUMN_INDEX == e.ColumnIndex)
                e.Cancel = true;
        }

        /// <summary>
        /// The list fills the control below a top toolbar, whose Add, Edit and Remove buttons reuse
        /// the context menu's click handlers. The context menu holds Add, Edit, Remove, a
        /// separator, and a Status submenu with Open and Completed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionItems));
            this.lstActionItems = new System.Windows.Forms.ListView();
            this.ctxMnuActionItems = new System.Windows.Forms.ContextMenu();
            this.mnuItmAddActionItem = new System.Windows.Forms.MenuItem();
            this.mnuItmEditActionItem = new System.Windows.Forms.MenuItem();
            this.mnuItmRemoveActionItem = new System.Windows.Forms.MenuItem();
            this.pnlAIContainer = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barActionItems = new DevComponents.DotNetBar.Bar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnEdit = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.mnuItmActionItemStatus = new System.Windows.Forms.MenuItem();
            this.mnuItmAIStatusOpen = new System.Windows.Forms.MenuItem();
            this.mnuItmAIStatusCompleted = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barActionItems)).BeginInit();
            this.SuspendLayout();
            //
            // lstActionItems
            //
            this.lstActionItems.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(245)), ((System.Byte)(253)));
            this.lstActionItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstActionItems.ContextMenu = this.ctxMnuActionItems;
            this.lstActionItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstActionItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstActionItems.FullRowSelect = true;
            this.lstActionItems.HideSelection = false;
            this.lstActionItems.LabelEdit = true;
            this.lstActionItems.Location = new System.Drawing.Point(0, 26);
            this.lstActionItems.Name = "lstActionItems";
            this.lstActionItems.Size = new System.Drawing.Size(272, 206);
            this.lstActionItems.TabIndex = 0;
            this.lstActionItems.UseCompatibleStateImageBehavior = false;
            this.lstActionItems.View = System.Windows.Forms.View.Details;
            this.lstActionItems.DoubleClick += new System.EventHandler(this.lstActionItems_DoubleClick);
            this.lstActionItems.SelectedIndexChanged += new System.EventHandler(this.lstActionItems_SelectedIndexChanged);
            this.lstActionItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstActionItems_KeyDown);
            this.lstActionItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstActionItems_ColumnClick);
            this.lstActionItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstActionItems_MouseMove);
            this.lstActionItems.MouseLeave += new System.EventHandler(this.lstActionItems_MouseLeave);
            this.lstActionItems.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstActionItems_AfterLabelEdit);
            this.lstActionItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstActionItems_MouseDown);
            //
            // ctxMnuActionItems
            //
            this.ctxMnuActionItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuItmAddActionItem,
            this.mnuItmEditActionItem,
            this.mnuItmRemoveActionItem,
            this.menuItem4,
            this.mnuItmActionItemStatus});
            //
            // mnuItmAddActionItem
            //
            this.mnuItmAddActionItem.Index = 0;
            this.mnuItmAddActionItem.Text = "&Add...";
            this.mnuItmAddActionItem.Click += new System.EventHandler(this.mnuItmAddActionItem_Click);
            //
            // mnuItmEditActionItem
            //
            this.mnuItmEditActionItem.Index = 1;
            this.mnuItmEditActionItem.Text = "&Edit...";
            this.mnuItmEditActionItem.Click += new System.EventHandler(this.mnuItmEditActionItem_Click);
            //
            // mnuItmRemoveActionItem
            //
            this.mnuItmRemoveActionItem.Index = 2;
            this.mnuItmRemoveActionItem.Text = "&Remove";
            this.mnuItmRemoveActionItem.Click += new System.EventHandler(this.mnuItmRemoveActionItem_Click);
            //
            // pnlAIContainer
            //
            this.pnlAIContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAIContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAIContainer.Location = new System.Drawing.Point(0, 26);
            this.pnlAIContainer.Name = "pnlAIContainer";
            this.pnlAIContainer.Size = new System.Drawing.Size(272, 206);
            this.pnlAIContainer.TabIndex = 6;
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
            this.superTooltip.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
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
            this.dotNetBarManager.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.dotNetBarManager.ParentForm = null;
            this.dotNetBarManager.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite1;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager.TopDockSite = this.barTopDockSite;
            //
            // barBottomDockSite
            //
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 232);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(272, 0);
            this.barBottomDockSite.TabIndex = 11;
            this.barBottomDockSite.TabStop = false;
            //
            // barLeftDockSite
            //
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 26);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 206);
            this.barLeftDockSite.TabIndex = 8;
            this.barLeftDockSite.TabStop = false;
            //
            // barRightDockSite
            //
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Location = new System.Drawing.Point(272, 26);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 206);
            this.barRightDockSite.TabIndex = 9;
            this.barRightDockSite.TabStop = false;
            //
            // dockSite4
            //
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 232);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(272, 0);
            this.dockSite4.TabIndex = 15;
            this.dockSite4.TabStop = false;
            //
            // dockSite1
            //
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 26);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 206);
            this.dockSite1.TabIndex = 12;
            this.dockSite1.TabStop = false;
            //
            // dockSite2
            //
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(272, 26);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 206);
            this.dockSite2.TabIndex = 13;
            this.dockSite2.TabStop = false;
            //
            // dockSite3
            //
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.barActionItems);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(272, 26);
            this.dockSite3.TabIndex = 14;
            this.dockSite3.TabStop = false;
            //
            // barActionItems
            //
            this.barActionItems.AccessibleDescription = "ActionItemsToolbar (barActionItems)";
            this.barActionItems.AccessibleName = "ActionItemsToolbar";
            this.barActionItems.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barActionItems.CanCustomize = false;
            this.barActionItems.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barActionItems.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnEdit,
            this.btnDelete});
            this.barActionItems.Location = new System.Drawing.Point(0, 0);
            this.barActionItems.Name = "barActionItems";
            this.barActionItems.Size = new System.Drawing.Size(272, 25);
            this.barActionItems.Stretch = true;
            this.barActionItems.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.barActionItems.TabIndex = 0;
            this.barActionItems.TabStop = false;
            this.barActionItems.Text = "ActionItemsToolbar";
            //
            // btnNew
            //
            this.btnNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNew.CanCustomize = false;
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnNew.GlobalName = "btnNew";
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "Add";
            this.btnNew.MouseHover += new System.EventHandler(this.btnNew_MouseHover);
            this.btnNew.Click += new System.EventHandler(this.mnuItmAddActionItem_Click);
            //
            // btnEdit
            //
            this.btnEdit.BeginGroup = true;
            this.btnEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEdit.CanCustomize = false;
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEdit.GlobalName = "btnEdit";
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.MouseHover += new System.EventHandler(this.btnEdit_MouseHover);
            this.btnEdit.Click += new System.EventHandler(this.mnuItmEditActionItem_Click);
            //
            // btnDelete
            //
            this.btnDelete.BeginGroup = true;
            this.btnDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDelete.CanCustomize = false;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnDelete.GlobalName = "btnDelete";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Remove";
            this.btnDelete.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            this.btnDelete.Click += new System.EventHandler(this.mnuItmRemoveActionItem_Click);
            //
            // barTopDockSite
            //
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 26);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(272, 0);
            this.barTopDockSite.TabIndex = 10;
            this.barTopDockSite.TabStop = false;
            //
            // mnuItmActionItemStatus
            //
            this.mnuItmActionItemStatus.Index = 4;
            this.mnuItmActionItemStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuItmAIStatusOpen,
            this.mnuItmAIStatusCompleted});
            this.mnuItmActionItemStatus.Text = "Status";
            //
            // mnuItmAIStatusOpen
            //
            this.mnuItmAIStatusOpen.Index = 0;
            this.mnuItmAIStatusOpen.Text = "Open";
            this.mnuItmAIStatusOpen.Click += new System.EventHandler(this.mnuItmAIStatusOpen_Click);
            //
            // mnuItmAIStatusCompleted
            //
            this.mnuItmAIStatusCompleted.Index = 1;
            this.mnuItmAIStatusCompleted.Text = "Completed";
            this.mnuItmAIStatusCompleted.Click += new System.EventHandler(this.mnuItmAIStatusCompleted_Click);
            //
            // menuItem4
            //
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            //
            // ActionItems
            //
            this.Controls.Add(this.lstActionItems);
            this.Controls.Add(this.pnlAIContainer);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Name = "ActionItems";
            this.Size = new System.Drawing.Size(272, 232);
            this.Leave += new System.EventHandler(this.ActionItems_Leave);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barActionItems)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Normalizes the owners of an entered item and appends one entity per owner to
        /// actionItems. ownerName is the owner before an edit: that owner's copy keeps the stored
        /// record as WRITABLE, and every other owner's copy is NEW. New items pass an empty
        /// ownerName, so all their copies are NEW.
        /// </summary>
        private void AddActionItemForEachOwner(ActionEntities actionEntities, string ownerName)
        {
            string email;
            // Owner becomes a ';'-terminated list with duplicates dropped, and email becomes the
            // matching ';'-terminated address list. For example, "Bob;Ann;Bob" becomes "Bob;Ann;"
            // with two addresses.
            actionEntities.Owner = RemoveDuplicateOwners(actionEntities.Owner, out email);

            // Because of the trailing delimiter, splitting gives one more element than there are
            // owners, and the last element is empty. Empty entries are skipped below.
            string[] ownersList = actionEntities.Owner.Split(EMAIL_DELIMITER);
            actionEntities.OwnerEmail = email;
            string[] emailsList = actionEntities.OwnerEmail.Split(EMAIL_DELIMITER);

            if (ownersList.Length > 1)
            {
                for (int counter = 0; counter < ownersList.Length; counter++)
                {
                    string owner = ownersList[counter].Trim();

                    if (owner != string.Empty)
                    {
                        ActionEntities newActionEntities = new ActionEntities();
                        newActionEntities.Title = actionEntities.Title;
                        newActionEntities.Owner = owner;

                        // The email is taken from the same position as the owner, which relies on
                        // RemoveDuplicateOwners building both lists in step.
                        string ownerEmail = emailsList[counter];
                        // With no email at that position, the owner text itself is stored as the
                        // address.
                        if (null == ownerEmail || ownerEmail == string.Empty)
                        {
                            newActionEntities.OwnerEmail = owner;
                        }
                        else
                        {
                            newActionEntities.OwnerEmail = ownerEmail;
                        }

                        // Each copy gets a fresh assigned time and update time; the remaining
                        // fields come from the entered item.
                        newActionEntities.AssignedDateTime = DateTime.Now;
                        newActionEntities.Attachments = actionEntities.Attachments;
                        newActionEntities.DueDateTime = actionEntities.DueDateTime;
                        newActionEntities.Notes = actionEntities.Notes;

                        // The comparison is exact after Trim, so "Bob" matches an ownerName of
                        // "Bob" but not "bob".
                        if (ownerName == owner)
                            newActionEntities.DBStatus = enumDBStatus.WRITABLE;
                        else
                            newActionEntities.DBStatus = enumDBStatus.NEW;

                        newActionEntities.LastUpdatedTime = DateTime.Now;
                        // All copies share the entered ActionId and MeetingId.
                        newActionEntities.ActionId = actionEntities.ActionId;
                        newActionEntities.MeetingId = actionEntities.MeetingId;
                        newActionEntities.IsReminderActive = actionEntities.IsReminderActive;
                        newActionEntities.ReminderDateTime = actionEntities.ReminderDateTime;

                        newActionEntities.Status = actionEntities.Status;
                        newActionEntities.CompletedDateTime = actionEntities.CompletedDateTime;
                        // A completed copy records its own meeting as the completing meeting; any
                        // other status sets CompletedMeetingID to zero. EditItem applies the same
                        // rule.
                        if (ActionItemStatus.Completed == newActionEntities.Status)
                            newActionEntities.CompletedMeetingID = (ulong) newActionEntities.MeetingId;
                        else
                            newActionEntities.CompletedMeetingID = 0;

                        actionItems.Add(newActionEntities);
                    }
                }
            }
            else
            {
                // dont remove actionID

                actionItems.Add(actionEntities);
            }
        }

        /// <summary>
        /// Removes repeated owners from a ';'-separated string for display, joins the rest with ";
        /// " and drops the last delimiter. Example: "x;y;x" builds "x; ", then "x; y; " (the second
        /// "x" is already present), and finally returns "x; y".
        /// </summary>
        private string RemoveDuplicateOwnersNFormat(string ownersText)
        {
            string owners = string.Empty;

            string[] ownersArray = ownersText.Split(EMAIL_DELIMITER);

            if (ownersArray.Length >= 1)
                owners = ownersArray[0] + EMAIL_DELIMITER + " ";
            for (int counter = 1; counter < ownersArray.Length; counter++)
            {
                string owner = ownersArray[counter];
                // An owner counts as present when its text occurs anywhere in the string built so
                // far, because IndexOf searches for a substring.
                int search = owners.IndexOf(owner);

                if (search <= -1)
                    owners += (owner + EMAIL_DELIMITER + " ");
            }

            // Cutting at the last ';' also drops the space that was appended with it.
            if (owners.LastIndexOf(EMAIL_DELIMITER.ToString()) >= 0)
            {
                int lastPosition = owners.LastIndexOf(EMAIL_DELIMITER.ToString());
                owners = owners.Substring(0, lastPosition);
            }

            return owners;
        }

        private string RemoveDuplicateOwners(string ownersText, out string ownersEmail)
        {
            string owners = string.Empty;
            string emails = string.Empty;
            string[] ownersArray = ownersText.Split(EMAIL_DELIMITER);

            if (ownersArray.Length >= 1)
            {
                string firstOwner = ownersArray[0];

                // The first entry is always kept. If it is not a valid email, it must be a key in
                // AiOwnersDictionary, because its value is read and converted to a string without
                // a check.
                if (CoreObjects.C3.Utils.Utils.IsValidEmail(firstOwner))
                {
                    owners = firstOwner + EMAIL_DELIMITER;
                    emails = owners;
                }
                else
                {
                    owners = firstOwner + EMAIL_DELIMITER;
                    emails = AiOwnersDictionary[firstOwner].ToString() + EMAIL_DELIMITER;
                }
            }

            for (int counter = 1; counter < ownersArray.Length; counter++)
            {
                string owner = ownersArray[counter].Trim();

                if (owner != string.Empty)
                {
                    string searchKey = owner.Replace(EMAIL_DELIMITER.ToString(), "");
                    int position = -1;

                    // position stays -1, meaning new, when the entry is neither a valid email nor
                    // a dictionary key.
                    if (CoreObjects.C3.Utils.Utils.IsValidEmail(searchKey))
                        position = emails.IndexOf(owner);
                    else if (AiOwnersDictionary.Contains(searchKey))
                        position = emails.IndexOf(AiOwnersDictionary[searchKey].ToString());

                    // A new owner is appended with a delimiter added if it is missing, which keeps
                    // both lists terminated by ';'.
                    if (position <= -1)
                    {
                        if (!owner.EndsWith(EMAIL_DELIMITER.ToString()))
                            owner = owner + EMAIL_DELIMITER;

                        owners += owner;
                        // A new owner's email is read from AiOwnersDictionary, or is the entry
                        // itself when it is an email address not in the dictionary.
                        if (CoreObjects.C3.Utils.Utils.IsValidEmail(searchKey) && !AiOwnersDictionary.Contains(searchKey))
                            emails += searchKey;
                        else
                            emails += AiOwnersDictionary[searchKey].ToString();

                        // Ensures a ';' follows the appended address, so the next IndexOf and the
                        // later split stay aligned.
                        if (!emails.EndsWith(EMAIL_DELIMITER.ToString()))
                            emails = emails + EMAIL_DELIMITER;
                    }
                }
            }

            // Trim removes only whitespace, so the trailing ';' remains.
            owners = owners.Trim();
            ownersEmail = emails;
            return owners;
        }

        /// <summary>
        /// Starts with Edit and Remove disabled when nothing is selected.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            DisableEditAndRemoveButtonsIfNoSelectedItem();
            base.OnLoad(e);
        }

        /// <summary>
        /// Turns a row Tag back into its entity. A Tag of 0 or more indexes actionItems and returns
        /// that stored object, so changes to it change the list. A negative Tag is a negated
        /// ActionId, searched through every past meeting's ActionData; the result is a new
        /// ActionEntities built from the match, and isPastMeetingAI is set. When no past item has
        /// that ID, it logs an error and returns null.
        /// </summary>
        private ActionEntities GetActionItemFromTag(int tag, out bool isPastMeetingAI)
        {
            ActionEntities actionEntity = null;
            isPastMeetingAI = false;

            if (tag >= 0)
            {
                actionEntity = actionItems[tag] as ActionEntities;
            }
            else
            {
                isPastMeetingAI = true;
                bool gotIt = false;
                // Example: a Tag of -42 gives ActionId 42.
                ulong actionID = (ulong) (-tag);
                for (int counter = 0; counter < pastEntitiesList.Count; counter++)
                {
                    RecurrenceEntities recurrenceEntities = pastEntitiesList[counter] as RecurrenceEntities;
                    for (int counter1 = 0; counter1 < recurrenceEntities.ActionData.Count; counter1++)
                    {
                        ActionEntities ae = recurrenceEntities.ActionData[counter1] as ActionEntities;
                        if (actionID == ae.ActionId)
                        {
                            actionEntity = new ActionEntities(ae);
                            gotIt = true;
                            break;
                        }
                    }

                    // Stops at the first match, so if ActionIds repeat, the earliest past meeting
                    // in the list wins.
                    if (gotIt) break;
                }

                if (!gotIt)
                {
                    logger.Error("Could not find the action item in past meeting list");
                    return null;
                }
            }
            return actionEntity;
        }

        /// <summary>
        /// Edits the first selected row in ActionItemDetailsForm. A result with several owners
        /// replaces the item with per-owner copies. A single-owner result is written back field by
        /// field, and for past-meeting rows it is sent out through PastMeetingActionItemUpdated.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void EditItem()
        {
            try
            {
                ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

                if (indices.Count > 0)
                {
                    // Only the first selected row is edited, even when several are selected.
                    int tag = (int) lstActionItems.Items[indices[0]].Tag;

                    bool isPastMeetingAI;
                    ActionEntities actionEntities = GetActionItemFromTag(tag, out isPastMeetingAI);
                    if (actionEntities == null)
                        return;

                    // Past-meeting items open the dialog in its PastMeetingRoom mode.
                    AIDialogInvokeLocation location = AIDialogInvokeLocation.MeetingRoom;
                    if (isPastMeetingAI)
                    {
                        location = AIDialogInvokeLocation.PastMeetingRoom;
                    }

                    ActionItemDetailsForm actionItemsDetailForm = new ActionItemDetailsForm(
                        MeetingParticipantsPod.GetParticipants(), location, activeProject);
                    actionItemsDetailForm.Title = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItems_Title_Edit");
                    actionItemsDetailForm.InitializeFromActionEntities(actionEntities, location);

                    if (actionItemsDetailForm.ShowDialog(this) == DialogResult.OK)
                    {
                        ActionEntities updatedActionEntities = actionItemsDetailForm.EnteredValues;
                        string[] ownersList =
                            updatedActionEntities.Owner.Split(EMAIL_DELIMITER);

                        // With one owner and no change, the dialog result is dropped. Splitting on
                        // ';' yields one element only when the owner text has no delimiter.
                        if (ownersList.Length == 1 && actionEntities.Equals(updatedActionEntities))
                            return;

                        if (ownersList.Length > 1)
                        {
                            // The old owner is passed so that owner's copy keeps the existing
                            // record as WRITABLE.
                            AddActionItemForEachOwner(updatedActionEntities, actionEntities.Owner);

                            // A record that exists in storage (READONLY or WRITABLE) is marked
                            // DELETED and hidden by the refresh. An unsaved current item is
                            // removed outright.
                            if ((enumDBStatus.READONLY == actionEntities.DBStatus) ||
                                (enumDBStatus.WRITABLE == actionEntities.DBStatus))
                                actionEntities.DBStatus = enumDBStatus.DELETED;
                            else if (false == isPastMeetingAI)
                                actionItems.RemoveAt(tag);

                            // Needed after RemoveAt because the index Tags of later rows have
                            // shifted.
                            RefreshActionItemsList();
                        }
                        else
                        {
                            actionEntities.Title = updatedActionEntities.Title;
                            // The owner is reformatted for display with "; " separators and no
                            // trailing delimiter.
                            actionEntities.Owner = RemoveDuplicateOwnersNFormat(updatedActionEntities.Owner);
                            actionEntities.OwnerEmail = updatedActionEntities.OwnerEmail;
                            actionEntities.DueDateTime = updatedActionEntities.DueDateTime;
                            actionEntities.Notes = updatedActionEntities.Notes;
                            actionEntities.Attachments = updatedActionEntities.Attachments;
                            actionEntities.LastUpdatedTime = DateTime.Now;
                            actionEntities.ReminderDateTime = updatedActionEntities.ReminderDateTime;
                            actionEntities.IsReminderActive = updatedActionEntities.IsReminderActive;
                            actionEntities.Status = updatedActionEntities.Status;
                            actionEntities.CompletedDateTime = updatedActionEntities.CompletedDateTime;
                            if (ActionItemStatus.Completed == actionEntities.Status)
                                actionEntities.CompletedMeetingID = (ulong)actionEntities.MeetingId;
                            else
                                actionEntities.CompletedMeetingID = 0;

                            // Marks a stored, unchanged record as changed; NEW and WRITABLE
                            // records keep their status.
                            if (enumDBStatus.READONLY == actionEntities.DBStatus)
                                actionEntities.DBStatus = enumDBStatus.WRITABLE;

                            // Reads the selection again because the modal dialog ran in between.
                            indices = lstActionItems.SelectedIndices;

                            if (indices.Count > 0)
                            {
                                ListViewItem lstViewItem = lstActionItems.Items[indices[0]];

                                // Only past-meeting rows are drawn red or gray, so the color tells
                                // which kind of row this is.
                                if (Color.Red == lstViewItem.ForeColor || Color.Gray == lstViewItem.ForeColor)
                                {
                                    // An open, overdue item stays red. Anything else turns gray,
                                    // and its ActionId is added to actionIDsCompleted so the next
                                    // refresh still lists it.
                                    if (actionEntities.Status == ActionItemStatus.Open &&
                                        actionEntities.DueDateTime < DateTime.Today)
                                    {
                                        lstViewItem.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        actionIDsCompleted.Add(actionEntities.ActionId);
                                        lstViewItem.ForeColor = Color.Gray;
                                    }

                                    // The changed entity is not in actionItems, so this event is
                                    // how the edit leaves this control.
                                    if (null != PastMeetingActionItemUpdated)
                                    {
                                        ArrayList actionEntitiesList = new ArrayList();
                                        actionEntitiesList.Add(actionEntities);

                                        PastMeetingActionItemUpdated(Convert.ToUInt64(actionEntities.MeetingId), actionEntitiesList);
                                    }
                                }
                                else
                                {
                                    // A current row is updated in place, with cells in the same
                                    // order and the same overdue rule as RefreshActionItemsList.
                                    lstViewItem.SubItems[0].Text = actionEntities.Title;
                                    lstViewItem.SubItems[1].Text = actionEntities.Owner.Trim();
                                    lstViewItem.SubItems[2].Text = actionEntities.DueDateTime.ToShortDateString();
                                    string status = GetAIStatusString(actionEntities.Status);

                                    // Overdue means open with a due date before today. An item due
                                    // yesterday shows the overdue text; one due today still shows
                                    // Open.
                                    if (DateTime.Today > actionEntities.DueDateTime &&
                                        actionEntities.Status == ActionItemStatus.Open)
                                    {
                                        status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                                    }

                                    lstViewItem.SubItems[3].Text = status;
                                    lstViewItem.SubItems[4].Text = actionEntities.AssignedDateTime.ToShortDateString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
		logger.Error("EditItem", ex);
            }
        }

        /// <summary>
        /// Removes the selected current-meeting items after confirmation; past-meeting rows in the
        /// selection are left untouched. Stored records are only marked DELETED, while unsaved ones
        /// are taken out of actionItems.
        /// </summary>
        private void DeleteSelectedItems()
        {
            ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

            if (indices.Count >= 1)
            {
                if (ConfirmDelete())
                {
                    ArrayList itemsToBeDeleted = new ArrayList();

                    // Unsaved items are gathered first and removed afterwards by reference, so the
                    // index Tags read in this loop stay valid.
                    for (int counter = (indices.Count - 1);
                        counter >= 0; counter--)
                    {
                        int tag = (int) lstActionItems.Items[indices[counter]].Tag;

                        bool isPastMeetingAI;
                        ActionEntities entities = GetActionItemFromTag(tag, out isPastMeetingAI);
                        if (false == isPastMeetingAI)
                        {
                            if ((enumDBStatus.READONLY == entities.DBStatus) || (enumDBStatus.WRITABLE == entities.DBStatus))
                                entities.DBStatus = enumDBStatus.DELETED;
                            else
                            {
                                itemsToBeDeleted.Add(entities);
                                isItemDeleted = true;
                            }
                        }
                    }

                    foreach (ActionEntities entities in itemsToBeDeleted)
                    {
                        actionItems.Remove(entities);
                    }

                    // Rebuilds the rows, which hides DELETED items and renumbers the Tags.
                    RefreshActionItemsList();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation unless the user has chosen not to be asked again. Only an explicit
        /// "No" cancels; any other result, or a suppressed prompt, returns true.
        /// </summary>
        private bool ConfirmDelete()
        {
            bool deleteItem = true;

            // This will be used to control if the user would like to see delete alert message or not
            bool DoNotShowMeAgainActionItemRemoveAlert = bool.Parse(Preferences.GetValue("DoNotShowMeAgainActionItemRemoveAlert", "false"));

            if (!DoNotShowMeAgainActionItemRemoveAlert)
            {
                // The box is looked up by name, so it is built the first time and reused
                // afterwards.
                messageBox = MessageBoxExManager.GetMessageBox("DoNotShowMeAgainActionItemRemoveAlert");
                if (null == messageBox)
                {
                    messageBox = MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainActionItemRemoveAlert");

                    // Message Box Text
                    messageBox.Caption = Utils.GetApplicationResourceString("label_ApplicationTitle");
                    messageBox.Text = Utils.GetApplicationResourceString("message_ConfirmActionItemDelete");
                    messageBox.SaveResponseText = Utils.GetApplicationResourceString("DontShowAgainCaption");

                    // Message Box Options
                    messageBox.DefaultButton = MessageBoxExButtons.Button2;
                    messageBox.AddButtons(MessageBoxButtons.YesNo);
                    messageBox.AllowSaveResponse = true;
                    messageBox.Icon = MessageBoxIcon.Question;
                    messageBox.UseSavedResponse = false;
                }

                // Fallback result used if no box was obtained. It is not "No", so deletion
                // proceeds.
                string strResult = "Ignore";
                if (null != messageBox)
                {
                    strResult = messageBox.Show(this);

                    // Stores the checkbox state, so ticking it suppresses the prompt for later
                    // deletes.
                    Preferences.SetValue(
                        "DoNotShowMeAgainActionItemRemoveAlert", messageBox.SaveResponse.ToString());

                    if (strResult == "No")
                        deleteItem = false;
                }
            }

            return deleteItem;
        }

        private void lstActionItems_DoubleClick(object sender, EventArgs e)
        {
            EditItem();
        }

        /// <summary>
        /// Delete without modifiers removes the selection. Insert with any modifiers opens an empty
        /// new-item dialog.
        /// </summary>
        private void lstActionItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && e.Modifiers == (Keys.None))
            {
                DeleteSelectedItems();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                ShowActionItemsDetailsForm();
            }
        }

        /// <summary>
        /// Commits an in-place title edit. A null or empty label cancels the edit; the list reports
        /// null when the edit itself is cancelled.
        /// </summary>
        private void lstActionItems_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            String retLabel = e.Label;

            if ((retLabel == null) || (retLabel.Length == 0))
            {
                e.CancelEdit = true;
                return;
            }

            if (retLabel.Length > MAX_CHARS_PER_LINE)
                retLabel = retLabel.Substring(0, MAX_CHARS_PER_LINE);

            // SelectedIndexChanged turns label editing off while a past row is selected. Here the
            // Tag is expected to index actionItems, so the stored entity is changed directly.
            int tag = (int) lstActionItems.Items[e.Item].Tag;
            bool isPastMeetingAI;
            ActionEntities actionEntities = GetActionItemFromTag(tag, out isPastMeetingAI);
            actionEntities.Title = retLabel;

            // A stored record becomes WRITABLE so the title change is recorded; the update time is
            // refreshed in every case.
            if (enumDBStatus.READONLY == actionEntities.DBStatus)
                actionEntities.DBStatus = enumDBStatus.WRITABLE;

            actionEntities.LastUpdatedTime = DateTime.Now;
        }

        private void lstActionItems_SizeChanged(
            object sender, EventArgs e)
        {
            int totalWidth = lstActionItems.Width;
            int width = totalWidth * 65/100;
            int width2 = totalWidth * 35/100;

            lstActionItems.Columns[0].Width = width;
            lstActionItems.Columns[1].Width = width2;
        }

        /// <summary>
        /// Enables Edit for any selection. Remove and label editing are enabled only when no
        /// past-meeting row (negative Tag) is selected.
        /// </summary>
        private void lstActionItems_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            // Returns true after disabling the controls when the selection is empty, and then
            // nothing else runs.
            if (!DisableEditAndRemoveButtonsIfNoSelectedItem())
            {
                btnEdit.Enabled = true;
                mnuItmEditActionItem.Enabled = true;

                ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

                bool isPastMeetingAI = false;
                for (int counter = (indices.Count - 1);
                    counter >= 0; counter--)
                {
                    int tag = (int) lstActionItems.Items[indices[counter]].Tag;

                    if (0 > tag)
                    {
                        isPastMeetingAI = true;
                        break;
                    }
                }

                btnDelete.Enabled = !isPastMeetingAI;
                mnuItmRemoveActionItem.Enabled = !isPastMeetingAI;
                lstActionItems.LabelEdit = !isPastMeetingAI;
            }
        }

        /// <summary>
        /// When nothing is selected, disables Edit and Remove on both the toolbar and the context
        /// menu and returns true. Otherwise it changes nothing and returns false.
        /// </summary>
        private bool DisableEditAndRemoveButtonsIfNoSelectedItem()
        {
            ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;
            if (indices.Count == 0)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                mnuItmEditActionItem.Enabled = false;
                mnuItmRemoveActionItem.Enabled = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the wait cursor while SortColumn re-sorts the rows.
        /// </summary>
        private void lstActionItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SortColumn(e.Column);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the button's tooltip on the first hover only. GetSuperTooltip is non-null
        /// afterwards, so later hovers neither rebuild nor force-show it.
        /// </summary>
        private void btnNew_MouseHover(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem buttonObject = sender as DevComponents.DotNetBar.ButtonItem;
            if (null == buttonObject)
                return;
            if (null == superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent))
            {
                DevComponents.DotNetBar.SuperTooltipInfo toolTip = new DevComponents.DotNetBar.SuperTooltipInfo(string.Empty, string.Empty, string.Empty, null, null, DevComponents.DotNetBar.eTooltipColor.SuperCoolBlue);
                string text = Utils.GetApplicationResourceString("tooltip_NewActionItem");

                toolTip.CustomSize = new Size(90, 25);
                toolTip.BodyText = text;
                superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, toolTip);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Same pattern as btnNew_MouseHover, with the edit text.
        /// </summary>
        private void btnEdit_MouseHover(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem buttonObject = sender as DevComponents.DotNetBar.ButtonItem;
            if (null == buttonObject)
                return;
            if (null == superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent))
            {
                DevComponents.DotNetBar.SuperTooltipInfo toolTip = new DevComponents.DotNetBar.SuperTooltipInfo(string.Empty, string.Empty, string.Empty, null, null, DevComponents.DotNetBar.eTooltipColor.SuperCoolBlue);
                string text = Utils.GetApplicationResourceString("tooltip_EditActionItem");

                toolTip.CustomSize = new Size(90, 25);
                toolTip.BodyText = text;
                superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, toolTip);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Same pattern as btnNew_MouseHover, with the delete text in a wider 110-pixel box.
        /// </summary>
        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem buttonObject = sender as DevComponents.DotNetBar.ButtonItem;
            if (null == buttonObject)
                return;
            if (null == superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent))
            {
                DevComponents.DotNetBar.SuperTooltipInfo toolTip = new DevComponents.DotNetBar.SuperTooltipInfo(string.Empty, string.Empty, string.Empty, null, null, DevComponents.DotNetBar.eTooltipColor.SuperCoolBlue);
                string text = Utils.GetApplicationResourceString("tooltip_DeleteActionItem");

                toolTip.CustomSize = new Size(110, 25);
                toolTip.BodyText = text;
                superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, toolTip);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Reopens every selected item that is not already open: clears CompletedMeetingID and
        /// marks stored records WRITABLE. Current rows get their status cell rewritten, including
        /// the overdue text. Past items are reported through PastMeetingActionItemUpdated, and
        /// their rows are not changed here.
        /// </summary>
        private void mnuItmAIStatusOpen_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

            bool isPastMeetingAI = false;
            for (int counter = (indices.Count - 1); counter >= 0; counter--)
            {
                ListViewItem lsvItem = lstActionItems.Items[indices[counter]];
                // isPastMeetingAI is set for each row, so a selection that mixes current and past
                // rows is handled item by item.
                ActionEntities actionEntities = GetActionItemFromTag((int) lsvItem.Tag, out isPastMeetingAI);

                if (actionEntities.Status != ActionItemStatus.Open)
                {
                    actionEntities.Status = ActionItemStatus.Open;
                    actionEntities.CompletedMeetingID = 0;
                    if (enumDBStatus.READONLY == actionEntities.DBStatus)
                        actionEntities.DBStatus = enumDBStatus.WRITABLE;

                    string status = GetAIStatusString(actionEntities.Status);
                    if (DateTime.Today > actionEntities.DueDateTime &&
                        actionEntities.Status == ActionItemStatus.Open)
                    {
                        status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                    }

                    if (isPastMeetingAI)
                    {
                        if (null != PastMeetingActionItemUpdated)
                        {
                            // Recording the ID keeps the item listed on later refreshes. Both this
                            // and the event happen only when there is a subscriber.
                            actionIDsCompleted.Add(actionEntities.ActionId);

                            ArrayList actionEntitiesList = new ArrayList();
                            actionEntitiesList.Add(actionEntities);

                            PastMeetingActionItemUpdated(Convert.ToUInt64(actionEntities.MeetingId), actionEntitiesList);
                        }
                    }
                    else
                    {
                        lsvItem.SubItems[3].Text = status;
                    }
                }
            }
        }

        /// <summary>
        /// Marks every selected item that is not yet completed as Completed in its own meeting,
        /// with the current time as completion time. Current rows show the new status; past items
        /// are reported through PastMeetingActionItemUpdated.
        /// </summary>
        private void mnuItmAIStatusCompleted_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

            bool isPastMeetingAI = false;

            for (int counter = (indices.Count - 1); counter >= 0; counter--)
            {
                ListViewItem lsvItem = lstActionItems.Items[indices[counter]];
                ActionEntities actionEntities = GetActionItemFromTag((int) lsvItem.Tag, out isPastMeetingAI);

                if (ActionItemStatus.Completed != actionEntities.Status)
                {
                    actionEntities.Status = ActionItemStatus.Completed;
                    actionEntities.CompletedMeetingID = (ulong) actionEntities.MeetingId;
                    actionEntities.CompletedDateTime = DateTime.Now;
                    if (enumDBStatus.READONLY == actionEntities.DBStatus)
                        actionEntities.DBStatus = enumDBStatus.WRITABLE;

                    if (isPastMeetingAI)
                    {
                        if (null != PastMeetingActionItemUpdated)
                        {
                            // The ID keeps this completed past item listed, because past items
                            // otherwise appear only while open.
                            actionIDsCompleted.Add(actionEntities.ActionId);

                            ArrayList actionEntitiesList = new ArrayList();
                            actionEntitiesList.Add(actionEntities);

                            PastMeetingActionItemUpdated(Convert.ToUInt64(actionEntities.MeetingId), actionEntitiesList);
                        }
                    }
                    else
                    {
                        lsvItem.SubItems[3].Text = GetAIStatusString(actionEntities.Status);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live list itself. After assigning a new list, call RefreshActionItemsList
        /// before row Tags match it again.
        /// </summary>
        public ArrayList ActionItemData
        {
            get { return actionItems; }
            set { actionItems = value; }
        }

        /// <summary>
        /// Must be set before any add or edit dialog opens, because those dialogs read its
        /// participants.
        /// </summary>
        public MeetingParticipants MeetingParticipantsPod
        {
            get { return meetingParticipants; }
            set { meetingParticipants = value; }
        }

        /// <summary>
        /// The static setters replace the shared instance for every ActionItems control.
        /// </summary>
        public static StringCollection AutoCompleteList
        {
            get { return autoCompleteList; }
            set { autoCompleteList = value; }
        }

        /// <summary>
        /// Maps names to email addresses. A name used as an owner must be a key here for
        /// RemoveDuplicateOwners to give it an email.
        /// </summary>
        public static HybridDictionary AiOwnersDictionary
        {
            get { return aiOwnersDictionary; }
            set { aiOwnersDictionary = value; }
        }

        /// <summary>
        /// Copies the given RecurrenceEntities into the existing list; the rows change only at the
        /// next RefreshActionItemsList.
        /// </summary>
        public void UpdatePastMeetingEntities(ArrayList pastMeetingList)
        {
            pastEntitiesList.Clear();
            pastEntitiesList.AddRange(pastMeetingList);
        }

        /// <summary>
        /// Opens the new-item dialog with one owner filled in and a due date one week from today,
        /// then adds the result per owner and refreshes. Example: the owner " Bob; " is trimmed to
        /// "Bob;" and loses its final ';' to become "Bob". Exceptions are logged and swallowed.
        /// </summary>
        public void ShowActionItemsDetailsForm(string owner)
        {
            try
            {
                ActionItemDetailsForm actionItemsDetailForm = new ActionItemDetailsForm(MeetingParticipantsPod.GetParticipants(), AIDialogInvokeLocation.MeetingRoom, activeProject);
                ActionEntities actionEntity = new ActionEntities();
                owner = owner.Trim();
                if (owner.EndsWith(EMAIL_DELIMITER.ToString()))
                    owner = owner.Substring(0, owner.Length - 1);
                actionEntity.Owner = owner;
                actionEntity.DueDateTime = DateTime.Today.AddDays(7);

                // Calls the overload that takes a bool, whereas EditItem passes a location.
                actionItemsDetailForm.InitializeFromActionEntities(actionEntity, false);

                if (actionItemsDetailForm.ShowDialog(this) == DialogResult.OK)
                {
                    ActionEntities actionEntities = actionItemsDetailForm.EnteredValues;
                    // An empty ownerName makes every per-owner copy NEW.
                    AddActionItemForEachOwner(actionEntities, string.Empty);

                    RefreshActionItemsList();
                }
            }
            catch (Exception ex)
            {
		logger.Error("ShowActionItemsDetailsForm", ex);
            }
        }

        /// <summary>
        /// Opens an empty new-item dialog. On OK, the result is split per owner, appended and
        /// shown.
        /// </summary>
        public void ShowActionItemsDetailsForm()
        {
            try
            {
                ActionItemDetailsForm actionItemsDetailForm = new ActionItemDetailsForm(MeetingParticipantsPod.GetParticipants(), AIDialogInvokeLocation.MeetingRoom, activeProject);

                if (actionItemsDetailForm.ShowDialog(this) == DialogResult.OK)
                {
                    ActionEntities actionEntities = actionItemsDetailForm.EnteredValues;
                    AddActionItemForEachOwner(actionEntities, string.Empty);

                    RefreshActionItemsList();
                }
            }
            catch (Exception ex)
            {
		logger.Error("ShowActionItemsDetailsForm", ex);
            }
        }

        /// <summary>
        /// Rebuilds all rows. Current items that are not DELETED come first, each tagged with its
        /// actionItems index. Listed past-meeting items follow, tagged with negated ActionIds,
        /// colored, and with the assigned-date column shown. Every caller that changes actionItems
        /// relies on this to renumber Tags.
        /// </summary>
        public void RefreshActionItemsList()
        {
            // Hides the assigned-date column again; the past-meeting loop reopens it only if it
            // lists a row.
            lstActionItems.Columns[ASSIGNED_DATE_COLUMN_INDEX].Width = 0;
            pastMeetingActionItemsShown = false;

            lstActionItems.Items.Clear();

            // Add curent meeting items
            for (int counter = 0; counter < actionItems.Count; counter++)
            {
                ActionEntities actionEntities = actionItems[counter] as ActionEntities;

                if (enumDBStatus.DELETED != actionEntities.DBStatus)
                {
                    string status = GetAIStatusString(actionEntities.Status);

                    if (DateTime.Today > actionEntities.DueDateTime &&
                        actionEntities.Status == ActionItemStatus.Open)
                    {
                        status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                    }

                    // Values follow the header order built in the constructor, ending with the
                    // hidden sort ID for a current row.
                    string[] values =
                    {
                        actionEntities.Title, actionEntities.Owner.Trim(),
                        actionEntities.DueDateTime.ToShortDateString(), status,
                        actionEntities.AssignedDateTime.ToShortDateString(), CURRENT_MEETING_SORT_ID
                    };

                    ListViewItem lsvItem = lstActionItems.Items.Add(
                        new ListViewItem(values));

                    // The index also counts DELETED items, so Tags always match positions in
                    // actionItems even when some items are not shown.
                    lsvItem.Tag = counter;
                }
            }

            // Add past meeting items
            for (int counter = 0; counter < pastEntitiesList.Count; counter++)
            {
                RecurrenceEntities recurrenceEntities = pastEntitiesList[counter] as RecurrenceEntities;

                for (int counter1 = 0; counter1 < recurrenceEntities.ActionData.Count; counter1++)
                {
                    ActionEntities actionEntities = recurrenceEntities.ActionData[counter1] as ActionEntities;

                    if (enumDBStatus.DELETED != actionEntities.DBStatus)
                    {
                        // Past-meeting items appear only while open, or when their ActionId is in
                        // actionIDsCompleted, so an item completed from this control stays listed.
                        if (actionEntities.Status == ActionItemStatus.Open ||
                            actionIDsCompleted.Contains(actionEntities.ActionId))
                        {
                            string status = GetAIStatusString(actionEntities.Status);

                            if (DateTime.Today > actionEntities.DueDateTime &&
                                actionEntities.Status == ActionItemStatus.Open)
                            {
                                status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                            }

                            string[] values =
                            {
                                actionEntities.Title, actionEntities.Owner.Trim(),
                                actionEntities.DueDateTime.ToShortDateString(),
                                status, actionEntities.AssignedDateTime.ToShortDateString(),
                                PAST_MEETING_SORT_ID
                            };

                            ListViewItem lsvItem = lstActionItems.Items.Add(
                                new ListViewItem(values));

                            // An item due yesterday and still open is drawn red; a completed item,
                            // or one due today, is drawn gray. EditItem later uses these two
                            // colors to recognise past-meeting rows.
                            if (actionEntities.DueDateTime < DateTime.Today &&
                                actionEntities.Status == ActionItemStatus.Open)
                            {
                                lsvItem.ForeColor = Color.Red;
                            }
                            else
                            {
                                lsvItem.ForeColor = Color.Gray;
                            }

                            // Past rows carry the negated ActionId so GetActionItemFromTag can
                            // tell them apart from index Tags. An ActionId of 42 becomes the Tag
                            // -42.
                            lsvItem.Tag = -(int) actionEntities.ActionId;
                            
                            // Set only when a past row is actually listed, which lets
                            // ColumnWidthChanging allow resizing the assigned-date column.
                            pastMeetingActionItemsShown = true;

                            // The column opens to the same width as the constructor's columns, 96
                            // pixels for the 8.25-point font.
                            if (lstActionItems.Columns[ASSIGNED_DATE_COLUMN_INDEX].Width == 0)
                            {
                                int size = 12 * Convert.ToInt32(lstActionItems.Font.SizeInPoints);
                                lstActionItems.Columns[ASSIGNED_DATE_COLUMN_INDEX].Width = size;
                            }
                        }
                    }
                }
            }

            // Once DeleteSelectedItems has set isItemDeleted, a refresh that leaves rows selects
            // the first one.
            if (lstActionItems.Items.Count > 0)
            {
                if (isItemDeleted)
                {
                    lstActionItems.Items[0].Selected = true;
                }
            }

            // Runs last because Items.Clear drops the selection, so the Edit and Remove controls
            // must be re-evaluated.
            DisableEditAndRemoveButtonsIfNoSelectedItem();
        }

        /// <summary>
        /// Maps a status to fixed English text; any value outside the three cases gives "Deleted".
        /// The overdue text, by contrast, comes from resources at each call site.
        /// </summary>
        private string GetAIStatusString(ActionItemStatus aiStatus)
        {
            string status = "Deleted";

            switch (aiStatus)
            {
                case ActionItemStatus.Completed:
                    status = "Completed";
                    break;
                case ActionItemStatus.Open:
                    status = "Open";
                    break;
                case ActionItemStatus.Deleted:
                    status = "Deleted";
                    break;
            }

            return status;
        }

        /// <summary>
        /// Re-sorts the list after a header click or at start-up, and moves the sort arrow to that
        /// header.
        /// </summary>
        private void SortColumn(int columnIndex)
        {
            // The order flips on every call and is shared by all columns. The constructor's call
            // turns the default None into Ascending, and the next click on any column gives
            // Descending.
            if (currentSortOrder == SortOrder.Ascending)
                currentSortOrder = SortOrder.Descending;
            else
                currentSortOrder = SortOrder.Ascending;

            // Clears the arrow from every header, so only the clicked column shows one after the
            // final PrintSortIcon.
            for (int counter = 0; counter < lstActionItems.Columns.Count; counter++)
            {
                ListViewSortIconManager.PrintSortIcon(lstActionItems, counter, SortOrder.None);
            }

            if (columnIndex == DUE_DATE_COLUMN_INDEX || columnIndex == ASSIGNED_DATE_COLUMN_INDEX)
                lstActionItems.ListViewItemSorter = new ListViewDateComparer(columnIndex, currentSortOrder);
            else

                lstActionItems.ListViewItemSorter = new ListViewStringComparer(columnIndex, currentSortOrder);

            lstActionItems.ListViewItemSorter = new ListViewStringComparer(MEETING_SORT_COLUMN_INDEX, SortOrder.Ascending);

            ListViewSortIconManager.PrintSortIcon(lstActionItems, columnIndex, currentSortOrder);
        }

        /// <summary>
        /// Clears the selection whenever focus leaves the control.
        /// </summary>
        private void ActionItems_Leave(object sender, EventArgs e)
        {
            lstActionItems.SelectedItems.Clear();
        }

        private void mnuItmAddActionItem_Click(object sender, EventArgs e)
        {
            ShowActionItemsDetailsForm();
        }

        private void mnuItmEditActionItem_Click(object sender, EventArgs e)
        {
            EditItem();
        }

        private void mnuItmRemoveActionItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        /// <summary>
        /// Sets up the context menu as it opens. With nothing selected, Edit and Remove are off,
        /// and enabling them again is left to SelectedIndexChanged. The Status submenu is enabled
        /// only when exactly one row is selected, and it checks the entry matching that item's
        /// status.
        /// </summary>
        private void ctxMnuActionItems_Popup(object sender, EventArgs e)
        {
            if (lstActionItems.SelectedIndices.Count <= 0)
            {
                mnuItmEditActionItem.Enabled = false;
                mnuItmRemoveActionItem.Enabled = false;
                mnuItmAddActionItem.Enabled = true;
            }

            ListView.SelectedIndexCollection indices = lstActionItems.SelectedIndices;

            if (indices.Count == 1)
            {
                mnuItmActionItemStatus.Enabled = true;

                bool isPastMeetingAI = false;
                ActionItemStatus selectedStatus = ActionItemStatus.Open;

                for (int counter = (indices.Count - 1);
                    counter >= 0; counter--)
                {
                    ActionEntities actionEntities = GetActionItemFromTag((int) lstActionItems.Items[indices[counter]].Tag, out isPastMeetingAI);
                    if (indices.Count - 1 == counter)
                    {
                        selectedStatus = actionEntities.Status;
                    }
                    else
                    {
                        if (selectedStatus != actionEntities.Status)
                        {
                            mnuItmAIStatusCompleted.Checked = false;
                            mnuItmAIStatusOpen.Checked = false;
                            return;
                        }
                    }
                }

                switch (selectedStatus)
                {
                    case ActionItemStatus.Open:
                        mnuItmAIStatusOpen.Checked = true;
                        mnuItmAIStatusCompleted.Checked = false;
                        break;
                    case ActionItemStatus.Completed:
                        mnuItmAIStatusCompleted.Checked = true;
                        mnuItmAIStatusOpen.Checked = false;
                        break;
                }
            }
            else
            {
                mnuItmActionItemStatus.Enabled = false;
            }
        }

        /* Post Meeting Summary related Tool tip */

        private void lstActionItems_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lsv = sender as ListView;
                // Over empty space, the tooltip is hidden at once. Over a row, the row is recorded
                // and the one-second timer is started.
                ListViewItem item = lsv.GetItemAt(e.X, e.Y);
                if (item == null)
                {
                    HideTooltip();
                    return;
                }

                itemForTooltip = item;
                // Cursor.Position is in screen coordinates, which ShowActionItemToolTip later uses
                // directly for placement.
                pointToShowTooltip = System.Windows.Forms.Cursor.Position;
                timerForTooltip.Start();
            }
            catch (Exception ex)
            {
		logger.Error("lstActionItems_MouseMove", ex);
            }
        }

        /// <summary>
        /// Leaving the list hides the tooltip and forgets the row.
        /// </summary>
        private void lstActionItems_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                HideTooltip();
            }
            catch (Exception ex)
            {
		logger.Error("lstActionItems_MouseLeave", ex);
            }
        }

        private void lstActionItems_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                HideTooltip();
            }
            catch (Exception ex)
            {
		logger.Error("lstActionItems_MouseDown", ex);
            }
        }

        /// <summary>
        /// Hides the visible tooltip and detaches its info from the list, so the next show does not
        /// treat the text as already displayed. It also forgets the row, so a pending tick shows
        /// nothing.
        /// </summary>
        private void HideTooltip()
        {
            toolTipActionItems.HideTooltip();
            toolTipActionItems.SetSuperTooltip(lstActionItems, null);
            itemForTooltip = null;
        }

        /// <summary>
        /// Stops the timer first so the tooltip is shown once per start, then shows it for the last
        /// recorded row.
        /// </summary>
        private void timerForTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                timerForTooltip.Stop();
                ShowActionItemToolTip();
            }
            catch (Exception ex)
            {
		logger.Error("timerForTooltip_Tick", ex);
            }
        }

        /// <summary>
        /// Shows the tooltip for itemForTooltip unless the same text is already visible. Longer
        /// text gets a larger box, and the box is moved left when it would pass the screen's right
        /// edge.
        /// </summary>
        private void ShowActionItemToolTip()
        {
            if (itemForTooltip != null)
            {
                int maxChars;
                string toolTipText = GetTooltipText(itemForTooltip, out maxChars);

                if (toolTipText != null && toolTipText != string.Empty)
                {
                    DevComponents.DotNetBar.SuperTooltipInfo ti = toolTipActionItems.GetSuperTooltip(lstActionItems);
                    if (ti != null)
                    {
                        // When the same text is already visible, returning here leaves it
                        // unchanged while the mouse keeps moving over the same row.
                        if (ti.BodyText != null && ti.BodyText.Equals(toolTipText))
                        {
                            if (toolTipActionItems.IsTooltipVisible)
                                return;
                        }
                    }

                    ti = new DevComponents.DotNetBar.SuperTooltipInfo(string.Empty, string.Empty, toolTipText, null, null, DevComponents.DotNetBar.eTooltipColor.SuperCoolBlue);
                    // More than 30 characters on the measured line selects a 375 by 90 box;
                    // otherwise the box is 250 by 90.
                    if (maxChars > 30)
                        toolTipActionItems.MinimumTooltipSize = new Size(375, 90);
                    else
                        toolTipActionItems.MinimumTooltipSize = new Size(250, 90);
                    toolTipActionItems.SetSuperTooltip(lstActionItems, ti);

                    Point pt = this.PointToScreen(new Point(lstActionItems.Right, pointToShowTooltip.Y));

                    Screen screen = Screen.FromPoint(pt);
                    // Example: a screen right edge of 1920, a cursor X of 1700 and a width of 375
                    // give -155, so the tooltip moves 155 pixels left and 10 down. With room to
                    // spare, it moves 1 pixel right and 10 down.
                    int roomToTheRight =
                        screen.Bounds.Right - (pointToShowTooltip.X + toolTipActionItems.MinimumTooltipSize.Width);
                    if (roomToTheRight < 0)
                        pointToShowTooltip.Offset(roomToTheRight, 10);
                    else
                        pointToShowTooltip.Offset(1, 10);

                    toolTipActionItems.ShowTooltip(lstActionItems, pointToShowTooltip);
                }
            }

            // Repaints the parent form whether or not a tooltip was shown.
            if (ParentForm != null)
                ParentForm.Invalidate();
        }

        /// <summary>
        /// Builds the tooltip body with one labelled line each for subject, owner, long-form due
        /// date, status (with the overdue rule), attachment names and notes. Long fields are cut to
        /// 48 characters and marked with an ellipsis. maxChars reports a line length used to size
        /// the box. Returns an empty string when the row or its entity is missing.
        /// </summary>
        private string GetTooltipText(ListViewItem item, out int maxChars)
        {
            maxChars = 0;
            string toolTipText = string.Empty;
            // Each text field is limited to one line of 48 characters; the spaces string would
            // indent any continuation lines.
            const int lengthLimitPerLine = 48;
            const int maxNumOfLines = 1;
            string spaces = "                  ";

            if (item != null && item.Index >= 0)
            {
                bool isPastMeetingAI;
                ActionEntities actionEntities = GetActionItemFromTag((int) item.Tag, out isPastMeetingAI);

                if (null != actionEntities)
                {
                    StringBuilder text = new StringBuilder();

                    string subject = actionEntities.Title;
                    text.Append("SUBJECT:  ");
                    // Example: a two-line title keeps its first line and gets "..." appended.
                    subject = BreakTextToLines(subject, lengthLimitPerLine, spaces, maxNumOfLines);
                    text.Append(subject);
                    if (maxChars < subject.Length)
                        maxChars = subject.Length;
                    text.Append("\n");
                    maxChars = subject.Length;

                    text.Append("OWNER:  ");
                    string owner = actionEntities.Owner;
                    // A 60-character owner list becomes its first 48 characters followed by "
                    // ...", 52 characters in all.
                    if (owner.Length > lengthLimitPerLine)
                    {
                        owner = owner.Substring(0, lengthLimitPerLine) + " ...";
                    }
                    text.Append(owner);
                    text.Append("\n");
                    if (maxChars < owner.Length)
                        maxChars = owner.Length;

                    text.Append("DUE DATE:  ");
                    text.Append(actionEntities.DueDateTime.ToLongDateString());
                    text.Append("\n");

                    text.Append("STATUS:  ");
                    string status = GetAIStatusString(actionEntities.Status);

                    if (DateTime.Today > actionEntities.DueDateTime &&
                        actionEntities.Status == ActionItemStatus.Open)
                    {
                        status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                    }

                    text.Append(status);
                    text.Append("\n");

                    text.Append("FILES:  ");

                    // Attachment entries are cast to MeetingFiles; null entries are skipped, and
                    // the rest are joined with ", ".
                    string attachments = string.Empty;
                    for (int index = 0; index < actionEntities.Attachments.Count; index++)
                    {
                        MeetingFiles meetingFile = (MeetingFiles) actionEntities.Attachments[index];
                        if (null != meetingFile)
                        {
                            attachments += meetingFile.FileName;

                            if ((index + 1) != actionEntities.Attachments.Count)
                                attachments += ", ";
                        }
                    }

                    if (attachments.Length > lengthLimitPerLine)
                    {
                        attachments = attachments.Substring(0, lengthLimitPerLine) + " ...";
                    }
                    text.Append(attachments);
                    if (maxChars < attachments.Length)
                        maxChars = attachments.Length;

                    // "n/a" is appended only when there are no attachments at all.
                    if (actionEntities.Attachments.Count <= 0)
                        text.Append(@"n/a");
                    text.Append("\n");

                    text.Append("NOTES:  ");
                    string notes = actionEntities.Notes;
                    // Empty notes show "n/a".
                    if (notes == string.Empty)
                        text.Append(@"n/a");
                    else
                    {
                        notes = BreakTextToLines(notes, lengthLimitPerLine, spaces, maxNumOfLines);
                        text.Append(notes);
                        if (maxChars < notes.Length)
                            maxChars = notes.Length;
                    }

                    // Tabs become five spaces before the text is returned.
                    text = text.Replace("\t", "     ");
                    toolTipText = text.ToString();
                }
            }

            return toolTipText;
        }

        /// <summary>
        /// Keeps the first maxNumOfLines lines of text, cuts each to numOfCharsPerLine, and appends
        /// "..." if lines or characters were dropped. Example with 48 and 1: "Plan\r\nBudget" gives
        /// "Plan...", and a single 60-character line gives its first 48 characters plus "...".
        /// </summary>
        private string BreakTextToLines(string text, int numOfCharsPerLine, string spaces, int maxNumOfLines)
        {
            string tooltipTxt = string.Empty;

            if (text != string.Empty)
            {
                // CRLF pairs are turned into CommonDefines.DELIMITER before splitting, so that
                // character, if already in the text, also starts a new line.
                char tempDelimiter = CommonDefines.DELIMITER;
                string tmpTxt = text.Replace("\r\n", tempDelimiter.ToString());

                string[] tmpLines = tmpTxt.Split(tempDelimiter);
                string ellipsis = string.Empty;

                if (tmpLines.Length >= maxNumOfLines)
                {
                    if (tmpLines.Length > maxNumOfLines)
                        ellipsis = "...";
                
                    // show only first maxNumOfLines lines
                    for (int lineCount = 1; lineCount <= maxNumOfLines; lineCount++)
                    {
                        string line = tmpLines[lineCount - 1];
                        if (line.Length > numOfCharsPerLine)
                        {
                            line = line.Substring(0, numOfCharsPerLine);
                            ellipsis = "...";
                        }

                        tooltipTxt += line;

                        // Each further kept line starts on a new line indented by spaces.
                        if (lineCount != maxNumOfLines)
                            tooltipTxt = tooltipTxt + "\n" + spaces;
                    }

                    tooltipTxt += ellipsis;
                }
                else
                {
                    tooltipTxt = BreakTextToLinesOverload(text, numOfCharsPerLine, spaces, maxNumOfLines);
                }
            }

            return tooltipTxt;
        }

        /// <summary>
        /// Cuts text into chunks of numOfCharsPerLine, at most maxNumOfLines of them, and separates
        /// consecutive chunks with a newline and the indent; "..." marks dropped chunks. Example
        /// with 48 and 3: 100 characters give ceil(100/48) = 3 chunks of 48, 48 and 4 characters.
        /// </summary>
        private string BreakTextToLinesOverload(string text, int numOfCharsPerLine, string spaces, int maxNumOfLines)
        {
            string tooltipTxt = string.Empty;
            string ellipsis = string.Empty;

            if (text != string.Empty)
            {
                int startIndex = 0;
                int countOfLinesToBeShown = (int) Math.Ceiling(((double) text.Length)/((double) numOfCharsPerLine));
                if (countOfLinesToBeShown > maxNumOfLines)
                {
                    countOfLinesToBeShown = maxNumOfLines;
                    ellipsis = "...";
                }

                for (int lineCount = 1; lineCount <= countOfLinesToBeShown; lineCount++)
                {
                    try
                    {
                        // The last, shorter chunk makes Substring throw, and the catch then takes
                        // the rest of the text.
                        tooltipTxt = tooltipTxt + text.Substring(startIndex, numOfCharsPerLine);
                    }
                    catch (Exception)
                    {
                        tooltipTxt = tooltipTxt + text.Substring(startIndex);
                    }
                    // Line breaks inside the text become the indented break, so continuation lines
                    // line up with the rest.
                    tooltipTxt = tooltipTxt.Replace("\r\n", "\n" + spaces);
                    tooltipTxt = tooltipTxt.Replace("\r", "\n" + spaces);
                    if (lineCount != countOfLinesToBeShown)
                    {
                        tooltipTxt = tooltipTxt + "\n" + spaces;
                        // str is two indented breaks in a row. Collapsing it avoids an empty line
                        // where a chunk boundary meets a break in the text.
                        string str = "\n" + spaces + "\n" + spaces;
                        tooltipTxt = tooltipTxt.Replace(str, "\n" + spaces);
                    }
                    startIndex = startIndex + numOfCharsPerLine;
                }
            }

            // The ellipsis is added only when chunks were dropped by the maxNumOfLines limit.
            tooltipTxt += ellipsis;
            return tooltipTxt;
        }
    }
}
