// Stand-in for Redemption's message objects (RDOMail, RDOAppointmentItem, RDOTaskItem, RDORecipients/RDORecipient,
// RDOAttachments/RDOAttachment, RDORecurrencePattern), each over an element of the Outlook stand-in's MailStore.
// Own code, written from the callers.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public class RDOMail
    {
        internal readonly RDOSession Session;
        internal readonly XElement Element;
        internal readonly string Folder;

        internal RDOMail(RDOSession session, XElement element, string folder) { Session = session; Element = element; Folder = folder; }

        internal static RDOMail Wrap(RDOSession session, XElement item, string folder)
        {
            string messageClass = MailStore.Get(item, "messageClass");
            if (folder == "calendar") return new RDOAppointmentItem(session, item, folder, null);
            if (folder == "tasks" || messageClass.StartsWith("IPM.Task")) return new RDOTaskItem(session, item, folder);
            return new RDOMail(session, item, folder);
        }

        public string EntryID { get { return MailStore.Get(Element, "entryID"); } }
        public string MessageClass { get { return MailStore.Get(Element, "messageClass"); } }
        public string Subject { get { return MailStore.Get(Element, "subject"); } set { MailStore.Set(Element, "subject", value); } }
        public string Body { get { return MailStore.GetBody(Element); } set { MailStore.SetBody(Element, value); } }
        public string HTMLBody { get { return Body; } set { Body = value; MailStore.Set(Element, "format", "html"); } }
        public string To { get { return MailStore.Get(Element, "to"); } set { MailStore.Set(Element, "to", value); } }
        public string CC { get { return MailStore.Get(Element, "cc"); } set { MailStore.Set(Element, "cc", value); } }
        public string BCC { get { return MailStore.Get(Element, "bcc"); } set { MailStore.Set(Element, "bcc", value); } }
        public int Importance { get { return MailStore.GetInt(Element, "importance", 1); } set { MailStore.Set(Element, "importance", value); } }
        public int Sensitivity { get { return MailStore.GetInt(Element, "sensitivity", 0); } set { MailStore.Set(Element, "sensitivity", value); } }
        public RDORecipients Recipients { get { return new RDORecipients(Session, Element); } }
        public RDOAttachments Attachments { get { return new RDOAttachments(Element); } }
        public virtual object Parent { get { return new RDOFolder2(Session, Folder); } }

        public object get_Fields(object PropTag) { return Properties.Get(Session.Store, Element, PropTag); }
        public void set_Fields(object PropTag, object Value) { Properties.Set(Session.Store, Element, PropTag, Value); }
        public int GetIDsFromNames(string GUID, object ID) { return Properties.GetIDsFromNames(Session.Store, GUID, ID); }

        public void Save() { Session.Store.SaveItem(Folder, Element); }
        public void Delete() { Session.Store.RemoveItem(Element); }

        /// <summary>Submits the message: it waits in the Outbox until the transport (MAPIUtils.DeliverNow) moves it to Sent mail.</summary>
        public void Send()
        {
            if (Element.Elements("recipient").Count() == 0 && To == string.Empty)
            {
                throw new COMException("There must be at least one name or distribution list in the To, Cc, or Bcc box.", unchecked((int)0x80040605));
            }
            Element.SetAttributeValue("submitted", "true");
            Session.Store.SaveItem("outbox", Element);
        }
    }

    public class RDOAppointmentItem : RDOMail
    {
        private readonly DateTime? occurrenceStart;

        /// <summary>occurrenceStart: for one occurrence of a recurring item, its start.</summary>
        internal RDOAppointmentItem(RDOSession session, XElement element, string folder, DateTime? occurrenceStart) : base(session, element, folder)
        {
            this.occurrenceStart = occurrenceStart;
        }

        private TimeSpan Length { get { return MailStore.GetTime(Element, "end") - MailStore.GetTime(Element, "start"); } }
        public DateTime Start { get { return occurrenceStart ?? MailStore.GetTime(Element, "start"); } set { MailStore.Set(Element, "start", value); } }
        public DateTime End { get { return Start + Length; } set { MailStore.Set(Element, "end", value); } }
        public int Duration { get { return (int)Length.TotalMinutes; } }
        public string Location { get { return MailStore.Get(Element, "location"); } set { MailStore.Set(Element, "location", value); } }
        public string Organizer { get { return MailStore.Get(Element, "organizer"); } }
        public string RequiredAttendees
        {
            get { return string.Join("; ", Element.Elements("recipient").Where(r => MailStore.GetInt(r, "type", 1) == 1).Select(r => MailStore.Get(r, "name"))); }
        }
        public bool IsRecurring { get { return Element.Element("recurrence") != null; } }
        public rdoMeetingStatus MeetingStatus { get { return (rdoMeetingStatus)MailStore.GetInt(Element, "meetingStatus", 0); } }
        public rdoRecurrenceState RecurrenceState
        {
            get { return !IsRecurring ? rdoRecurrenceState.rdoApptNotRecurring : occurrenceStart.HasValue ? rdoRecurrenceState.rdoApptOccurrence : rdoRecurrenceState.rdoApptMaster; }
        }
        /// <summary>An occurrence's parent is its recurring (master) item.</summary>
        public override object Parent { get { return occurrenceStart.HasValue ? new RDOAppointmentItem(Session, Element, Folder, null) : base.Parent; } }

        public RDORecurrencePattern GetRecurrencePattern() { return IsRecurring ? new RDORecurrencePattern(Element) : null; }
    }

    public class RDOTaskItem : RDOMail
    {
        internal RDOTaskItem(RDOSession session, XElement element, string folder) : base(session, element, folder) { }

        public string Owner { get { return MailStore.Get(Element, "owner"); } set { MailStore.Set(Element, "owner", value); } }
        public rdoTaskStatus Status { get { return (rdoTaskStatus)MailStore.GetInt(Element, "status", 0); } set { MailStore.Set(Element, "status", (int)value); } }
        public bool ReminderSet { get { return MailStore.Get(Element, "reminderSet") == "true"; } set { MailStore.Set(Element, "reminderSet", value); } }
        public DateTime ReminderTime { get { return MailStore.GetTime(Element, "reminderTime"); } set { MailStore.Set(Element, "reminderTime", value); } }
        public DateTime StartDate { get { return MailStore.GetTime(Element, "startDate"); } set { MailStore.Set(Element, "startDate", value); } }
        public DateTime DueDate { get { return MailStore.GetTime(Element, "dueDate"); } set { MailStore.Set(Element, "dueDate", value); } }

        /// <summary>Writes the task, with its attachments, to a file of its own.</summary>
        public void SaveAs(string Path, object Type)
        {
            new XDocument(new XElement(Element)).Save(Path);
        }
    }

    public class RDORecipients : IEnumerable
    {
        private readonly RDOSession session;
        private readonly XElement item;

        internal RDORecipients(RDOSession session, XElement item) { this.session = session; this.item = item; }

        public int Count { get { return item.Elements("recipient").Count(); } }
        public RDORecipient Item(object Index) { return new RDORecipient(session, item.Elements("recipient").ElementAt(Convert.ToInt32(Index) - 1)); }
        public RDORecipient Add(object Name) { return new RDORecipient(session, MailStore.AddRecipient(item, (string)Name, 1)); }
        public void Remove(int Index) { item.Elements("recipient").ElementAt(Index - 1).Remove(); }
        public IEnumerator GetEnumerator() { return item.Elements("recipient").Select(r => new RDORecipient(session, r)).ToList().GetEnumerator(); }
    }

    public class RDORecipient
    {
        private readonly RDOSession session;
        private readonly XElement recipient;

        internal RDORecipient(RDOSession session, XElement recipient) { this.session = session; this.recipient = recipient; }

        public string Name { get { return MailStore.Get(recipient, "name"); } }
        public string Address { get { return MailStore.Get(recipient, "address"); } }
        public int Type { get { return MailStore.GetInt(recipient, "type", 1); } set { MailStore.Set(recipient, "type", value); } }

        /// <summary>The address-book entry or list of that name, else a one-off entry with the recipient's own address.</summary>
        public RDOAddressEntry AddressEntry
        {
            get
            {
                try
                {
                    return new RDOAddressEntry(session, session.Store.ResolveName("=" + Name));
                }
                catch (COMException)
                {
                    return Address == string.Empty ? null : new RDOAddressEntry(session, new XElement("entry", new XAttribute("name", Name), new XAttribute("address", Address)));
                }
            }
        }
    }

    public class RDOAttachments
    {
        private readonly XElement item;
        internal RDOAttachments(XElement item) { this.item = item; }

        public int Count { get { return item.Elements("attachment").Count(); } }
        public RDOAttachment this[object Index] { get { return new RDOAttachment(item.Elements("attachment").ElementAt(Convert.ToInt32(Index) - 1)); } }

        /// <summary>Attaches the file Source; Type is an rdoAttachmentType value (by value when missing).</summary>
        public RDOAttachment Add(object Source, object Type, object Position, object DisplayName)
        {
            return new RDOAttachment(MailStore.AddAttachment(item, (string)Source, Type is int ? (int)Type : 1, DisplayName as string));
        }
    }

    public class RDOAttachment
    {
        private readonly XElement attachment;
        internal RDOAttachment(XElement attachment) { this.attachment = attachment; }

        public rdoAttachmentType Type { get { return (rdoAttachmentType)MailStore.GetInt(attachment, "type", 1); } }
        public string DisplayName { get { return MailStore.Get(attachment, "displayName"); } }
        public string FileName { get { return MailStore.Get(attachment, "fileName"); } }
        public string PathName { get { return MailStore.Get(attachment, "pathName"); } }
        public int Size { get { return Type == rdoAttachmentType.olByReference ? 0 : Convert.FromBase64String(attachment.Value).Length; } }

        public void SaveAsFile(string Path)
        {
            if (Type == rdoAttachmentType.olByReference) File.Copy(PathName, Path, true);
            else File.WriteAllBytes(Path, Convert.FromBase64String(attachment.Value));
        }
    }

    public class RDORecurrencePattern
    {
        private readonly XElement item;
        private readonly XElement pattern;

        internal RDORecurrencePattern(XElement item) { this.item = item; pattern = item.Element("recurrence"); }

        private DateTime Start { get { return MailStore.GetTime(item, "start"); } }
        public rdoRecurrenceType RecurrenceType { get { return (rdoRecurrenceType)MailStore.GetInt(pattern, "type", 1); } }
        public int Interval { get { return MailStore.GetInt(pattern, "interval", 1); } }
        public int DayOfWeekMask { get { return MailStore.GetInt(pattern, "dayOfWeekMask", 1 << (int)Start.DayOfWeek); } }
        public int DayOfMonth { get { return MailStore.GetInt(pattern, "dayOfMonth", 0); } }
        public int MonthOfYear { get { return MailStore.GetInt(pattern, "monthOfYear", 0); } }
        public int Occurrences { get { return MailStore.GetInt(pattern, "occurrences", 0); } }
        public bool NoEndDate { get { return MailStore.Get(pattern, "noEndDate") == "true"; } }
        public DateTime PatternStartDate { get { DateTime date = MailStore.GetTime(pattern, "patternStartDate"); return date == DateTime.MinValue ? Start.Date : date; } }
        public DateTime PatternEndDate { get { return MailStore.GetTime(pattern, "patternEndDate"); } }
        public DateTime StartTime { get { return Start; } }
        public DateTime EndTime { get { return MailStore.GetTime(item, "end"); } }
        public int Duration { get { return (int)(EndTime - Start).TotalMinutes; } }
    }
}
