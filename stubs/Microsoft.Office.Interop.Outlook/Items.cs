// Stand-in for the Outlook object model's items (Microsoft.Office.Interop.Outlook: MailItem, AppointmentItem,
// MeetingItem, UserProperties/UserProperty, Attachments, RecurrencePattern), each kept as an element of the MailStore.
// Own code, written from the callers.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Items are views over elements of the MailStore: each property reads or writes the element
    /// directly, and Save and Delete move it among the store's folders. Send raises the
    /// Application's ItemSend before anything is filed, so cancelling leaves the store unchanged.
    /// An appointment's Send first saves it as a meeting, then delivers a copy with a new entry ID
    /// as a meeting request.
    /// </summary>
    public abstract class ItemBase
    {
        internal readonly XElement Element;
        internal Inspector inspector;

        internal ItemBase(Application application, XElement element)
        {
            Application = application;
            Element = element;
        }

        internal abstract string FolderName { get; }

        public Application Application { get; private set; }
        public string EntryID { get { return MailStore.Get(Element, "entryID"); } }
        public string Subject { get { return MailStore.Get(Element, "subject"); } set { MailStore.Set(Element, "subject", value); } }
        public string Body { get { return MailStore.GetBody(Element); } set { MailStore.SetBody(Element, value); } }
        /// <summary>
        /// This stub gives back the same text as Body, while in Outlook HTMLBody and Body are
        /// separate HTML and plain-text forms.
        /// </summary>
        public string HTMLBody { get { return Body; } set { Body = value; MailStore.Set(Element, "format", "html"); } }
        public OlImportance Importance { get { return (OlImportance)MailStore.GetInt(Element, "importance", 1); } set { MailStore.Set(Element, "importance", (int)value); } }
        public OlSensitivity Sensitivity { get { return (OlSensitivity)MailStore.GetInt(Element, "sensitivity", 0); } set { MailStore.Set(Element, "sensitivity", (int)value); } }
        public UserProperties UserProperties { get { return new UserProperties(Element); } }
        public Attachments Attachments { get { return new Attachments(Element); } }
        /// <summary>
        /// This is true whenever the element sits in a folder, even after later changes, unlike
        /// Outlook, where Saved turns false once the item is changed.
        /// </summary>
        public bool Saved { get { return Element.Parent != null; } }

        public Inspector GetInspector { get { return inspector ?? (inspector = new Inspector(Application, this)); } }

        /// <summary>Opens the item's window; a true Modal waits for it to close.</summary>
        public void Display(object Modal)
        {
            bool opened = inspector != null && Application.Inspectors.list.Contains(inspector);
            Inspector window = GetInspector;
            if (!opened) Application.Inspectors.Open(window);
            window.Show(Modal is bool && (bool)Modal);
        }

        public void Close(OlInspectorClose SaveMode)
        {
            if (inspector != null) inspector.Close(SaveMode);
            else if (SaveMode == OlInspectorClose.olSave) Save();
        }

        public void Save() { MailStore.Open().SaveItem(FolderName, Element); }
        public void Delete() { MailStore.Open().RemoveItem(Element); }
        public abstract void Send();
    }

    public class MailItem : ItemBase
    {
        internal MailItem(Application application, XElement element) : base(application, element) { }

        internal override string FolderName { get { return "outbox"; } }
        public string To { get { return MailStore.Get(Element, "to") != string.Empty ? MailStore.Get(Element, "to") : string.Join("; ", Element.Elements("recipient").Select(r => MailStore.Get(r, "name"))); } set { MailStore.Set(Element, "to", value); } }
        public string CC { get { return MailStore.Get(Element, "cc"); } set { MailStore.Set(Element, "cc", value); } }
        public string BCC { get { return MailStore.Get(Element, "bcc"); } set { MailStore.Set(Element, "bcc", value); } }

        /// <summary>Raises ItemSend; unless cancelled the mail goes to Sent mail and its window closes.</summary>
        public override void Send()
        {
            if (!Application.RaiseItemSend(this)) return;
            MailStore store = MailStore.Open();
            if (Element.Parent == null) store.Folder("outbox").Add(Element);
            store.Deliver(Element);
            Close(OlInspectorClose.olDiscard);
        }
    }

    public class AppointmentItem : ItemBase
    {
        internal AppointmentItem(Application application, XElement element) : base(application, element) { }

        internal override string FolderName { get { return "calendar"; } }
        public DateTime Start
        {
            get { return MailStore.GetTime(Element, "start"); }
            set { TimeSpan duration = End - Start; MailStore.Set(Element, "start", value); MailStore.Set(Element, "end", value + duration); }
        }
        public DateTime End { get { return MailStore.GetTime(Element, "end"); } set { MailStore.Set(Element, "end", value); } }
        public int Duration { get { return (int)(End - Start).TotalMinutes; } set { End = Start.AddMinutes(value); } }
        public string Location { get { return MailStore.Get(Element, "location"); } set { MailStore.Set(Element, "location", value); } }
        public OlMeetingStatus MeetingStatus { get { return (OlMeetingStatus)MailStore.GetInt(Element, "meetingStatus", 0); } set { MailStore.Set(Element, "meetingStatus", (int)value); } }
        public OlBusyStatus BusyStatus { get { return (OlBusyStatus)MailStore.GetInt(Element, "busyStatus", 2); } set { MailStore.Set(Element, "busyStatus", (int)value); } }
        public bool IsRecurring { get { return Element.Element("recurrence") != null; } }

        /// <summary>The item's recurrence; an item without one becomes weekly on its start day.</summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            if (Element.Element("recurrence") == null)
            {
                Element.Add(new XElement("recurrence", new XAttribute("type", 1), new XAttribute("interval", 1),
                    new XAttribute("dayOfWeekMask", 1 << (int)Start.DayOfWeek), new XAttribute("patternStartDate", MailStore.XmlTime(Start.Date)), new XAttribute("noEndDate", "true")));
            }
            return new RecurrencePattern(Element.Element("recurrence"));
        }

        /// <summary>Sends the meeting request: ItemSend gets a MeetingItem; unless cancelled the meeting is saved and the request reaches Sent mail.</summary>
        public override void Send()
        {
            if (!Application.RaiseItemSend(new MeetingItem(this))) return;
            MeetingStatus = OlMeetingStatus.olMeeting;
            Save();
            XElement request = new XElement(Element);
            request.SetAttributeValue("entryID", MailStore.NewId());
            request.SetAttributeValue("messageClass", "IPM.Schedule.Meeting.Request");
            request.SetAttributeValue("to", string.Join("; ", Element.Elements("recipient").Select(r => MailStore.Get(r, "name"))));
            MailStore.Open().Folder("outbox").Add(request);
            MailStore.Open().Deliver(request);
            Close(OlInspectorClose.olDiscard);
        }
    }

    /// <summary>A meeting request: it carries its appointment and the appointment's custom properties.</summary>
    public class MeetingItem
    {
        private readonly AppointmentItem appointment;
        internal MeetingItem(AppointmentItem appointment) { this.appointment = appointment; }

        public Application Application { get { return appointment.Application; } }
        public string Subject { get { return appointment.Subject; } }
        public UserProperties UserProperties { get { return appointment.UserProperties; } }
        public AppointmentItem GetAssociatedAppointment(bool AddToCalendar) { return appointment; }
    }

    public class UserProperty
    {
        private readonly XElement item;
        internal UserProperty(XElement item, string name) { this.item = item; Name = name; }

        public string Name { get; private set; }
        /// <summary>
        /// This is always olText here, whatever type Add was given, unlike Outlook, which keeps
        /// that type; Value likewise stores and returns text.
        /// </summary>
        public OlUserPropertyType Type { get { return OlUserPropertyType.olText; } }
        public object Value { get { return MailStore.GetProperty(item, Name); } set { MailStore.SetProperty(item, Name, Convert.ToString(value)); } }
    }

    public class UserProperties
    {
        private readonly XElement item;
        internal UserProperties(XElement item) { this.item = item; }

        public int Count { get { return item.Elements("property").Count(); } }
        public UserProperty Find(string Name, object Custom) { return MailStore.GetProperty(item, Name) == null ? null : new UserProperty(item, Name); }

        public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat)
        {
            if (MailStore.GetProperty(item, Name) == null) MailStore.SetProperty(item, Name, string.Empty);
            return new UserProperty(item, Name);
        }
    }

    public class Attachment
    {
        internal Attachment(XElement element) { FileName = MailStore.Get(element, "fileName"); DisplayName = MailStore.Get(element, "displayName"); }
        public string FileName { get; private set; }
        public string DisplayName { get; private set; }
    }

    public class Attachments
    {
        private readonly XElement item;
        internal Attachments(XElement item) { this.item = item; }

        public int Count { get { return item.Elements("attachment").Count(); } }

        /// <summary>Attaches the file Source; Type is an OlAttachmentType value (by value when missing).</summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            return new Attachment(MailStore.AddAttachment(item, (string)Source, Type is int ? (int)Type : 1, DisplayName as string));
        }
    }

    public class RecurrencePattern
    {
        private readonly XElement pattern;
        internal RecurrencePattern(XElement pattern) { this.pattern = pattern; }

        public bool NoEndDate { get { return MailStore.Get(pattern, "noEndDate") == "true"; } set { MailStore.Set(pattern, "noEndDate", value); } }
        public DateTime PatternStartDate { get { return MailStore.GetTime(pattern, "patternStartDate"); } set { MailStore.Set(pattern, "patternStartDate", value); } }
        public DateTime PatternEndDate { get { return MailStore.GetTime(pattern, "patternEndDate"); } set { MailStore.Set(pattern, "patternEndDate", value); NoEndDate = false; } }
    }
}
