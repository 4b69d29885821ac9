// Stand-in for Redemption's session side (RDOSession, RDOFolder/RDOFolder2, RDOItems, RDOAddressBook, RDOAddressEntry,
// RDOAddressEntries) over the Outlook stand-in's MailStore. Own code, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class RDOSession
    {
        internal MailStore Store { get { if (!LoggedOn) throw new COMException("The session is not logged on.", unchecked((int)0x80040111)); return MailStore.Open(); } }

        public bool LoggedOn { get; private set; }
        /// <summary>Set to the mail client's NameSpace.MAPIOBJECT to share its session.</summary>
        public object MAPIOBJECT { get { return LoggedOn ? MailStore.Open() : null; } set { LoggedOn = value is MailStore; } }
        public string ProfileName { get { return Store.ProfileName; } }
        public string OutlookVersion { get { return MailStore.Open().Version; } }
        public RDOAddressBook AddressBook { get { return new RDOAddressBook(this); } }
        public RDOAddressEntry CurrentUser { get { XElement user = Store.CurrentUser; return user == null ? null : new RDOAddressEntry(this, user); } }

        /// <summary>
        /// All arguments are ignored and no profile is chosen; Redemption's Logon opens the named
        /// profile with the given password and options.
        /// </summary>
        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMail)
        {
            MailStore.Open();
            LoggedOn = true;
        }

        public void Logoff() { LoggedOn = false; }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
        {
            Store.Folder(FolderName(FolderType));
            return new RDOFolder2(this, FolderName(FolderType));
        }

        /// <summary>
        /// EntryIDStore and Flags are ignored here; Redemption uses EntryIDStore to open the
        /// message in that store.
        /// </summary>
        public RDOMail GetMessageFromID(string EntryID, object EntryIDStore, object Flags)
        {
            XElement item = Store.FindItem(EntryID);
            if (item == null) throw new COMException("The message you specified cannot be found.", unchecked((int)0x8004010F));
            return RDOMail.Wrap(this, item, item.Parent.Name.LocalName);
        }

        internal static string FolderName(rdoDefaultFolders folder)
        {
            switch (folder)
            {
                case rdoDefaultFolders.olFolderCalendar: return "calendar";
                case rdoDefaultFolders.olFolderOutbox: return "outbox";
                case rdoDefaultFolders.olFolderSentMail: return "sent";
                case rdoDefaultFolders.olFolderTasks: return "tasks";
                // Any other folder type falls back to the inbox, while Redemption returns the
                // folder of that type, such as Contacts or Deleted Items.
                default: return "inbox";
            }
        }
    }

    public class RDOFolder
    {
        internal readonly RDOSession Session;
        internal readonly string Name;

        internal RDOFolder(RDOSession session, string name) { Session = session; Name = name; }

        /// <summary>
        /// The store id here is the store file's path as hex UTF-8 text, not the MAPI store entry
        /// id that Redemption gives.
        /// </summary>
        public string StoreID { get { return BitConverter.ToString(System.Text.Encoding.UTF8.GetBytes(Session.Store.FilePath)).Replace("-", ""); } }
        public RDOItems Items { get { return new RDOItems(this, Session.Store.Folder(Name).Elements("item").Select(i => RDOMail.Wrap(Session, i, Name))); } }
    }

    public class RDOFolder2 : RDOFolder
    {
        internal RDOFolder2(RDOSession session, string name) : base(session, name) { }

        /// <summary>The appointments overlapping [Start, End), each occurrence of a recurring one as its own item.</summary>
        public RDOItems GetActivitiesForTimeRange(DateTime Start, DateTime End, bool SortAscending)
        {
            List<RDOMail> activities = new List<RDOMail>();
            foreach (XElement item in Session.Store.Folder(Name).Elements("item"))
            {
                bool recurring = item.Element("recurrence") != null;
                foreach (DateTime start in MailStore.Occurrences(item, Start, End))
                {
                    activities.Add(new RDOAppointmentItem(Session, item, Name, recurring ? start : (DateTime?)null));
                }
            }
            if (SortAscending) activities = activities.OrderBy(a => ((RDOAppointmentItem)a).Start).ToList();
            return new RDOItems(this, activities);
        }
    }

    public class RDOItems : IEnumerable
    {
        private readonly RDOFolder folder;
        private readonly List<RDOMail> items;

        internal RDOItems(RDOFolder folder, IEnumerable<RDOMail> items) { this.folder = folder; this.items = items.ToList(); }

        public int Count { get { return items.Count; } }
        public RDOMail this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }

        /// <summary>A new, unsaved item of the folder; Type is an rdoItemType or a message class such as "IPM.Task".</summary>
        public RDOMail Add(object Type)
        {
            string messageClass = Type is rdoItemType ? ((rdoItemType)Type == rdoItemType.olTaskItem ? "IPM.Task" : (rdoItemType)Type == rdoItemType.olAppointmentItem ? "IPM.Appointment" : "IPM.Note") : (string)Type;
            XElement item = MailStore.NewItem();
            item.SetAttributeValue("messageClass", messageClass);
            RDOMail mail = messageClass.StartsWith("IPM.Task") ? new RDOTaskItem(folder.Session, item, folder.Name)
                : messageClass.StartsWith("IPM.Appointment") ? new RDOAppointmentItem(folder.Session, item, folder.Name, null) : new RDOMail(folder.Session, item, folder.Name);
            items.Add(mail);
            return mail;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class RDOAddressBook
    {
        private readonly RDOSession session;
        internal RDOAddressBook(RDOSession session) { this.session = session; }

        /// <summary>The entry or distribution list the name resolves to ("=name": that exact name); fails when none does.</summary>
        public RDOAddressEntry ResolveName(string Name, object ShowDialog, object ParentWnd)
        {
            return new RDOAddressEntry(session, session.Store.ResolveName(Name));
        }

        /// <summary>Shows the address book window; the picked names come back with Type 1 (first list), 2 or 3. Cancel fails with MAPI_E_USER_CANCEL.</summary>
        public RDORecipients ShowAddressBook(object Recipients, object Title, object OneAddress, object ForceResolution, object RecipLists,
            object ToLabel, object CcLabel, object BccLabel, object ParentWindow)
        {
            string[] labels = new[] { ToLabel, CcLabel, BccLabel }.Take(Convert.ToInt32(RecipLists)).Select(l => l as string ?? "To").ToArray();
            using (AddressBookWindow window = new AddressBookWindow(session.Store.Folder("addressBook"), Title as string, labels, Recipients as string))
            {
                if (window.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    throw new COMException("The user cancelled the operation.", unchecked((int)0x80040113));
                }
                XElement picked = new XElement("item");
                foreach (KeyValuePair<XElement, int> choice in window.Picked)
                {
                    MailStore.AddRecipient(picked, MailStore.Get(choice.Key, "name"), choice.Value).SetAttributeValue("address", (string)choice.Key.Attribute("address"));
                }
                return new RDORecipients(session, picked);
            }
        }
    }

    /// <summary>An address-book entry (Type "SMTP") or a personal distribution list (Type "MAPIPDL", with Members).</summary>
    public class RDOAddressEntry
    {
        private readonly RDOSession session;
        private readonly XElement entry;

        internal RDOAddressEntry(RDOSession session, XElement entry) { this.session = session; this.entry = entry; }

        public string Name { get { return MailStore.Get(entry, "name"); } }
        public string Address { get { return MailStore.Get(entry, "address"); } }
        public string SMTPAddress { get { return Address; } }
        public string Type { get { return entry.Name == "list" ? "MAPIPDL" : "SMTP"; } }
        public RDOAddressEntries Members
        {
            get { return entry.Name == "list" ? new RDOAddressEntries(entry.Elements("member").Select(m => new RDOAddressEntry(session, m))) : null; }
        }
    }

    public class RDOAddressEntries : IEnumerable
    {
        private readonly List<RDOAddressEntry> entries;
        internal RDOAddressEntries(IEnumerable<RDOAddressEntry> entries) { this.entries = entries.ToList(); }

        public int Count { get { return entries.Count; } }
        public IEnumerator GetEnumerator() { return entries.GetEnumerator(); }
    }
}
