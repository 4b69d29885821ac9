using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using DevComponents.DotNetBar;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.Dashboard.Controls;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Application.Tests")]

namespace OblaVan.RentaDor.Application
{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;
    using AB = OblaVan.RentaDor.Application.ActionItem;

    /// <summary>
    /// The program's start and the main window's state: the open meeting rooms, the running
    /// meeting, the timers, the layout lists, the tray reminders and the messages from the add-in.
    /// </summary>
    public partial class RentaDor
    {
        #region Fields

        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(RentaDor));
        private static RentaDor appInstance;

        /// <summary>The program was launched without its window (the add-in's "silent").</summary>
        internal static bool isSilent;
        internal static bool isModalDialogVisible;
        internal static bool appLoaded;

        /// <summary>The first launch argument: dashboard, quickmeeting or silent.</summary>
        private static string commandArg = string.Empty;
        private const string olaCommandDashboard = "dashboard";
        private const string olaCommandQuickMeeting = "quickmeeting";
        private const string olaCommandSilent = "silent";
        private const string olaCommandMeetingAdd = "meetingadd";
        private const string olaCommandMeetingChange = "meetingchange";
        private const string olaCommandMeetingRemove = "meetingremove";

        /// <summary>The open meeting rooms by room name (the name of each one's tab).</summary>
        internal Hashtable meetingRooms = new Hashtable();
        private TabItem runningMeeting;
        private MeetingRoom currentMeeting;
        private Form oldActiveChild;
        private bool openingMeeting;
        private bool ignoreTabClick;
        private bool isExiting;
        private string quickMeetingName = "QuickMeeting";
        private string versionString;

        private System.Windows.Forms.Timer blinkTimer;
        private System.Windows.Forms.Timer durationTimer;
        private Color blinkColor = Color.FromArgb(255, 128, 0);
        private Color tabColor;

        private ArrayList customTemplates = new ArrayList();
        private ArrayList predefinedTemplates = new ArrayList();

        /// <summary>Open action items whose reminder is set; due ones show in the tray balloon.</summary>
        private ArrayList reminderItems;
        private DateTime lastReminderCheck = DateTime.Now;
        private Rectangle normalBounds;

        private Thread messageListener;
        private delegate void MessageHandler(string message);
        private delegate void MeetingMessageHandler(MeetingEntities meeting, enumMeetingRoomMode mode);

        #endregion

        #region Main

