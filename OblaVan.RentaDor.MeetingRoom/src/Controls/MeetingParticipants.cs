/*
 * Keeps a meeting's participant list in an ArrayList of Participant objects and shows it in a
 * one-column list view, along with a toolbar, a context menu and a quick-add text box. Every
 * change, whether from the address book, a quick-add entry, removal or an attendance toggle,
 * updates the ArrayList first and then rebuilds the list view with RefreshParticipantsList. Each
 * list view item's Tag holds the index of its Participant in the ArrayList, so handlers read
 * participants back through that Tag. Removed entries that came from storage stay in the list with
 * a Removed status rather than being deleted, which lets GetParticipants hand them back to the
 * caller.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;

using DevComponents.DotNetBar;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    using PIMManager = OblaVan.RentaDor.PIMManager.PIMManager;

    /// <summary>
    ///     Holds the participants for the current meeting, and the saved
    ///		recent participants for past meetings.
    /// </summary>
    public class MeetingParticipants : System.Windows.Forms.UserControl
    {
        #region Declarations

        /// <summary>
        /// Logger for this control; handlers that catch exceptions write them here instead of
        /// letting them reach the UI.
        /// </summary>
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingParticipants));

        /// <summary>
        /// Details-view list with one column; its item order follows participantsList order,
        /// skipping entries whose DBStatus is Removed.
        /// </summary>
        private System.Windows.Forms.ListView lstParticipants;

        /// <summary>
        /// Signature for the event raised from the "Add Action Item" menu; the argument carries the
        /// selected participants' names joined with "; ".
        /// </summary>
        public delegate void OnShowActionItemDetailsForm(ShowActionItemDetailsFormEventArgs sf);

        /// <summary>
        /// Raised by mnuItmAddActionItem_Click only when at least one item is selected; it stays
        /// silent when nothing is subscribed.
        /// </summary>
        public event OnShowActionItemDetailsForm ShowActionItemDetailsForm;

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenu ctxMnuParticipants;
        private System.Windows.Forms.MenuItem mnuItmAddActionItem;
        private System.Windows.Forms.MenuItem mnuItmAddParticipant;
        private System.Windows.Forms.MenuItem mnuItmRemoveParticipant;
        private System.Windows.Forms.MenuItem mnuItmSeparator;
        private System.Windows.Forms.MenuItem mnuItmSeparator2;

        private System.Windows.Forms.ColumnHeader columnParticipant;

        /// <summary>
        /// Localized organizer text, loaded once in the constructor and appended after the
        /// organizer's name on every refresh.
        /// </summary>
        private string organizerLabel;
        /// <summary>
        /// Set to true by DeleteSelectedItems; once set, every later refresh selects the first
        /// item. Nothing in this control resets it.
        /// </summary>
        private bool isItemDeleted;

        /// <summary>
        /// Placeholder in the localized invalid-email message that ShowAddParticipantDialog
        /// replaces with the list of rejected entries.
        /// </summary>
        private const string VARIABLE = @"%VAR%";
        /// <summary>
        /// Room left for a vertical scrollbar: a 223-pixel-wide list gives a 203-pixel column, so
        /// no horizontal scrollbar appears.
        /// </summary>
        private const int SCROLLBAR_WIDTH = 20;

        /// <summary>
        /// Designer-created tooltip provider used only for the toolbar and quick-add button hover
        /// tips, one tip per button.
        /// </summary>
        private DevComponents.DotNetBar.SuperTooltip superTooltip;

        /// <summary>
        /// Static bold font shared by every instance and reused for each organizer row on every
        /// refresh.
        /// </summary>
        private static Font organizerFont = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Second tooltip provider, used only for the participant e-mail tips over the list view.
        /// It is kept apart from superTooltip so that hiding or clearing one never affects the
        /// other.
        /// </summary>
        DevComponents.DotNetBar.SuperTooltip toolTipParticipants = new SuperTooltip();

        /// <summary>
        /// Backing store of Participant objects. List view Tags index into it, so its order must
        /// not change between a refresh and a handler reading a Tag.
        /// </summary>
        ArrayList participantsList;

        /// <summary>
        /// Item found under the last right-click in lstParticipants_MouseDown.
        /// </summary>
        System.Windows.Forms.ListViewItem item;
        /// <summary>
        /// Confirmation box for removals, fetched or created by its preference key in
        /// RemoveParticipant.
        /// </summary>
        OblaVan.RentaDor.Components.MessageBoxEx messageBox;
        /// <summary>
        /// With System.Windows.Forms imported, this is the WinForms timer, so Tick runs on the UI
        /// thread and can touch controls directly.
        /// </summary>
        Timer timerForTooltip = new Timer();
        /// <summary>
        /// Item the mouse last hovered over; the timer tick reads it, and HideTooltip clears it.
        /// </summary>
        System.Windows.Forms.ListViewItem itemForTooltip = null;

        /// <summary>
        /// Screen position captured on mouse move; ShowParticipantToolTip shifts it before showing
        /// the tip.
        /// </summary>
        Point pointToShowTooltip;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar barParticipant;
        private DevComponents.DotNetBar.ButtonItem btnAdd;
        private DevComponents.DotNetBar.ButtonItem btnRemove;
        private System.Windows.Forms.Panel pnlQuickAdd;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtQuickAddParticipant;
        private System.Windows.Forms.Panel pnlQuickAddRight;
        private System.Windows.Forms.Panel pnlQuickAddLeft;
        private DevComponents.DotNetBar.ButtonX btnQuickAdd;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.MenuItem mnuItmRoleCall;
        private DevComponents.DotNetBar.ButtonItem btnRoleCall;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// Calls the Windows Beep function; quick-add uses it with 1000 Hz for 200 ms to signal a
        /// duplicate entry.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool Beep(UInt32 frequency, UInt32 duration);

        /// <summary>
        /// Designer setup must run first, because every later line uses controls created in
        /// InitializeComponent.
        /// </summary>
        public MeetingParticipants()
        {
            InitializeComponent();

            //Initialize the array list
            participantsList = new ArrayList();

            // The label is looked up once here, so a change of resources takes effect only for new
            // instances.
            organizerLabel = Utils.GetApplicationResourceString("label_Organizer");

            // Sets the column width for the designed size; lstParticipants_Resize keeps it in step
            // later.
            columnParticipant.Width = lstParticipants.Width - SCROLLBAR_WIDTH;

            // The Popup handler only disables items when nothing is selected; enabling them for a
            // selection happens in lstParticipants_MouseDown.
            ctxMnuParticipants.Popup += new EventHandler(ctxMnuParticipants_Popup);

            // The timer acts as a one-shot delay: its Tick handler stops it before showing the
            // tooltip.
            this.timerForTooltip.Tick += new EventHandler(timerForTooltip_Tick);
            // Tooltips for list items appear about one second after the pointer settles on an
            // item.
            this.timerForTooltip.Interval = 1000;
            // Turns off the provider's own position check, so the tip appears at the point passed
            // to ShowTooltip.
            this.toolTipParticipants.CheckTooltipPosition = false;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container only. Fields created outside InitializeComponent are not
        /// added to it.
        /// </summary>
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

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeetingParticipants));
            this.lstParticipants = new System.Windows.Forms.ListView();
            this.columnParticipant = new System.Windows.Forms.ColumnHeader();
            this.ctxMnuParticipants = new System.Windows.Forms.ContextMenu();
            this.mnuItmRoleCall = new System.Windows.Forms.MenuItem();
            this.mnuItmSeparator2 = new System.Windows.Forms.MenuItem();
            this.mnuItmAddParticipant = new System.Windows.Forms.MenuItem();
            this.mnuItmRemoveParticipant = new System.Windows.Forms.MenuItem();
            this.mnuItmSeparator = new System.Windows.Forms.MenuItem();
            this.mnuItmAddActionItem = new System.Windows.Forms.MenuItem();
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
            this.barParticipant = new DevComponents.DotNetBar.Bar();
            this.btnAdd = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemove = new DevComponents.DotNetBar.ButtonItem();
            this.btnRoleCall = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.pnlQuickAdd = new System.Windows.Forms.Panel();
            this.pnlQuickAddRight = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnQuickAdd = new DevComponents.DotNetBar.ButtonX();
            this.pnlQuickAddLeft = new System.Windows.Forms.Panel();
            this.txtQuickAddParticipant = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barParticipant)).BeginInit();
            this.pnlQuickAdd.SuspendLayout();
            this.pnlQuickAddRight.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlQuickAddLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstParticipants
            // 
            this.lstParticipants.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(245)), ((System.Byte)(253)));
            this.lstParticipants.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstParticipants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnParticipant});
            this.lstParticipants.ContextMenu = this.ctxMnuParticipants;
            this.lstParticipants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstParticipants.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstParticipants.FullRowSelect = true;
            this.lstParticipants.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstParticipants.HideSelection = false;
            this.lstParticipants.Location = new System.Drawing.Point(0, 0);
            this.lstParticipants.Margin = new System.Windows.Forms.Padding(10);
            this.lstParticipants.Name = "lstParticipants";
            this.lstParticipants.Size = new System.Drawing.Size(223, 139);
            this.lstParticipants.SmallImageList = this.imageList1;
            this.lstParticipants.TabIndex = 0;
            this.lstParticipants.UseCompatibleStateImageBehavior = false;
            this.lstParticipants.View = System.Windows.Forms.View.Details;
            this.lstParticipants.DoubleClick += new System.EventHandler(this.mnuItmRoleCall_Click);
            this.lstParticipants.Resize += new System.EventHandler(this.lstParticipants_Resize);
            this.lstParticipants.SelectedIndexChanged += new System.EventHandler(this.lstParticipants_SelectedIndexChanged);
            this.lstParticipants.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstParticipants_KeyDown);
            this.lstParticipants.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstParticipants_MouseMove);
            this.lstParticipants.MouseLeave += new System.EventHandler(this.lstParticipants_MouseLeave);
            this.lstParticipants.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstParticipants_MouseDown);
            // 
            // ctxMnuParticipants
            // 
            this.ctxMnuParticipants.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuItmRoleCall,
            this.mnuItmSeparator2,
            this.mnuItmAddParticipant,
            this.mnuItmRemoveParticipant,
            this.mnuItmSeparator,
            this.mnuItmAddActionItem});
            // 
            // mnuItmRoleCall
            // 
            this.mnuItmRoleCall.Index = 0;
            this.mnuItmRoleCall.Text = "Did not attend";
            this.mnuItmRoleCall.Click += new System.EventHandler(this.mnuItmRoleCall_Click);
            // 
            // mnuItmSeparator2
            // 
            this.mnuItmSeparator2.Index = 1;
            this.mnuItmSeparator2.Text = "-";
            // 
            // mnuItmAddParticipant
            // 
            this.mnuItmAddParticipant.Index = 2;
            this.mnuItmAddParticipant.Text = "Add &Participant...";
            this.mnuItmAddParticipant.Click += new System.EventHandler(this.mnuItmAddParticipant_Click);
            // 
            // mnuItmRemoveParticipant
            // 
            this.mnuItmRemoveParticipant.Index = 3;
            this.mnuItmRemoveParticipant.Text = "&Remove Participant";
            this.mnuItmRemoveParticipant.Click += new System.EventHandler(this.mnuItmRemoveParticipant_Click);
            // 
            // mnuItmSeparator
            // 
            this.mnuItmSeparator.Index = 4;
            this.mnuItmSeparator.Text = "-";
            // 
            // mnuItmAddActionItem
            // 
            this.mnuItmAddActionItem.Index = 5;
            this.mnuItmAddActionItem.Text = "Add A&ction Item...";
            this.mnuItmAddActionItem.Click += new System.EventHandler(this.mnuItmAddActionItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Symbol-Restricted.gif");
            this.imageList1.Images.SetKeyName(1, "Symbol-Check.gif");
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AutoDispatchShortcuts.AddRange(new DevComponents.DotNetBar.eShortcut[] {
            DevComponents.DotNetBar.eShortcut.F1,
            DevComponents.DotNetBar.eShortcut.CtrlC,
            DevComponents.DotNetBar.eShortcut.CtrlA,
            DevComponents.DotNetBar.eShortcut.CtrlV,
            DevComponents.DotNetBar.eShortcut.CtrlX,
            DevComponents.DotNetBar.eShortcut.CtrlZ,
            DevComponents.DotNetBar.eShortcut.CtrlY,
            DevComponents.DotNetBar.eShortcut.Del,
            DevComponents.DotNetBar.eShortcut.Ins});
            this.dotNetBarManager.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager.DefinitionName = "";
            this.dotNetBarManager.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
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
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 193);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(223, 0);
            this.barBottomDockSite.TabIndex = 4;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 26);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 167);
            this.barLeftDockSite.TabIndex = 1;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Location = new System.Drawing.Point(223, 26);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 167);
            this.barRightDockSite.TabIndex = 2;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 193);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(223, 0);
            this.dockSite4.TabIndex = 8;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 26);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 167);
            this.dockSite1.TabIndex = 5;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(223, 26);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 167);
            this.dockSite2.TabIndex = 6;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.barParticipant);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(223, 26);
            this.dockSite3.TabIndex = 7;
            this.dockSite3.TabStop = false;
            // 
            // barParticipant
            // 
            this.barParticipant.AccessibleDescription = "ParticipantToolbar (barParticipant)";
            this.barParticipant.AccessibleName = "ParticipantToolbar";
            this.barParticipant.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barParticipant.CanCustomize = false;
            this.barParticipant.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barParticipant.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAdd,
            this.btnRemove,
            this.btnRoleCall});
            this.barParticipant.Location = new System.Drawing.Point(0, 0);
            this.barParticipant.Name = "barParticipant";
            this.barParticipant.Size = new System.Drawing.Size(223, 25);
            this.barParticipant.Stretch = true;
            this.barParticipant.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.barParticipant.TabIndex = 0;
            this.barParticipant.TabStop = false;
            this.barParticipant.Text = "ParticipantToolbar";
            // 
            // btnAdd
            // 
            this.btnAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAdd.CanCustomize = false;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnAdd.GlobalName = "btnAdd";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.MouseHover += new System.EventHandler(this.btnAdd_MouseHover);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRemove.CanCustomize = false;
            this.btnRemove.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnRemove.GlobalName = "btnRemove";
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            this.btnRemove.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRoleCall
            // 
            this.btnRoleCall.BeginGroup = true;
            this.btnRoleCall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRoleCall.Image = ((System.Drawing.Image)(resources.GetObject("btnRoleCall.Image")));
            this.btnRoleCall.Name = "btnRoleCall";
            this.btnRoleCall.Text = "Did not attend";
            this.btnRoleCall.MouseHover += new System.EventHandler(this.btnRoleCall_MouseHover);
            this.btnRoleCall.Click += new System.EventHandler(this.mnuItmRoleCall_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 26);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(223, 0);
            this.barTopDockSite.TabIndex = 3;
            this.barTopDockSite.TabStop = false;
            // 
            // pnlQuickAdd
            // 
            this.pnlQuickAdd.Controls.Add(this.pnlQuickAddRight);
            this.pnlQuickAdd.Controls.Add(this.pnlQuickAddLeft);
            this.pnlQuickAdd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlQuickAdd.Location = new System.Drawing.Point(0, 165);
            this.pnlQuickAdd.Name = "pnlQuickAdd";
            this.pnlQuickAdd.Size = new System.Drawing.Size(223, 28);
            this.pnlQuickAdd.TabIndex = 9;
            // 
            // pnlQuickAddRight
            // 
            this.pnlQuickAddRight.Controls.Add(this.pnlButton);
            this.pnlQuickAddRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlQuickAddRight.Location = new System.Drawing.Point(198, 0);
            this.pnlQuickAddRight.Name = "pnlQuickAddRight";
            this.pnlQuickAddRight.Size = new System.Drawing.Size(25, 28);
            this.pnlQuickAddRight.TabIndex = 2;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnQuickAdd);
            this.pnlButton.Location = new System.Drawing.Point(1, 4);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(22, 21);
            this.pnlButton.TabIndex = 1;
            // 
            // btnQuickAdd
            // 
            this.btnQuickAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuickAdd.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.btnQuickAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuickAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnQuickAdd.Image")));
            this.btnQuickAdd.Location = new System.Drawing.Point(0, 0);
            this.btnQuickAdd.Name = "btnQuickAdd";
            this.btnQuickAdd.Size = new System.Drawing.Size(22, 21);
            this.btnQuickAdd.TabIndex = 0;
            this.btnQuickAdd.Click += new System.EventHandler(this.btnQuickAdd_Click);
            this.btnQuickAdd.MouseHover += new System.EventHandler(this.btnQuickAdd_MouseHover);
            // 
            // pnlQuickAddLeft
            // 
            this.pnlQuickAddLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQuickAddLeft.Controls.Add(this.txtQuickAddParticipant);
            this.pnlQuickAddLeft.Location = new System.Drawing.Point(0, 4);
            this.pnlQuickAddLeft.Name = "pnlQuickAddLeft";
            this.pnlQuickAddLeft.Size = new System.Drawing.Size(195, 21);
            this.pnlQuickAddLeft.TabIndex = 1;
            // 
            // txtQuickAddParticipant
            // 
            this.txtQuickAddParticipant.Border.Class = "TextBoxBorder";
            this.txtQuickAddParticipant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQuickAddParticipant.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtQuickAddParticipant.Location = new System.Drawing.Point(0, 0);
            this.txtQuickAddParticipant.Name = "txtQuickAddParticipant";
            this.txtQuickAddParticipant.Size = new System.Drawing.Size(195, 21);
            this.txtQuickAddParticipant.TabIndex = 0;
            this.txtQuickAddParticipant.WatermarkFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtQuickAddParticipant.WatermarkText = "Add participant\'s email";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstParticipants);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 139);
            this.panel1.TabIndex = 10;
            // 
            // MeetingParticipants
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlQuickAdd);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Name = "MeetingParticipants";
            this.Size = new System.Drawing.Size(223, 193);
            this.Leave += new System.EventHandler(this.MeetingParticipants_Leave);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barParticipant)).EndInit();
            this.pnlQuickAdd.ResumeLayout(false);
            this.pnlQuickAddRight.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlQuickAddLeft.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Method(s)

        /// <summary>
        /// Method to add the list of the participants in the list view control.
        /// </summary>
        /// <param name="participants">ArrayList of the participants.</param>
        public void AddParticipants(ArrayList participants)
        {
            // A failure on any entry stops the loop, and the entries added before it stay in
            // participantsList.
            try
            {
                // The first entry of the incoming list is treated as the organizer and placed at
                // the front. It is skipped like any other entry if its e-mail is invalid or
                // already present.
                for (int i = 0; i < participants.Count; i++)
                {
                    // A direct cast, so a non-Participant element throws and ends up in the catch
                    // block below.
                    Participant participant = (Participant)participants[i];
                    Participant participantOut;

                    // The order of the && matters: the validity check runs first, so
                    // CheckIfParticipantExists never receives an e-mail rejected by IsValidEmail.
                    // Duplicates match by e-mail without regard to case.
                    if (Utils.IsValidEmail(participant.Email) && !CheckIfParticipantExists(participant.Email, out participantOut))
                    {
                        // Add the participant to the participants list... 
                        //Add the organizer first in the participant list
                        if (i == 0)
                            participantsList.Insert(0, participant);
                        else
                            participantsList.Add(participant);
                    }
                }
                // Refreshes once after the whole batch rather than per entry; this sorts the list,
                // so later Tag values reflect the sorted order.
                RefreshParticipantsList();
                // Adds every participant that has an e-mail to the action-item auto-complete list
                // and owner map.
                this.AddToAIAutoCompleteList();
            }
            catch (Exception ex)
            {
                // The error is logged and a warning is shown; nothing is rethrown to the caller.
                logger.Error("Exception while adding participants in AddParticipants method", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_AddParticipantError"),
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the list of participants added in the list view control.
        /// </summary>
        /// <returns>ArrayList of participants.</returns>
        public ArrayList GetParticipants()
        {
            // Stays null only if creating the list itself fails; otherwise callers always get a
            // list, possibly empty.
            ArrayList retStr = null;
            try
            {
                // Returns a new ArrayList holding the same Participant objects, so callers can
                // change participant properties but not this control's list order.
                retStr = new ArrayList();
                for (int i = 0; i < participantsList.Count; i++)
                {
                    // Entries with Removed status are included on purpose, so the caller sees
                    // their DBStatus.
                    Participant participant = participantsList[i] as Participant;
                    if (participant != null)
                        retStr.Add(participant);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Exception while getting participants in GetParticipants method", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_GetParticipantError"),
                    MessageBoxIcon.Warning);
            }
            return retStr;
        }

        /// <summary>
        /// Method to refresh the list view control.
        /// </summary>
        public void RefreshParticipantsList()
        {
            // BeginUpdate and EndUpdate wrap the whole rebuild so the list repaints once instead
            // of once per item.
            lstParticipants.BeginUpdate();

            // A full rebuild: every item and Tag is recreated, so an item reference held from
            // before this call no longer matches the list.
            lstParticipants.Items.Clear();

            // Sorts before the loop so that each Tag written below is the participant's position
            // after sorting.
            SortArrayList();

            // The index i is taken from participantsList and not from the list view, so Tags can
            // skip numbers where Removed participants are hidden.
            for (int i = 0; i < participantsList.Count; i++)
            {
                Participant participant = participantsList[i] as Participant;

                // Removed participants stay in the backing list but are not shown.
                if (enumDBStatus.Removed != participant.DBStatus)
                {
                    ListViewItem item = new ListViewItem();

                    // Add name to the first item
                    string name = participant.Name;

                    // Make the item containing the meeting organizer as bolded
                    if (participant.IsOrganizer)
                    {
                        // The organizer row is bold and has the localized organizer label after
                        // the name.
                        item.Font = organizerFont;
                        name += "  " + organizerLabel;       // Add "(Organizer)" to the organizer
                    }

                    // The two leading spaces pad the text away from the status icon.
                    item.Text = "  " + name;
                    // Index 0 is the restricted icon, meaning absent, and index 1 is the check
                    // icon, meaning present, matching the imageList order set in
                    // InitializeComponent.
                    item.ImageIndex = participant.IsAbsent ? 0 : 1;
                    // Links this row back to its Participant. Every handler that reads a selection
                    // resolves it through this Tag.
                    item.Tag = i;
                    lstParticipants.Items.Add(item);
                }
            }

            // Select the first item if an item is deleted
            if (lstParticipants.Items.Count > 0 && this.isItemDeleted == true)
                lstParticipants.Items[0].Selected = true;

            lstParticipants.EndUpdate();
        }

        #endregion

        #region Private Method(s)

        /// <summary>
        /// Method to Delete the selected participants from the list.
        /// </summary>
        private void DeleteSelectedItems()
        {
            // Get the collection of indices added in the list view control.
            ListView.SelectedIndexCollection selectedIndices = lstParticipants.SelectedIndices;

            // Let us remove all the selected items, except the organizer 
            // Also! not to remove any item at intermediate index. Start from the end and remove the items... 
            for (int i = selectedIndices.Count - 1; i >= 0; i--)
            {
                // Walks the selection from the highest index to the lowest. Rows follow
                // participantsList order, so a higher row has a higher list index, and removing
                // from the end keeps the lower indices still to be processed valid.
                int nIndex = selectedIndices[i];
                // Since list view control contains items from index = 0, and participant list contains the participant as soon as added...
                int j = (int)lstParticipants.Items[nIndex].Tag;
                // Looks up the participant through the row's Tag and not through the row position,
                // because hidden Removed entries make the two differ.
                Participant participant = participantsList[j] as Participant;

                // The organizer is always skipped, even when selected together with others.
                if (!participant.IsOrganizer)
                {
                    // Removes the row now; the caller rebuilds the whole list afterwards anyway.
                    lstParticipants.Items.RemoveAt(nIndex);
                    this.isItemDeleted = true;

                    //Remove from personal/work list.
                    if (enumDBStatus.AddedNew == participant.DBStatus || enumDBStatus.AddedNewRemoved == participant.DBStatus)
                    {
                        // Participants added in this session and not yet stored are dropped
                        // completely, since there is no stored record to mark.
                        participantsList.RemoveAt(j);
                    }
                    else
                    {
                        // Participants that came from storage are only marked Removed, so
                        // GetParticipants still returns them and the removal can be persisted.
                        participant.DBStatus = enumDBStatus.Removed;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that compares e-mails case-insensitively through ToUpper and returns the
        /// first match. Entries with a null Email never match, and Removed entries can match.
        /// </summary>
        private bool CheckIfParticipantExists(string emailAddress, out Participant participantOut)
        {
            // Out parameters must be assigned on every path; the result is null whenever the
            // method returns false.
            participantOut = null;
            bool doesParticipantExist = false;
            for (int i = 0; i < participantsList.Count; i++)
            {
                Participant participant = participantsList[i] as Participant;
                if (participant.Email != null && participant.Email.ToUpper() == emailAddress.ToUpper())
                {
                    doesParticipantExist = true;
                    participantOut = participant;
                    break;
                }
            }
            return doesParticipantExist;
        }

        /// <summary>
        /// Same search as CheckIfParticipantExists but on display names, used when quick-add text
        /// is not an e-mail address.
        /// </summary>
        private bool CheckIfParticipantExistsByName(string name, out Participant participantOut)
        {
            logger.Debug("CheckIfParticipantExistsByName: Checking for " + name);
            participantOut = null;
            bool doesParticipantExist = false;
            for (int i = 0; i < participantsList.Count; i++)
            {
                Participant participant = participantsList[i] as Participant;
                // A case-insensitive exact match on the whole name, so "ann lee" matches "Ann Lee"
                // but not "Ann".
                if (participant.Name != null && participant.Name.ToUpper() == name.ToUpper())
                {
                    doesParticipantExist = true;
                    participantOut = participant;
                    break;
                }
            }
            logger.Debug("CheckIfParticipantExistsByName exists = " + doesParticipantExist);
            return doesParticipantExist;
        }

        /// <summary>
        /// Method to add the participants.
        /// </summary>
        private void ShowAddParticipantDialog()
        {
            // Kept outside the loop so the last recipient's values are still in scope after it.
            string displayName = string.Empty;
            string emailAddress = string.Empty;

            // Only PIMAdapterException is caught here; any other exception leaves the method after
            // the finally block resets the cursors.
            try
            {
                //If executing for the first time when calendar/mail add outlook is not open and needs to launched
                if (!General.EnsureRunningPIM())
                {
                    // Returns without a message when the mail client cannot be made available. The
                    // finally block still runs.
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                ArrayList invalidEmails = new ArrayList();
                PIMManager pimManager = PIMManager.Instance;
                IPIMAdapter pimAdapter = pimManager.GetAdapter();
                // An offline store only triggers a warning; the address book is still opened
                // afterwards.
                if (!pimAdapter.IsStoreOnline)
                {
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_GALOffline"), MessageBoxIcon.Warning);
                }
                logger.Info("Displaying the Address Book");
                string[] buttons = new string[] { Utils.GetApplicationResourceString("label_AddParticipants") };

                // Opens the mail client's address book with a single localized button; a null
                // result is treated as a cancel and nothing changes.
                IPIMRecipients resAB = pimAdapter.DisplayAddressBook(this, null, buttons);

                if (resAB != null)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Sets the wait cursor on the parent form too, so it shows over the whole
                    // window while recipients are processed.
                    this.ParentForm.Cursor = Cursors.WaitCursor;

                    invalidEmails.Clear();

                    for (int i = 0; i < resAB.Count; i++)
                    {
                        IPIMRecipient recipient = resAB[i];

                        displayName = recipient.Name;
                        emailAddress = recipient.Address;

                        // A recipient without a usable address is listed by display name, because
                        // an empty address would print as an empty string.
                        if (!Utils.IsValidEmail(emailAddress))
                        {
                            if (emailAddress == string.Empty)
                            {
                                invalidEmails.Add(displayName);
                            }
                            else
                            {
                                invalidEmails.Add(emailAddress);
                            }
                        }
                        else if (!CheckIfParticipantExists(emailAddress, out Participant participantOut))
                        {
                            // A new participant is added unsorted at the end; the refresh below
                            // puts it into name order.
                            Participant participant = new Participant();
                            participant.Name = displayName;
                            participant.Email = emailAddress;
                            // The else-if on the next branch only handles a duplicate whose status
                            // is Removed: it is restored to Existing instead of being added twice.
                            // Duplicates in any other state are ignored silently.
                            participant.DBStatus = enumDBStatus.AddedNew; // Set this participant as Newly Added Participant

                            //Add the participants in the list
                            participantsList.Add(participant);
                        }
                        else if (participantOut != null && enumDBStatus.Removed == participantOut.DBStatus)
                        {
                            // Previously added and then removed. Change the DB status..
                            participantOut.DBStatus = enumDBStatus.Existing;
                        }
                    }

                    // Refresh the list view only if any item is added...
                    if (resAB.Count >= 1)
                    {
                        // Runs whenever the address book returned at least one recipient, even if
                        // all of them were invalid or duplicates.
                        RefreshParticipantsList();
                        this.AddToAIAutoCompleteList();
                    }

                    // If any invalid participants added, inform the user...
                    if (invalidEmails.Count > 0)
                    {
                        string strInvalidEmails = string.Empty;

                        for (int i = 0; i < invalidEmails.Count; i++)
                        {
                            // Builds one line per rejected entry; for example, entries a and b
                            // give a newline, " - "a"", another newline and " - "b"".
                            strInvalidEmails += "\n - \"" + invalidEmails[i] + "\"";
                        }
                        string strErrorMsg = Utils.GetApplicationResourceString("message_InvalidEmail");
                        // Puts the list of rejected entries into the localized message in place of
                        // the placeholder.
                        strErrorMsg = strErrorMsg.Replace(VARIABLE, strInvalidEmails);

                        MessageBoxExManager.ShowMessage(this, strErrorMsg, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (PIMAdapterException pimEx)
            {
                logger.Error("ShowAddParticipantDialog", pimEx);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_AddParticipantError"), MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on every exit path, including the early return, so the wait cursor never
                // stays on after this method.
                this.Cursor = Cursors.Default;
                this.ParentForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method to Clear the item selection.
        /// </summary>
        private void ClearItemSelection()
        {
            // Get the selected item count from the selected indices...
            for (int i = 0; i < lstParticipants.SelectedItems.Count; i++)
            {
                // Get the selected item from the collection...
                ListViewItem item = lstParticipants.SelectedItems[i];
                // If any item is selected from the list, make it unselect.
                item.Selected = false;
            }
        }

        /// <summary>
        /// BubbleSort is applied here to sort the ArrayList (attendees) in the ascending order of the attendee's names.
        /// Attendee with the Organizer's prop is skipped from the sorting...
        /// </summary>
        private void SortArrayList()
        {
            // If there are more than 1 participants in the list...
            if (participantsList.Count > 1)
            {
                // A bubble sort by name in ascending order. The pass count j grows by one per
                // pass, and the loop stops early once a pass makes no swap.
                Participant tempParticipant = null;
                int attendeeCount = participantsList.Count;

                bool swapped = true;
                int j = 0;

                // Example with Cara, Ann, Bob: pass 1 swaps Cara and Ann, then Cara and Bob,
                // giving Ann, Bob, Cara; pass 2 makes no swap, so the loop ends.
                while ((j < (attendeeCount - 1)) && (swapped != false))
                {
                    swapped = false;
                    j++;
                    for (int i = 0; i < (attendeeCount - j); i++)
                    {
                        Participant tempParticipant1 = participantsList[i] as Participant;
                        Participant tempParticipant2 = participantsList[i + 1] as Participant;

                        // A pair is swapped only when neither side is the organizer, so the
                        // organizer keeps its slot and names are only ordered between it and its
                        // neighbours. The ordering uses string.CompareTo, which depends on the
                        // current culture.
                        if (!tempParticipant1.IsOrganizer && !tempParticipant2.IsOrganizer
                            && tempParticipant1.Name.CompareTo(tempParticipant2.Name) > 0)
                        {
                            // The swap writes copies made with the Participant copy constructor
                            // rather than moving the same objects, so references to participants
                            // held from before the sort are no longer in this list.
                            tempParticipant = new Participant(tempParticipant1);

                            participantsList[i] = new Participant(tempParticipant2);
                            participantsList[i + 1] = new Participant(tempParticipant);
                            swapped = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to Remove the attendees from the ParticipantsList.
        /// </summary>
        private void RemoveParticipant()
        {
            // Get the collection of indices added in the list view control.
            ListView.SelectedIndexCollection selectedIndices = lstParticipants.SelectedIndices;
            // Becomes false only when exactly one row is selected and it is the organizer; in that
            // case nothing is removed and no prompt is shown.
            bool deleteorganizer = true;
            // With no selection the method does nothing.
            if (selectedIndices.Count >= 1)
            {
                // Checking here even if one participant is the organizer then 
                //alert should not shows based on other item check means, there may be a chance for multiple participant
                // so it will checks one by one and verify the conditions
                if (selectedIndices.Count == 1)
                {
                    // Since list view control contains items from index = 0, and participant list contains the participant as soon as added...
                    int j = (int)(lstParticipants.Items[selectedIndices[0]].Tag);
                    // Resolves the single selected row through its Tag, as elsewhere in this
                    // control.
                    Participant participant = participantsList[j] as Participant;

                    if (participant.IsOrganizer == true)
                    {
                        deleteorganizer = false;
                    }
                }
                // get setting
                if (!bool.Parse(Preferences.GetValue("DoNotShowMeAgainPartcipantRemoveAlert", "false")) && deleteorganizer == true)
                {
                    // Reuses a message box already registered under this key, so its settings are
                    // only set up the first time it is created.
                    messageBox = MessageBoxExManager.GetMessageBox("DoNotShowMeAgainPartcipantRemoveAlert");
                    if (messageBox == null)
                    {
                        messageBox = MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainPartcipantRemoveAlert");
                        messageBox.Caption = Utils.GetApplicationResourceString("label_ApplicationTitle");
                        messageBox.Text = Utils.GetApplicationResourceString("message_ConfirmParticipantDelete");
                        messageBox.SaveResponseText = Utils.GetApplicationResourceString("DontShowAgainCaption");
                        // The default button is set to Ignore while only Yes and No are added.
                        messageBox.DefaultButton = MessageBoxExButtons.Ignore;
                        messageBox.AddButtons(MessageBoxButtons.YesNo);
                        // Show the save response check box with (yes, no) buttons
                        messageBox.AllowSaveResponse = true;
                        messageBox.Icon = MessageBoxIcon.Question;
                        messageBox.UseSavedResponse = false;
                    }

                    string response = "Ignore";
                    if (messageBox != null)
                    {
                        //Messagebox appears here.
                        response = messageBox.Show(this);
                        // Set the result
                        Preferences.SetValue("DoNotShowMeAgainPartcipantRemoveAlert", messageBox.SaveResponse.ToString());
                        // Delete the items...
                        if (response == "Yes")
                        {
                            // Marks or removes the participants first, then rebuilds the view from
                            // the updated list.
                            DeleteSelectedItems();
                            RefreshParticipantsList();
                        }
                    }
                    else
                    {
                        DeleteSelectedItems();
                        RefreshParticipantsList();
                    }
                }
                else
                {
                    // Delete the items...
                    if (deleteorganizer)
                    {
                        // Reached when the prompt is turned off; the deletion goes ahead without
                        // asking.
                        DeleteSelectedItems();
                        RefreshParticipantsList();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the tooltip for the participant.
        /// </summary>
        private void ShowParticipantToolTip()
        {
            // The item's Index is -1 once it is no longer in a list view, for example after a
            // refresh replaced all items, so a stale item shows no tip.
            if (this.itemForTooltip != null
                && this.itemForTooltip.Index >= 0)
            {
                // Looks up the hovered participant through the item's Tag; the tooltip body is the
                // participant's e-mail.
                Participant selectedParticipant = participantsList[(int)this.itemForTooltip.Tag] as Participant;
                string tooltipText = selectedParticipant.Email != null ? selectedParticipant.Email : string.Empty;

                if (tooltipText != null && tooltipText != string.Empty)
                {
                    // Returns early when a tip with the same text is already visible, so a timer
                    // tick over the same item does not make it flicker.
                    SuperTooltipInfo sti = this.toolTipParticipants.GetSuperTooltip(lstParticipants);
                    if (sti != null && sti.BodyText != null
                        && sti.BodyText.Equals(tooltipText)
                        && this.toolTipParticipants.IsTooltipVisible)
                    {
                        return;
                    }

                    sti = new SuperTooltipInfo(string.Empty, string.Empty,
                        tooltipText, null,
                        null, eTooltipColor.Gray);

                    // Longer addresses get a wider minimum size; for example, a 30-character
                    // address gives 200 pixels, and a 20-character one gives 150.
                    if (tooltipText.Length > 24)
                    {
                        this.toolTipParticipants.MinimumTooltipSize = new Size(200, 25);
                    }
                    else
                    {
                        this.toolTipParticipants.MinimumTooltipSize = new Size(150, 25);
                    }
                    this.toolTipParticipants.SetSuperTooltip(lstParticipants, sti);

                    // Offset changes the stored point itself, moving the tip 1 pixel right and 10
                    // pixels below the cursor position captured on mouse move.
                    this.pointToShowTooltip.Offset(1, 10);
                    this.toolTipParticipants.ShowTooltip(lstParticipants, this.pointToShowTooltip);
                }
            }
        }

        /// <summary>
        /// Feeds the shared action-item auto-complete list and the name-to-e-mail owner map from
        /// every participant that has an e-mail, including ones marked Removed.
        /// </summary>
        private void AddToAIAutoCompleteList()
        {
            for (int i = 0; i < this.participantsList.Count; i++)
            {
                Participant participant = this.participantsList[i] as Participant;
                if (participant.Email != null && participant.Email != string.Empty)
                {
                    // add to the AI auotcomple list
                    if (!ActionItems.AutoCompleteList.Contains(participant.Name))
                    {
                        // Name and e-mail are added as a pair only when the name is new, so the
                        // e-mail of a second participant with a known name is not added.
                        ActionItems.AutoCompleteList.Add(participant.Name);
                        ActionItems.AutoCompleteList.Add(participant.Email);
                    }

                    // map the owner and email
                    if (!ActionItems.AiOwnersDictionary.Contains(participant.Name))
                    {
                        // For duplicate names the first participant's e-mail stays mapped; later
                        // ones are skipped.
                        ActionItems.AiOwnersDictionary.Add(participant.Name, participant.Email);
                    }
                }
            }
        }

        #endregion

        #region Event Handler(s)

        /// <summary>
        /// Invoked before the participant pControl is shown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Remove and attendance start disabled, since nothing is selected yet;
            // lstParticipants_SelectedIndexChanged turns them on.
            this.btnRemove.Enabled = false;
            this.btnRoleCall.Enabled = false;
            
            //Add to base
            base.OnLoad(e);
        }

        /// <summary>
        /// Hooked to the toolbar Remove button; it goes through the same confirmation path as the
        /// menu and the Delete key.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            RemoveParticipant();
        }

        /// <summary>
        /// Hooked to the toolbar Add button and opens the address book.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ShowAddParticipantDialog();
        }

        /// <summary>
        /// Invoked when the user chooses Add ActoinItem Menu.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void mnuItmAddActionItem_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (lstParticipants.SelectedItems.Count > 0)
            {
                string strAssignedTo = string.Empty;

                // For each of the selected index (selected items)...
                foreach (ListViewItem item in lstParticipants.SelectedItems)
                {
                    // If a valid item...
                    if (item != null)
                    {
                        // Fetch the participant detail and add to the CSV string...
                        Participant participant = participantsList[(int)item.Tag] as Participant;
                        // Builds the names as "Name; " for each selection, in selection order, so
                        // two picks give "Ann; Bob; " with a trailing separator.
                        strAssignedTo += participant.Name + @"; ";
                    }
                }

                // Invoke the event...
                if (ShowActionItemDetailsForm != null)
                    ShowActionItemDetailsForm(new ShowActionItemDetailsFormEventArgs(strAssignedTo));
            }
        }

        /// <summary>
        /// Invoked when the user chooses Add Participant Menu.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void mnuItmAddParticipant_Click(object sender, EventArgs e)
        {
            // Same address-book path as the toolbar Add button and the Insert key.
            ShowAddParticipantDialog();
        }

        /// <summary>
        /// Invoked when the user chooses Remove Participant Menu.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void mnuItmRemoveParticipant_Click(object sender, EventArgs e)
        {
            // Same path as the toolbar button and the Delete key, including the organizer check
            // and the confirmation prompt.
            RemoveParticipant();
        }

        /// <summary>
        /// Invoked when any key is pressed inside the participants list view.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void lstParticipants_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete removes the selection and Insert opens the address book, matching the
            // toolbar.
            if (e.KeyCode == Keys.Delete)
            {
                RemoveParticipant();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                ShowAddParticipantDialog();
            }
        }

        /// <summary>
        /// Fired before the context menu is shown.
        /// </summary>
        private void ctxMnuParticipants_Popup(object sender, EventArgs e)
        {
            // When something is selected this handler changes nothing; the menu keeps the state
            // set by the last right-click.
            if (lstParticipants.SelectedIndices.Count <= 0)
            {
                mnuItmAddActionItem.Enabled = false;
                mnuItmRemoveParticipant.Enabled = false;
                mnuItmRoleCall.Enabled = false;
                mnuItmAddParticipant.Enabled = true;
            }
        }

        /// <summary>
        /// Invoked when the control loses focus.
        /// </summary>
        private void MeetingParticipants_Leave(object sender, EventArgs e)
        {
            // Clears the selection when focus leaves the control, so the selection-changed handler
            // disables Remove and attendance.
            lstParticipants.SelectedItems.Clear();
        }

        /// <summary>
        /// Invoked when the list view has been resized.
        /// </summary>
        private void lstParticipants_Resize(object sender, EventArgs e)
        {
            // Keeps the single column filling the list minus room for a scrollbar whenever the
            // list resizes.
            this.columnParticipant.Width = this.lstParticipants.Width - SCROLLBAR_WIDTH;
        }

        private void lstParticipants_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selectedIndices = lstParticipants.SelectedIndices;
            // Attendance can be toggled only with exactly one row selected; Remove is enabled
            // first and then narrowed below.
            this.mnuItmRoleCall.Enabled = selectedIndices.Count == 1;
            this.btnRoleCall.Enabled = selectedIndices.Count == 1;
            this.btnRemove.Enabled = true;

            if (selectedIndices.Count == 1)
            {
                int nIndex = (int)(lstParticipants.Items[selectedIndices[0]].Tag);
                // A direct cast through the row's Tag, as elsewhere in this control.
                Participant participant = (Participant)participantsList[nIndex];
                // A lone selected organizer cannot be removed, so the toolbar button is disabled.
                if (participant.IsOrganizer)
                {
                    this.btnRemove.Enabled = false;
                }
                // The attendance command shows the opposite of the current state: an absent
                // participant is offered "attended" and the check icon.
                if (participant.IsAbsent)
                {
                    this.btnRoleCall.Image = Utils.GetApplicationResourceImage("Symbol_Check_16");
                    this.btnRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAttended");
                    this.mnuItmRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAttended");
                }
                else
                {
                    this.btnRoleCall.Image = Utils.GetApplicationResourceImage("Symbol_Restricted_16");
                    this.btnRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAbsent");
                    this.mnuItmRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAbsent");
                }
            }
            //Disable the buttons if nothing is selected.
            else if (selectedIndices.Count == 0)
            {
                // With an empty selection, Remove and attendance are disabled. With several rows
                // selected Remove stays on, because DeleteSelectedItems skips the organizer.
                this.btnRemove.Enabled = false;
                this.btnRoleCall.Enabled = false;
            }
        }

        /// <summary>
        /// The hover tooltip is created and shown only the first time; later hovers rely on the
        /// provider's own display.
        /// </summary>
        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            ButtonItem button = sender as ButtonItem;

            if (button == null)
                return;

            if (this.superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent) == null)
            {
                string bodyText = Utils.GetApplicationResourceString("tooltip_AddParticipant");
                SuperTooltipInfo sti = new SuperTooltipInfo(string.Empty, string.Empty,
                                                            bodyText, null, null, eTooltipColor.Gray);
                // Each button's tip has a fixed size sized to its text: 95 pixels here, 115 for
                // Remove, 145 for quick-add and 160 for attendance.
                sti.CustomSize = new Size(95, 25);
                this.superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, sti);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Same one-time tooltip set-up as btnAdd_MouseHover, for the Remove button.
        /// </summary>
        private void btnDelete_MouseHover(object sender, EventArgs e)
        {
            ButtonItem button = sender as ButtonItem;

            if (button == null)
                return;

            if (this.superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent) == null)
            {
                string bodyText = Utils.GetApplicationResourceString("tooltip_RemoveParticipant");
                SuperTooltipInfo sti = new SuperTooltipInfo(string.Empty, string.Empty,
                                                            bodyText, null, null, eTooltipColor.Gray);
                sti.CustomSize = new Size(115, 25);
                this.superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, sti);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Checks the sender as ButtonX, the type of the quick-add button, and not ButtonItem like
        /// the toolbar handlers.
        /// </summary>
        private void btnQuickAdd_MouseHover(object sender, EventArgs e)
        {
            ButtonX button = sender as ButtonX;

            if (button == null)
                return;

            if (this.superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent) == null)
            {
                string bodyText = Utils.GetApplicationResourceString("tooltip_QuickAddParticipant");
                SuperTooltipInfo sti = new SuperTooltipInfo(string.Empty, string.Empty,
                                                            bodyText, null, null, eTooltipColor.Gray);
                sti.CustomSize = new Size(145, 25);
                this.superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, sti);
                superTooltip.ShowTooltip(sender);
            }
        }

        /// <summary>
        /// Same one-time tooltip set-up, for the attendance toolbar button.
        /// </summary>
        private void btnRoleCall_MouseHover(object sender, EventArgs e)
        {
            ButtonItem button = sender as ButtonItem;

            if (button == null)
                return;

            if (this.superTooltip.GetSuperTooltip(sender as System.ComponentModel.IComponent) == null)
            {
                string bodyText = Utils.GetApplicationResourceString("tooltip_PartcipantAttendance");
                SuperTooltipInfo sti = new SuperTooltipInfo(string.Empty, string.Empty,
                                                            bodyText, null, null, eTooltipColor.Gray);
                sti.CustomSize = new Size(160, 25);
                this.superTooltip.SetSuperTooltip(sender as System.ComponentModel.IComponent, sti);
                superTooltip.ShowTooltip(sender);
            }
        }

        private void lstParticipants_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Any click hides a tooltip that is showing before the selection changes.
                HideTooltip();

                // Read before the click changes the selection, so the counts below reflect the
                // selection as it was before this press.
                ListView.SelectedIndexCollection selectedIndices = lstParticipants.SelectedIndices;

                // Right click
                if (e.Button == MouseButtons.Right)
                {
                    // Get the active index from the List view item
                    item = lstParticipants.GetItemAt(e.X, e.Y);
                    // Valid participant is selected in the list view control...
                    if (item != null)
                    {
                        this.mnuItmAddActionItem.Enabled = true;
                        this.mnuItmRemoveParticipant.Enabled = true;

                        Participant participant = participantsList[(int)item.Tag] as Participant;
                        // Disables Remove in the menu when the clicked row is the organizer and
                        // exactly one row was already selected.
                        if (participant != null && selectedIndices.Count == 1 && participant.IsOrganizer == true)
                        {
                            this.mnuItmRemoveParticipant.Enabled = false;
                        }
                    }
                    else
                    {
                        //Cleat the item selection...
                        this.ClearItemSelection();
                        // A right-click on empty space clears the selection and leaves only "Add
                        // Participant" available.
                        this.mnuItmAddActionItem.Enabled = false;
                        this.mnuItmRemoveParticipant.Enabled = false;
                    }
                }
                //Disable the buttons if nothing is selected.
                else if (selectedIndices.Count == 0)
                {
                    // A left-click with nothing selected disables the toolbar buttons that need a
                    // selection.
                    this.btnRemove.Enabled = false;
                    this.btnRoleCall.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                logger.Error("lstParticipants_MouseDown", ex);
            }
        }

        private void lstParticipants_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The sender is the list view this handler is attached to; GetItemAt uses client
                // coordinates from the event.
                System.Windows.Forms.ListView lstView = sender as System.Windows.Forms.ListView;
                System.Windows.Forms.ListViewItem item = lstView.GetItemAt(e.X, e.Y);

                if (item == null)
                {
                    // Hide if the mouse is over no item or in a different control than before...
                    this.HideTooltip();
                }
                else
                {
                    this.itemForTooltip = item;
                    // Stores the pointer in screen coordinates, which is what the tooltip provider
                    // is given later.
                    this.pointToShowTooltip = Cursor.Position;

                    // Starting an already running WinForms timer does not restart it, so the tick
                    // shows the tip for whichever item was stored last.
                    this.timerForTooltip.Start();
                }

            }
            catch (Exception ex)
            {
                logger.Error("lstParticipants_MouseMove", ex);
            }
        }

        private void lstParticipants_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the list hides the tip and forgets the hovered item, so a pending tick
                // shows nothing.
                this.HideTooltip();
            }
            catch (Exception ex)
            {
                logger.Error("lstParticipants_MouseLeave", ex);
            }
        }

        /// <summary>
        /// Clears the list view's tooltip info as well as hiding it; otherwise the same-text check
        /// in ShowParticipantToolTip could stop the next tip.
        /// </summary>
        private void HideTooltip()
        {
            this.toolTipParticipants.HideTooltip();
            this.toolTipParticipants.SetSuperTooltip(lstParticipants, null);
            this.itemForTooltip = null;
        }

        private void timerForTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops first, so the timer fires once per hover and only starts again on the next
                // mouse move.
                this.timerForTooltip.Stop();

                this.ShowParticipantToolTip();
            }
            catch (Exception ex)
            {
                logger.Error("timerForTooltip_Tick", ex);
            }
        }

        /// <summary>
        /// To process the key 
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter in the quick-add box adds the entry and is consumed, so it does not reach a
            // default button on the parent form.
            if ((keyData == Keys.Enter)
                && (this.txtQuickAddParticipant.Focused))
            {
                this.QuickAddParticipant();

                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Shared by the context menu, the toolbar button and a double-click on the list. Each
        /// selected participant's attendance is flipped, not set to one value.
        /// </summary>
        private void mnuItmRoleCall_Click(object sender, EventArgs e)
        {
            try
            {
                // Get the collection of indices added in the list view control.
                ListView.SelectedIndexCollection selectedIndices = lstParticipants.SelectedIndices;

                // Empty checking is done while button is enable
                for (int i = selectedIndices.Count - 1; i >= 0; i--)
                {
                    int nIndex = selectedIndices[i];
                    // Since list view control contains items from index = 0, and participant list contains the
                    //participant as soon as added...
                    ListViewItem item = lstParticipants.Items[nIndex];

                    int j = (int)item.Tag;
                    Participant participant = participantsList[j] as Participant;

                    // The toggle updates the row's icon in place, without a full refresh, so the
                    // Tags and order stay as they are.
                    participant.IsAbsent = !participant.IsAbsent;
                    item.ImageIndex = participant.IsAbsent ? 0 : 1;

                    // Button and menu captions are updated after each participant; with several
                    // selected rows the last one processed decides the caption.
                    if (participant.IsAbsent)
                    {
                        this.btnRoleCall.Image = Utils.GetApplicationResourceImage("Symbol_Check_16");
                        this.btnRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAttended");
                        this.mnuItmRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAttended");
                    }
                    else
                    {
                        this.btnRoleCall.Image = Utils.GetApplicationResourceImage("Symbol_Restricted_16");
                        this.btnRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAbsent");
                        this.mnuItmRoleCall.Text = Utils.GetApplicationResourceString("context_ParticipantAbsent");
                    }

                    // If the participant value is Existing, it has to be marked as Edited now...
                    if (participant.DBStatus == enumDBStatus.Existing)
                        participant.DBStatus = enumDBStatus.Edited;
                }

            }
            catch (Exception ex)
            {
                logger.Error("mnuItmRoleCall_Click", ex);
            }
        }

        /// <summary>
        /// Same path as pressing Enter in the quick-add box.
        /// </summary>
        private void btnQuickAdd_Click(object sender, EventArgs e)
        {
            this.QuickAddParticipant();
        }

        /// <summary>
        /// Decides whether the quick-add text can be added. The out flag tells the caller whether
        /// the text passed the e-mail check, and existingParticipant returns any match found.
        /// </summary>
        private bool CanAddParticipant(out Participant existingParticipant, out bool validEmailAddress)
        {
            // Starts as true, so empty text, and an exception caught below, both report that the
            // text can be added.
            bool canAdd = true;
            existingParticipant = null;
            validEmailAddress = false;
            try
            {
                string strParticipantEmailAddress = this.txtQuickAddParticipant.Text;
                strParticipantEmailAddress = strParticipantEmailAddress.Trim();

                // Check for empty string.
                if (strParticipantEmailAddress != string.Empty)
                {
                    //Check if the email address is valid 
                    if (Utils.IsValidEmail(strParticipantEmailAddress))
                    {
                        validEmailAddress = true;
                        // check if email address alreay exist...
                        if (this.CheckIfParticipantExists(strParticipantEmailAddress, out existingParticipant))
                        {
                            canAdd = false;
                            // A duplicate e-mail only beeps and clears the box;
                            // QuickAddParticipant may then restore it if its status is Removed.
                            Beep(1000, 200);
                            this.txtQuickAddParticipant.Text = string.Empty;
                            this.txtQuickAddParticipant.Focus();
                            logger.Info("CanAddParticipant: User keyed in email already exists in participant's list.");
                        }
                    }
                    // The following code checntains the flow when the user entered invalid email in the textbox.
                    // In this case though it is an invalid email, if the user entered @ then show the message
                    else if (strParticipantEmailAddress.Contains(@"@"))
                    {
                        string message = Utils.GetApplicationResourceString("message_SingleInvalidEmail");
                        MessageBoxExManager.ShowMessage(this, message, MessageBoxIcon.Warning);
                        canAdd = false;
                        this.txtQuickAddParticipant.Text = string.Empty;
                        this.txtQuickAddParticipant.Focus();
                        logger.Info("CanAddParticipant: Invalid email address entered in Participants quick add textbox.");
                    }
                    else
                    {
                        // check if name already exist...
                        string name = strParticipantEmailAddress;
                        // Text without "@" is treated as a name; a case-insensitive match against
                        // an existing name blocks the add.
                        if (this.CheckIfParticipantExistsByName(name, out existingParticipant))
                        {
                            canAdd = false;
                            Beep(1000, 200);
                            this.txtQuickAddParticipant.Text = string.Empty;
                            this.txtQuickAddParticipant.Focus();
                            logger.Info("CanAddParticipant: User keyed in name already exists in participant's list.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("CanAddParticipant: Error while checking if the participant can be added.", ex);
            }
            return canAdd;
        }

        private void QuickAddParticipant()
        {
            try
            {
                // Quick-add accepts either a full e-mail address or a name that the mail client
                // resolves.
                string strParticipantUni = this.txtQuickAddParticipant.Text;

                // if the string is empty we just have to quit the method, there is no valid string to add!
                strParticipantUni = strParticipantUni.Trim();
                // Empty or whitespace-only input returns at once; the finally block still resets
                // the cursors.
                if (strParticipantUni == string.Empty) return;

                Participant existingParticipant;
                bool isEmailAddress;
                if (this.CanAddParticipant(out existingParticipant, out isEmailAddress))
                {
                    if (isEmailAddress)
                    {
                        // A typed address becomes both the name and the e-mail of the new
                        // participant.
                        this.AddParticipant(strParticipantUni, strParticipantUni);
                    }
                    else
                    {
                        //If executing for the first time when calendar/mail add outlook is not open and needs to launched
                        if (!General.EnsureRunningPIM())
                        {
                            return;
                        }
                        PIMManager pimManager = PIMManager.Instance;
                        IPIMAdapter pimAdapter = pimManager.GetAdapter();
                        // An offline store only triggers a warning; name resolution is still
                        // attempted.
                        if (!pimAdapter.IsStoreOnline)
                        {
                            logger.Info("QuickAddParticipant: Store is not online.");
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_GALOffline"), MessageBoxIcon.Warning);
                        }
                        logger.Info("QuickAddParticipant: Resolving the name/ email from PIM Client");
                        string[] buttons = new string[] { Utils.GetApplicationResourceString("label_AddParticipants") };
                        // Resolves the typed name through the mail client; a null result adds
                        // nothing and leaves the text in the box.
                        IPIMRecipients resAB = pimAdapter.GetRecipientFromName(this, strParticipantUni);
                        if (resAB != null)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            this.ParentForm.Cursor = Cursors.WaitCursor;

                            // When no match is found the box is cleared without a message.
                            if (resAB.Count == 0)
                            {
                                this.txtQuickAddParticipant.Text = string.Empty;
                                this.txtQuickAddParticipant.Focus();
                            }
                            for (int indx = 0; indx < resAB.Count; indx++)
                            {
                                IPIMRecipient recipient = resAB[indx];
                                // Each resolved recipient is checked by address, so a name that
                                // resolves to an address already in the list only beeps.
                                if (recipient == null) continue;
                                strParticipantUni = recipient.Address;
                                // check if email address alreay exist...
                                if (this.CheckIfParticipantExists(strParticipantUni, out existingParticipant))
                                {
                                    Beep(1000, 200);
                                    this.txtQuickAddParticipant.Text = string.Empty;
                                    this.txtQuickAddParticipant.Focus();
                                    logger.Info("QuickAddParticipant: After resolving the short name, the participant is found in available participants list.");
                                }
                                else
                                {
                                    // Uses the resolved display name rather than the typed text,
                                    // and AddParticipant refreshes the list once per recipient.
                                    this.AddParticipant(recipient.Name, strParticipantUni);
                                }
                            }
                        }
                    }
                }
                else if (existingParticipant != null && existingParticipant.DBStatus == enumDBStatus.Removed)
                {
                    // It was previously added but later got removed from the list...
                    existingParticipant.DBStatus = enumDBStatus.Existing;
                    this.RefreshParticipantsList();
                }
            }
            catch (Exception ex)
            {
                logger.Error("QuickAddParticipant: Error while adding participant.", ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs on every path, which resets cursors that the early returns never changed as
                // well.
                this.ParentForm.Cursor = Cursors.Default;
            }
        }

        private void AddParticipant(string name, string email)
        {
            Participant participant = new Participant();
            participant.Name = name;
            participant.Email = email;
            // Marked AddedNew, so removing it before saving drops it from the list instead of
            // flagging it Removed.
            participant.DBStatus = enumDBStatus.AddedNew;

            //Add the participants in the list
            this.participantsList.Add(participant);

            // The refresh sorts and re-tags all rows, so the new participant appears in name
            // order.
            this.RefreshParticipantsList();
            // add to aicompleter & map owner-email in dictionary
            this.AddToAIAutoCompleteList();

            // Clears the box and keeps focus there so the next entry can be typed right away.
            this.txtQuickAddParticipant.Text = string.Empty;
            this.txtQuickAddParticipant.Focus();
        }


        /// <summary>
        /// To move focus between the participant controls on viewing recent participant
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab cycles text box, quick-add button, list and back. It is always consumed, even
            // when none of the three has focus, so focus cannot leave the control by Tab.
            if (keyData == (Keys.Tab))
            {
                if (this.txtQuickAddParticipant.Focused)
                {
                    this.btnQuickAdd.Focus();
                }
                else if (this.btnQuickAdd.Focused)
                {
                    this.lstParticipants.Focus();
                }
                else if (this.lstParticipants.Focused)
                {
                    this.txtQuickAddParticipant.Focus();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

    }
}
