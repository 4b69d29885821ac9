// Stand-in for the Outlook object model's application side (Microsoft.Office.Interop.Outlook: Application, NameSpace,
// Explorers/Explorer, Inspectors/Inspector, MAPIFolder, Items, View and their events), over the shared MailStore.
// Own code, written from the callers.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ApplicationEvents_11_QuitEventHandler();
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ExplorerEvents_10_CloseEventHandler();
    public delegate void InspectorEvents_10_CloseEventHandler();
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);
    public delegate void ItemsEvents_ItemAddEventHandler(object Item);
    public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
    public delegate void ItemsEvents_ItemRemoveEventHandler();

    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_QuitEventHandler Quit;
        event ApplicationEvents_11_ItemSendEventHandler ItemSend;
    }
    public interface ExplorerEvents_10_Event { event ExplorerEvents_10_CloseEventHandler Close; }
    public interface InspectorEvents_10_Event { event InspectorEvents_10_CloseEventHandler Close; }

    public class Application : ApplicationEvents_11_Event
    {
        private ApplicationEvents_11_QuitEventHandler quit;
        private bool quitting;
        private NameSpace nameSpace;

        public Application()
        {
            Explorers = new Explorers();
            Inspectors = new Inspectors();
        }

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;
        event ApplicationEvents_11_QuitEventHandler ApplicationEvents_11_Event.Quit { add { quit += value; } remove { quit -= value; } }

        public string Name { get { return "Outlook"; } }
        public string Version { get { return MailStore.Open().Version; } }
        public Explorers Explorers { get; private set; }
        public Inspectors Inspectors { get; private set; }
        public COMAddIns COMAddIns { get { return new COMAddIns("Outlook"); } }
        public NameSpace Session { get { return GetNamespace("MAPI"); } }

        public NameSpace GetNamespace(string Type)
        {
            // Type is ignored and every call returns the same cached namespace, while Outlook
            // supports only "MAPI".
            return nameSpace ?? (nameSpace = new NameSpace(this));
        }

        /// <summary>The last explorer window; the first call opens one on the calendar.</summary>
        public Explorer ActiveExplorer()
        {
            // With no explorer open this creates one, where Outlook returns null.
            if (Explorers.Count == 0) Explorers.list.Add(new Explorer(this));
            return Explorers.list[Explorers.Count - 1];
        }

        /// <summary>The last inspector still open, or null.</summary>
        public Inspector ActiveInspector()
        {
            return Inspectors.list.Count == 0 ? null : Inspectors.list[Inspectors.list.Count - 1];
        }

        public object CreateItem(OlItemType ItemType)
        {
            XElement item = MailStore.NewItem();
            // Only appointments get their own type here, and any other OlItemType, task or contact
            // included, comes back as a MailItem, unlike Outlook.
            if (ItemType == OlItemType.olAppointmentItem)
            {
                DateTime start = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
                MailStore.Set(item, "start", start);
                MailStore.Set(item, "end", start.AddMinutes(30));
                return new AppointmentItem(this, item);
            }
            return new MailItem(this, item);
        }

        /// <summary>Closes the windows and raises Quit once.</summary>
        public void Quit()
        {
            if (quitting) return;
            quitting = true;
            foreach (Explorer explorer in Explorers.list.ToArray()) explorer.Close();
            if (quit != null) quit();
        }

        /// <summary>Raises ItemSend; false when a handler cancels the send.</summary>
        internal bool RaiseItemSend(object item)
        {
            bool cancel = false;
            if (ItemSend != null) ItemSend(item, ref cancel);
            return !cancel;
        }

        internal object Wrap(XElement item, string folder)
        {
            return folder == "calendar" ? (object)new AppointmentItem(this, item) : new MailItem(this, item);
        }
    }

    public class Recipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class NameSpace
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        internal NameSpace(Application application) { Application = application; }

        public Application Application { get; private set; }
        public string Type { get { return "MAPI"; } }
        /// <summary>The session's store; handing it to another MAPI library (Redemption) shares the session.</summary>
        public object MAPIOBJECT { get { return MailStore.Open(); } }
        public string CurrentProfileName { get { return MailStore.Open().ProfileName; } }

        public Recipient CurrentUser
        {
            get
            {
                XElement user = MailStore.Open().CurrentUser;
                return user == null ? null : new Recipient { Name = MailStore.Get(user, "name"), Address = MailStore.Get(user, "address") };
            }
        }

        /// <summary>
        /// Logon ignores its profile, password and dialog arguments, and Logoff does nothing, so
        /// the session never ends as it does in Outlook.
        /// </summary>
        public void Logon(object Profile, object Password, object ShowDialog, object NewSession) { MailStore.Open(); }
        public void Logoff() { }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            MAPIFolder folder;
            if (!folders.TryGetValue(FolderType, out folder)) folders[FolderType] = folder = new MAPIFolder(Application, FolderType);
            return folder;
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(Application application, OlDefaultFolders type)
        {
            FolderType = type;
            // Every folder type not named here, contacts or drafts for instance, maps to the inbox
            // and its items, where Outlook gives the requested folder.
            string name = type == OlDefaultFolders.olFolderCalendar ? "calendar" : type == OlDefaultFolders.olFolderOutbox ? "outbox"
                : type == OlDefaultFolders.olFolderSentMail ? "sent" : type == OlDefaultFolders.olFolderTasks ? "tasks" : "inbox";
            Name = name;
            Items = new Items(application, name);
        }

        internal OlDefaultFolders FolderType { get; private set; }
        public string Name { get; private set; }
        public Items Items { get; private set; }
        public OlItemType DefaultItemType
        {
            get { return FolderType == OlDefaultFolders.olFolderCalendar ? OlItemType.olAppointmentItem : FolderType == OlDefaultFolders.olFolderTasks ? OlItemType.olTaskItem : OlItemType.olMailItem; }
        }
    }

    /// <summary>A folder's items; raises ItemAdd/ItemChange/ItemRemove when any part of this process saves into the folder.</summary>
    public class Items
    {
        private readonly Application application;
        private readonly string folder;

        internal Items(Application application, string folder)
        {
            this.application = application;
            this.folder = folder;
            MailStore.ItemEvent += OnItemEvent;
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;
        public event ItemsEvents_ItemChangeEventHandler ItemChange;
        public event ItemsEvents_ItemRemoveEventHandler ItemRemove;

        public int Count { get { return new List<XElement>(MailStore.Open().Folder(folder).Elements("item")).Count; } }

        private void OnItemEvent(string itemFolder, string kind, XElement item)
        {
            if (itemFolder != folder) return;
            if (kind == "add" && ItemAdd != null) ItemAdd(application.Wrap(item, folder));
            else if (kind == "change" && ItemChange != null) ItemChange(application.Wrap(item, folder));
            else if (kind == "remove" && ItemRemove != null) ItemRemove();
        }
    }

    public class View
    {
        public string Name { get; set; }
        public string XML { get; set; }
    }

    public class Explorers
    {
        internal readonly List<Explorer> list = new List<Explorer>();
        public int Count { get { return list.Count; } }
    }

    /// <summary>The main window: its command bars hold the Standard bar (with the built-in New Meeting Request, id 1106) and the Context Menu.</summary>
    public class Explorer : ExplorerEvents_10_Event
    {
        private readonly Application application;
        private ExplorerEvents_10_CloseEventHandler close;

        internal Explorer(Application application)
        {
            this.application = application;
            CommandBars = new CommandBars(application);
            CommandBar standard = CommandBars.Add("Standard", MsoBarPosition.msoBarTop, false, false);
            CommandBarButton newMeeting = (CommandBarButton)standard.Controls.Add(MsoControlType.msoControlButton, 1106, null, null, false);
            newMeeting.Caption = "New Meeting Re&quest";
            // The built-in New Meeting Request is only a Click handler here, so an add-in that
            // sets CancelDefault on this button cannot stop the meeting from opening, unlike in
            // Outlook.
            newMeeting.Click += delegate
            {
                AppointmentItem item = (AppointmentItem)application.CreateItem(OlItemType.olAppointmentItem);
                item.MeetingStatus = OlMeetingStatus.olMeeting;
                item.Display(false);
            };
            CommandBars.Add("Context Menu", MsoBarPosition.msoBarPopup, false, false);
            // The menu bar's File menu (id 30002) with its New submenu (id 30037), where add-ins add their own New entries.
            CommandBarPopup file = (CommandBarPopup)CommandBars.Add("Menu Bar", MsoBarPosition.msoBarMenuBar, true, false).Controls.Add(MsoControlType.msoControlPopup, 30002, null, null, false);
            file.Caption = "&File";
            file.Controls.Add(MsoControlType.msoControlPopup, 30037, null, null, false).Caption = "Ne&w";
            CurrentFolder = application.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
            CurrentView = new View { Name = "Day/Week/Month", XML = "<view type=\"calendar\"><mode>0</mode></view>" };
        }

        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { close += value; } remove { close -= value; } }

        public CommandBars CommandBars { get; private set; }
        public MAPIFolder CurrentFolder { get; set; }
        public object CurrentView { get; set; }

        public void Close()
        {
            application.Explorers.list.Remove(this);
            if (close != null) close();
        }
    }

    public class Inspectors
    {
        internal readonly List<Inspector> list = new List<Inspector>();
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;
        public int Count { get { return list.Count; } }

        internal void Open(Inspector inspector)
        {
            list.Add(inspector);
            if (NewInspector != null) NewInspector(inspector);
        }
    }

    /// <summary>An item's window: its Standard bar has the item's own commands (Send, Save and Close, Recurrence...).</summary>
    public class Inspector : InspectorEvents_10_Event
    {
        private readonly Application application;
        private InspectorEvents_10_CloseEventHandler close;
        private ItemWindow window;

        internal Inspector(Application application, ItemBase item)
        {
            this.application = application;
            CurrentItem = item;
            CommandBars = new CommandBars(application);
            CommandBar standard = CommandBars.Add("Standard", MsoBarPosition.msoBarTop, false, false);
            AddButton(standard, "&Send", delegate { ((ItemBase)CurrentItem).Send(); });
            AppointmentItem appointment = item as AppointmentItem;
            if (appointment != null)
            {
                AddButton(standard, "&Save and Close", delegate { appointment.Close(OlInspectorClose.olSave); });
                AddButton(standard, "Recurrence...", delegate { appointment.GetRecurrencePattern(); appointment.Save(); });
            }
        }

        event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close { add { close += value; } remove { close -= value; } }

        public object CurrentItem { get; private set; }
        public CommandBars CommandBars { get; private set; }
        /// <summary>
        /// Always null in this stub, while Outlook returns the Word document that edits the item's
        /// body.
        /// </summary>
        public object WordEditor { get { return null; } }

        private static void AddButton(CommandBar bar, string caption, Action action)
        {
            CommandBarButton button = (CommandBarButton)bar.Controls.Add(MsoControlType.msoControlButton, 1, null, null, false);
            button.Caption = caption;
            button.Click += delegate { action(); };
        }

        internal void Show(bool modal)
        {
            if (window == null) window = new ItemWindow(this);
            if (modal) window.ShowDialog(); else window.Show();
        }

        public void Close(OlInspectorClose SaveMode)
        {
            if (SaveMode == OlInspectorClose.olSave) ((ItemBase)CurrentItem).Save();
            if (!application.Inspectors.list.Remove(this)) return;
            ((ItemBase)CurrentItem).inspector = null;
            if (window != null && !window.IsDisposed) window.Close();
            if (close != null) close();
        }
    }
}