        /// <summary>
        /// The program's start: the arguments are those the add-in launches it with.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            RentaDor app = Start(args);
            if (app == null)
            {
                return;
            }
            if (isSilent)
            {
                // Opacity 0 does not hide a window under X without a compositor: a silent start
                // only creates the window and listens until a message brings it up.
                app.RentaDor_Load(app, EventArgs.Empty);
                System.Windows.Forms.Application.Run();
            }
            else
            {
                System.Windows.Forms.Application.Run(app);
            }
        }

        /// <summary>
        /// True when a running program answers on its pipe (as AddInUtils.GetRunningMSWinTitle knocks)
        /// and takes the message.
        /// </summary>
        private static bool SendToRunningProgram(string message)
        {
            object handle = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\OblaVan\RentaDor", "Application", null);
            if (handle == null)
            {
                return false;
            }
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "RentaDor" + handle, PipeDirection.Out))
                {
                    pipe.Connect(1000);
                    byte[] bytes = Encoding.UTF8.GetBytes(message);
                    pipe.Write(bytes, 0, bytes.Length);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the program's objects and joins them in the order the code needs; the window
        /// shows unless the start is silent. Null when a running program took the launch argument.
        /// </summary>
        internal static RentaDor Start(string[] args)
        {
            string command = (args.Length > 0) ? args[0].ToLower() : olaCommandDashboard;
            if (SendToRunningProgram(olaCommandSilent == command ? string.Empty : command))
            {
                return null;
            }
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Mono's WinForms handles an exception from a window's event itself (Application.Exit, whose quit
            // ends only the innermost message loop): the program's handler takes it instead.
            System.Windows.Forms.Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { CurrentDomain_UnhandledException(sender, new UnhandledExceptionEventArgs(e.Exception, true)); };
            ServiceManager.Initialize(Utils.GetApplicationPath() + CommonDefines.APPLICATION_CONFIG_FILE_NAME);

            if (args.Length > 0)
            {
                commandArg = args[0].ToLower();
            }
            isSilent = (olaCommandSilent == commandArg);

            General.EnsureRunningPIMEvent += new General.EnsureRunningPIMHandler(EnsureRunningPIM);

            appInstance = new RentaDor();
            appInstance.CreateImagesFromResource();

            DataCollection.RefreshViewEvent += new DataCollection.RefreshView(appInstance.DataCollection_RefreshViewEvent);
            DataCollection.RefreshViewImmediatelyEvent += new DataCollection.RefreshViewImmediately(appInstance.DataCollection_RefreshViewEvent);
            DataCollection.SetAIReminderEvent += new DataCollection.SetAIReminder(appInstance.DataCollection_SetAIReminderEvent);
            AB.ActionItem.RefreshActiveActionItemViewEvent += new AB.ActionItem.RefreshActiveActionItemViewHandler(appInstance.ActionItem_RefreshActiveActionItemViewEvent);
            ActionItemPreview.EditActionItemEvent += new ActionItemPreview.EditActionItemHandler(appInstance.ActionItemPreview_EditActionItemEvent);
            ActionItemPreview.OpenMeetingInConsole += new ActionItemPreview.OpenMeetingInConsoleHandler(appInstance.MyCapeTownView_OpenMeetingInConsole);

            if (!isSilent)
            {
                appInstance.LoadUIElements();
            }
            appLoaded = true;

            DeleteLegacyCustomLayouts();
            return appInstance;
        }

        #endregion

        #region Constructor

        public RentaDor()
        {
            InitializeComponent();
            appInstance = this;

            // The window stays transparent until LoadUIElements shows it; a silent start never shows it (Main).
            Opacity = 0;
            tabColor = tabStrip.ColorScheme.TabItemBackground;
            normalBounds = Bounds;

            blinkTimer = new System.Windows.Forms.Timer(components);
            blinkTimer.Interval = 500;
            blinkTimer.Tick += new EventHandler(blinkTimer_Tick);
            durationTimer = new System.Windows.Forms.Timer(components);
            durationTimer.Interval = 1000;
            durationTimer.Tick += new EventHandler(durationTimer_Tick);

            versionString = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            SubscribeDotNetBarEvents();
            InitializeDashboard();
        }

        #endregion

        #region Start and exit

        /// <summary>
        /// Runs once the main window exists: the layout lists and the tray icon.
        /// </summary>
        private void PostMainClassInstantiation()
        {
            LoadCustomTemplates();
            dashboard.CurrentView = Navigate.MyRentaDor;
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// A trial shows the Buy buttons; a licensed copy hides them.
        /// </summary>
        private void DisableControlsBasedOnVersion()
        {
            bool isTrial = LicensingInfo.IsTrial;
            btnDashboardBuyNow.Visible = isTrial;
            mnuDashboardHelpBuyRentaDor.Visible = isTrial;
            mnuRecordHelpBuyRentaDor.Visible = isTrial;
            mnuRecordingHelpBuyRentaDor.Visible = isTrial;
            mnuEditHelpBuyRentaDor.Visible = isTrial;
        }

        /// <summary>
        /// Opens the database, sets the action item reminders and loads the mail client. False when the database can't
        /// be used.
        /// </summary>
        private bool InitializeApplication()
        {
            try
            {
                DataManager.DataManager.GetDataManager();
                if (DataCollection.actionItems == null)
                {
                    DataCollection.LoadAllActionItemsFromDatabase();
                }
                DataCollection.FillProjectCollectionFromDatabase();
                SetAIReminder(true, true);
                // The default mail client's adapter is loaded at start (Lotus Notes asks for its password here); its user
                // is the program's user (Users row 1) before a participant of that address can be taken for another.
                if (EnsureRunningPIM(false))
                {
                    DataManager.DataManager.GetDataManager().GetCurrentUser();
                }
                return true;
            }
            catch (DataManagerException ex)
            {
                logger.Fatal("InitializeApplication", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Acts on the launch argument once the window is up: "quickmeeting" opens a quick meeting.
        /// </summary>
        private void InitAppObjects()
        {
            // In the silent path the quick meeting is already being opened.
            if (olaCommandQuickMeeting == commandArg && !openingMeeting)
            {
                BeginInvoke(new MethodInvoker(OpenQuickMeeting));
            }
        }

        /// <summary>
        /// Closes every meeting room (a running meeting is ended with the user's confirmation),
        /// saves the window layout and ends the program. A room that refuses to close keeps the
        /// program running.
        /// </summary>
        internal void ExitApplication()
        {
            while (tabStrip.Tabs.Count > 0)
            {
                tabStrip.SelectedTab = tabStrip.Tabs[0];
                if (!CloseActiveMeetingRoom(true, true) || tabStrip.Tabs.Contains(tabStrip.SelectedTab))
                {
                    return;
                }
            }

            SaveAppWindowState();
            notifyIcon.Visible = false;
            isExiting = true;
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Closing the main window exits the program the same way as File > Exit.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!isExiting)
            {
                e.Cancel = true;
                ExitApplication();
                return;
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Saves "Left,Top,Width,Height,WindowState" for RestoreAppWindowState.
        /// </summary>
        private void SaveAppWindowState()
        {
            if (isSilent)
            {
                return;
            }
            try
            {
                Rectangle bounds = (FormWindowState.Normal == WindowState) ? Bounds : normalBounds;
                string layout = bounds.Left + "," + bounds.Top + "," + bounds.Width + "," + bounds.Height + "," + (int)WindowState;
                DataManager.DataManager.GetDataManager().SetConfiguration("LastSavedLayout", layout);
            }
            catch (DataManagerException ex)
            {
                logger.Error("Failed to save the window layout", ex);
            }
        }

        private void RentaDor_OnMove(object sender, EventArgs e)
        {
            if (FormWindowState.Normal == WindowState)
            {
                normalBounds = Bounds;
            }
        }

        private void RentaDor_OnResize(object sender, EventArgs e)
        {
            if (FormWindowState.Normal == WindowState)
            {
                normalBounds = Bounds;
            }
        }

        private static bool EnsureRunningPIM(bool showBaloon)
        {
            try
            {
                IPIMAdapter pimAdapter = PIMManager.PIMManager.Instance.GetAdapter();
                if (pimAdapter != null && pimAdapter.InitializeAdapter())
                {
                    General.IsPIMAdapterLoaded = true;
                    // The owner of the adapter's dialogs (the address book).
                    pimAdapter.ParentWindow = appInstance;
                    return true;
                }
            }
            catch (PIMAdapterException ex)
            {
                logger.Error("EnsureRunningPIM", ex);
            }

            if (showBaloon && appInstance != null)
            {
                appInstance.notifyIcon.ShowBalloonTip(5000, Utils.ProductName, Utils.GetApplicationResourceString("message_PIMFail"), ToolTipIcon.Warning);
            }
            return false;
        }

        #endregion

        #region Status bar, dashboard refresh and layouts

        internal void SetStatusBarMessage(string message, bool isError)
        {
            statusBarFiller.Text = message;
            if (isError)
            {
                logger.Error(message);
            }
        }

        /// <summary>
        /// Export to Excel writes the list of a meeting, action item or file view; RentaDor Today
        /// has no list, so there only the menu item stays (disabled) and the button is hidden.
        /// </summary>
        internal void ChangeExportToExcelControlStatus(Navigate view)
        {
            dashboard.ActiveListView = GetListView(view);
            bool hasList = dashboard.ActiveListView != null;
            btnExportToExcel.Visible = hasList;
            mnuDashboardExportToExcel.Enabled = hasList;
        }

        private ListView GetListView(Navigate view)
        {
            switch (view)
            {
                case Navigate.PreparedMeetings:
                    return dashboard.PreparedMeetingsView == null ? null : dashboard.PreparedMeetingsView.meetingList.meetingsView;
                case Navigate.ConductedMeetings:
                    return dashboard.ConductedMeetingsView == null ? null : dashboard.ConductedMeetingsView.meetingList.meetingsView;
                case Navigate.AllMeetings:
                    return dashboard.AllMeetingsView == null ? null : dashboard.AllMeetingsView.meetingList.meetingsView;
                case Navigate.OpenActionItems:
                    return dashboard.OpenActionItemsView == null ? null : dashboard.OpenActionItemsView.actionItemList.actionItemsView;
                case Navigate.CompletedActionItems:
                    return dashboard.CompletedActionItemsView == null ? null : dashboard.CompletedActionItemsView.actionItemList.actionItemsView;
                case Navigate.AllActionItems:
                    return dashboard.AllActionItemsView == null ? null : dashboard.AllActionItemsView.actionItemList.actionItemsView;
                case Navigate.MyMeetingsActionItems:
                    return dashboard.MyMeetingsActionItemsView == null ? null : dashboard.MyMeetingsActionItemsView.actionItemList.actionItemsView;
                case Navigate.AllMeetingFiles:
                    return dashboard.AllMeetingFilesView == null ? null : dashboard.AllMeetingFilesView.meetingFileList.meetingFileView;
                case Navigate.LastWeekMeetingFiles:
                    return dashboard.LastWeekMeetingFilesView == null ? null : dashboard.LastWeekMeetingFilesView.meetingFileList.meetingFileView;
                default:
                    return null;
            }
        }

        /// <summary>
        /// DataCollection raises this after refilling its caches, possibly on another thread: the
        /// dashboard's current view is filled again from them.
        /// </summary>
        internal void DataCollection_RefreshViewEvent()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(DataCollection_RefreshViewEvent));
                return;
            }
            if (dashboard != null && dashboard.CurrentView != Navigate.CreateNewMeeting)
            {
                dashboard.navigationPane_OptionSelected(new NavigationEventArgs(dashboard.CurrentView, string.Empty));
            }
        }

        /// <summary>
        /// RentaDor Today shows the meetings in progress, so it is filled again whenever the
        /// dashboard refreshes while it is shown.
        /// </summary>
        internal void RefreshDashboardActiveView()
        {
            if (dashboard != null && Navigate.MyRentaDor == dashboard.CurrentView && dashboard.MyCapeTownView != null)
            {
                dashboard.MyCapeTownView.DisplayBrowserData();
            }
        }

        /// <summary>
        /// The names of the saved custom layouts: the layout files in the custom templates folder.
        /// </summary>
        internal void LoadCustomTemplates()
        {
            customTemplates.Clear();
            try
            {
                string layoutDirectory = FileManager.GetFolder(MeetingComponent.CustomTemplates, 0);
                FileManager.CreateFolder(layoutDirectory);
                string[] layoutFiles = Directory.GetFiles(layoutDirectory, "*.xml");
                Array.Sort(layoutFiles);
                foreach (string layoutFile in layoutFiles)
                {
                    customTemplates.Add(Path.GetFileNameWithoutExtension(layoutFile));
                }
            }
            catch (Exception ex)
            {
                logger.Error("LoadCustomTemplates", ex);
            }
        }

        /// <summary>The built-in layout names, as the layout menus list them.</summary>
        public ArrayList PredefinedTemplates
        {
            get { return predefinedTemplates; }
        }

        /// <summary>The saved custom layout names.</summary>
        public ArrayList CustomTemplates
        {
            get { return customTemplates; }
        }

        /// <summary>
        /// Deletes the named custom layouts' files (Manage Layouts) and lists the rest again.
        /// </summary>
        public void DeletCustomTemplates(ArrayList templateNames)
        {
            string layoutDirectory = FileManager.GetFolder(MeetingComponent.CustomTemplates, 0);
            foreach (string templateName in templateNames)
            {
                string layoutFile = Path.Combine(layoutDirectory, templateName + ".xml");
                try
                {
                    if (File.Exists(layoutFile))
                    {
                        File.Delete(layoutFile);
                    }
                }
                catch (IOException ex)
                {
                    logger.Error("DeletCustomTemplates: " + layoutFile, ex);
                }
            }
            LoadCustomTemplates();
        }

        private void dotNetBarManager_BarDock(object sender, EventArgs e)
        {
            // The menus and toolbars of every screen share the top dock site.
            Bar bar = sender as Bar;
            if (bar != null && eDockSide.Top != bar.DockSide)
            {
                bar.DockSide = eDockSide.Top;
            }
        }

        #endregion

        #region Timers and reminders

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            if (runningMeeting == null)
            {
                blinkTimer.Stop();
                return;
            }
            runningMeeting.BackColor = (runningMeeting.BackColor == blinkColor) ? tabColor : blinkColor;
        }

        private void durationTimer_Tick(object sender, EventArgs e)
        {
            UpdateCurrentTime();
            if (ActiveMdiChild != null)
            {
                UpdateDurationString();
            }

            // A reminder that came due since the last tick shows in the tray.
            DateTime now = DateTime.Now;
            if (reminderItems != null)
            {
                foreach (ActionEntities actionEntity in reminderItems)
                {
                    if (actionEntity.ReminderDateTime > lastReminderCheck && actionEntity.ReminderDateTime <= now)
                    {
                        UpdateReminderBalloon();
                        break;
                    }
                }
            }
            lastReminderCheck = now;
        }

        private void DataCollection_SetAIReminderEvent(bool forceRefresh)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DataCollection.SetAIReminder(DataCollection_SetAIReminderEvent), new object[] { forceRefresh });
                return;
            }
            SetAIReminder(forceRefresh, false);
        }

        /// <summary>
        /// Collects the open action items with a reminder from the action items cache (again
        /// when forceRefresh is set or nothing was collected yet) and, with showReminders, shows
        /// the ones that are due.
        /// </summary>
        internal void SetAIReminder(bool forceRefresh, bool showReminders)
        {
            if (forceRefresh || reminderItems == null)
            {
                ArrayList items = new ArrayList();
                if (DataCollection.actionItems != null)
                {
                    foreach (ActionEntities actionEntity in DataCollection.actionItems)
                    {
                        if (actionEntity.IsReminderActive && ActionItemStatus.Open == actionEntity.Status)
                        {
                            items.Add(actionEntity);
                        }
                    }
                }
                reminderItems = items;
            }

            if (showReminders)
            {
                UpdateReminderBalloon();
            }
        }

        /// <summary>The due action item reminders, one title a line.</summary>
        internal string GetDueReminderText()
        {
            StringBuilder text = new StringBuilder();
            if (reminderItems != null)
            {
                foreach (ActionEntities actionEntity in reminderItems)
                {
                    if (actionEntity.ReminderDateTime <= DateTime.Now)
                    {
                        text.AppendLine(actionEntity.Title + " - " + actionEntity.DueDateTime.ToString("d"));
                    }
                }
            }
            return text.ToString();
        }

        private void UpdateReminderBalloon()
        {
            string text = GetDueReminderText();
            if (text.Length > 0)
            {
                notifyIcon.ShowBalloonTip(10000, Utils.GetApplicationResourceString("title_ActionItemReminder"), text, ToolTipIcon.Info);
            }
        }

        private void meetingRoom_ShowReminderBalloon()
        {
            MeetingRoom meetingRoom = (tabStrip.SelectedTab == null) ? null : meetingRooms[tabStrip.SelectedTab.Name] as MeetingRoom;
            string title = (meetingRoom == null) ? string.Empty : meetingRoom.MeetingTitle;
            notifyIcon.ShowBalloonTip(10000, Utils.ProductName, string.Format(Utils.GetApplicationResourceString("message_MeetingReminder"), title), ToolTipIcon.Info);
        }

        private void meetingRoom_HideReminderBalloon()
        {
            // Hiding and showing the icon again takes its balloon away.
            if (notifyIcon.Visible)
            {
                notifyIcon.Visible = false;
                notifyIcon.Visible = true;
            }
        }

        #endregion

        #region Messages from the add-in

        /// <summary>
        /// The add-in finds the running program through the window handle that RentaDor_Load
        /// writes to HKCU\SOFTWARE\OblaVan\RentaDor "Application", and sends each message as
        /// UTF-8 text, one message a connection, to the named pipe "RentaDor" + that handle. A meeting
        /// message (NamedPipeParser) begins with its mode as an int32, 1 or 2; no text does.
        /// </summary>
        private void StartMessageListener()
        {
            if (messageListener != null)
            {
                return;
            }
            messageListener = new Thread(new ParameterizedThreadStart(ListenForMessages));
            messageListener.IsBackground = true;
            messageListener.Start("RentaDor" + Handle.ToInt32());
        }

        private void ListenForMessages(object pipeName)
        {
            NamedPipeServerStream pipe = null;
            while (true)
            {
                try
                {
                    if (pipe == null)
                    {
                        pipe = new NamedPipeServerStream((string)pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);
                    }
                    pipe.WaitForConnection();
                    // The next instance listens before this one closes, so a message sent meanwhile waits for it.
                    NamedPipeServerStream next = new NamedPipeServerStream((string)pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);
                    MemoryStream received = new MemoryStream();
                    pipe.CopyTo(received);
                    byte[] bytes = received.ToArray();
                    pipe.Dispose();
                    pipe = next;
                    int mode = (bytes.Length < 4) ? 0 : BitConverter.ToInt32(bytes, 0);
                    if (1 == mode || 2 == mode)
                    {
                        MeetingEntities meeting;
                        enumMeetingRoomMode meetingMode;
                        new NamedPipeParser().MakeEntityFromByteStream(bytes, out meeting, out meetingMode);
                        BeginInvoke(new MeetingMessageHandler(OnMeetingMessage), new object[] { meeting, meetingMode });
                    }
                    // An empty connection only asks whether the program runs (AddInUtils.GetRunningMSWinTitle).
                    else if (bytes.Length > 0)
                    {
                        BeginInvoke(new MessageHandler(OnAddInMessage), new object[] { Encoding.UTF8.GetString(bytes) });
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("ListenForMessages", ex);
                    if (pipe != null)
                    {
                        pipe.Dispose();
                        pipe = null;
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Acts on a message from the add-in: "quickmeeting" opens a quick meeting (out of silent
        /// mode); "meetingadd|meetingchange|meetingremove ..." reload the meetings; "dashboard"
        /// brings the window up.
        /// </summary>
        internal void OnAddInMessage(string message)
        {
            logger.Debug("Message from the add-in: " + message);
            string[] parts = message.Trim().Split(' ');
            switch (parts[0].ToLower())
            {
                case olaCommandQuickMeeting:
                    OpenQuickMeeting();
                    break;
                case olaCommandMeetingAdd:
                case olaCommandMeetingChange:
                case olaCommandMeetingRemove:
                    DataCollection.NullifyAndRefillPreviousMeetingsCache();
                    break;
                case olaCommandDashboard:
                    menuItemOpenRentaDor_Click(this, EventArgs.Empty);
                    break;
                default:
                    logger.Error("Unknown message from the add-in: " + message);
                    break;
            }
        }

        /// <summary>
        /// Opens a meeting from the add-in in the meeting room in its mode, as the dashboard's Start
        /// and Prepare do: the program's own copy when it has one, else the new meeting.
        /// </summary>
        private void OnMeetingMessage(MeetingEntities meeting, enumMeetingRoomMode mode)
        {
            menuItemOpenRentaDor_Click(this, EventArgs.Empty);
            // Meetings saved since the dashboard was last shown are not in the cache yet.
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            MeetingEntities cacheMeeting;
            DataCollection.GetPIMMeetingIfAlreadyExists(meeting, out cacheMeeting);
            dashboard_OpenMeeting(new OpenMeetingEventArgs(cacheMeeting == null ? meeting : cacheMeeting, mode));
        }

        #endregion
    }
}
