/*
 * Builds an XML mail store in a temporary file, registers the mail client that reads it and loads
 * the adapter through PIMManager, then checks the adapter's calendar, mail, task and address
 * lookups against that store. OutlookSetup runs once as the class fixture: it sets MailStore.Path,
 * saves the store, installs, then gets and initializes the adapter, which every test in
 * OutlookAdapterTests receives. Tests read results back from the same file, so sent mail appears
 * under its sent element and edits made to the file are seen by later adapter calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;
using OblaVan.RentaDor.PIMAdapter;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// Outlook as the default mail client (registered by its stand-in's setup), a store written here with a weekly
    /// meeting sent to a person and a distribution list, and the adapter PIMManager loads for it. PIMManager keeps
    /// one adapter per process, so all tests share it.
    /// </summary>
    public class OutlookSetup : MailClientSetup
    {
        /// <summary>
        /// Set once in the constructor after InitializeAdapter, so each test receives an adapter
        /// that is already initialized.
        /// </summary>
        public readonly IPIMAdapter Adapter;

        public OutlookSetup()
        {
            // A random file name keeps each run's store apart; the path is set first because the
            // store is saved there and the tests reload it from there.
            MailStore.Path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            XElement team = new XElement("list", new XAttribute("name", "Project Team"), Person("member", "Cy Dee", "cy@example.com"), Person("member", "Di Fox", "di@example.com"));
            // The calendar holds a weekly recurring meeting (type 1 and mask 2 are Outlook's
            // olRecursWeekly and olMonday) with one entry and the list as attendees, two single
            // meetings, and one item with meetingStatus 0, Outlook's olNonMeeting, which the
            // five-meeting test shows is left out.
            new XElement("mailStore", new XAttribute("version", "11.0.8217.0"), Person("currentUser", "Ann Lee", "ann@example.com"),
                new XElement("addressBook", Person("entry", "Bob Ray", "bob@example.com"), team),
                new XElement("calendar",
                    Item("0A", "Weekly sync", new DateTime(2030, 1, 7, 10, 0, 0), "3", new XElement("recurrence", new XAttribute("type", 1),
                        new XAttribute("dayOfWeekMask", 2), new XAttribute("patternEndDate", "2030-01-28")), Attendee("Bob Ray"), Attendee("Project Team")),
                    Item("0B", "Budget", new DateTime(2030, 1, 9, 14, 0, 0), "3", Attendee("Bob Ray")),
                    Item("0D", "Dentist", new DateTime(2030, 1, 10, 8, 0, 0), "0"),
                    Item("0C", "Review", new DateTime(2030, 3, 4, 9, 0, 0), "3", Attendee("Bob Ray")))).Save(MailStore.Path);
            // Install and GetAdapter come after Save, so the store already exists when
            // InitializeAdapter runs.
            Setup.Install(null);
            Adapter = OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter();
            Adapter.InitializeAdapter();
        }

        private static XElement Person(string kind, string name, string address)
        {
            return new XElement(kind, new XAttribute("name", name), new XAttribute("address", address));
        }

        private static XElement Attendee(string name)
        {
            return new XElement("recipient", new XAttribute("name", name), new XAttribute("type", 1));
        }

        /// <summary>
        /// entryID and globalObjectID are built from the short id, so "0C" gives "0C00" and "0CFF",
        /// the pair the deletion test passes to GetMeetingItem; end is always one hour after start.
        /// </summary>
        private static XElement Item(string id, string subject, DateTime start, string meetingStatus, params XElement[] parts)
        {
            return new XElement("item", new XAttribute("entryID", id + "00"), new XAttribute("globalObjectID", id + "FF"), new XAttribute("subject", subject),
                new XAttribute("organizer", "Ann Lee"), new XAttribute("start", start), new XAttribute("end", start.AddHours(1)),
                new XAttribute("meetingStatus", meetingStatus), parts);
        }
    }

    public class OutlookAdapterTests : IClassFixture<OutlookSetup>
    {
        private readonly IPIMAdapter adapter;

        public OutlookAdapterTests(OutlookSetup setup)
        {
            adapter = setup.Adapter;
        }

        private static XElement Sent(string subject)
        {
            // Reads the file anew on each call; Single throws unless exactly one sent item has the
            // subject, so each send test uses its own subject.
            return XElement.Load(MailStore.Path).Element("sent").Elements("item").Single(m => (string)m.Attribute("subject") == subject);
        }

        [Fact]
        public void GetMeetingsGivesEachOccurrenceAndGetMeetingItemTheirAttendeesWithTheListExpanded()
        {
            ArrayList errors;
            // The range spans the whole first month, taking the four Monday occurrences and the
            // budget meeting but not the later review.
            IPIMAppointments meetings = adapter.GetMeetings(new DateTime(2030, 1, 1), new DateTime(2030, 2, 1), true, true, out errors);

            Assert.Equal("PIMAdapter", adapter.GetType().Name);
            Assert.Empty(errors);
            // Results come in start order: the first weekly occurrence, the budget meeting two
            // days later, then the three remaining weekly occurrences up to the pattern's end
            // date.
            Assert.Equal(new[] { "Weekly sync", "Budget", "Weekly sync", "Weekly sync", "Weekly sync" }, Enumerable.Range(0, meetings.Count).Select(i => meetings[i].Subject));
            // The last occurrence ends at 11:00 because every item lasts one hour from its 10:00
            // start.
            Assert.Equal(new DateTime(2030, 1, 28, 11, 0, 0), meetings[4].EndTime);

            // Starting the range a week later drops the first occurrence, leaving three.
            IPIMAppointments occurrences = adapter.GetMeetingItem("0A00", meetings[0].UniqueId, new DateTime(2030, 1, 14), new DateTime(2030, 1, 31));
            Assert.Equal(3, occurrences.Count);
            // The list attendee is replaced by its two members, listed after the single entry.
            Assert.Equal(new[] { "bob@example.com", "cy@example.com", "di@example.com" },
                Enumerable.Range(0, occurrences[0].Recipients.Count).Select(i => occurrences[0].Recipients[i].Address));
        }

        [Fact]
        public void SendSummaryMailReachesSentWithItsAttachmentsOfTheirKind()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 7, 8, 9 });
            IPIMMailItem mail = adapter.GetMailItemObject();
            mail.To = "bob@example.com";
            mail.Subject = "Minutes";
            mail.HTMLBody = "<p>Done</p>";
            mail.Attachments = new PIMAttachments();
            mail.Attachments.Add(new PIMAttachment { DisplayName = "minutes.bin", PathName = file, Type = AttachmentType.File });
            mail.Attachments.Add(new PIMAttachment { DisplayName = "link", PathName = file, Type = AttachmentType.Reference });

            Assert.True(adapter.SendSummaryMail(mail));

            XElement[] attachments = Sent("Minutes").Elements("attachment").ToArray();
            Assert.Equal(Convert.ToBase64String(new byte[] { 7, 8, 9 }), attachments[0].Value);
            // Types 1 and 4 are Outlook's OlAttachmentType values olByValue and olByReference; the
            // by-value attachment carries the file bytes as base64.
            Assert.Equal(new[] { "1", "4" }, attachments.Select(a => (string)a.Attribute("type")));
        }

        [Fact]
        public void SendActionItemMailWritesTheTaskFileAndSendsItAttached()
        {
            IPIMTaskItem task = adapter.GetTaskItemObject();
            task.Subject = "Draft the plan";
            task.OwnerName = "Bob Ray";
            IPIMMailItem mail = adapter.GetMailItemObject();
            mail.To = "bob@example.com";
            mail.Subject = "Action item";

            // The task is written to a file whose path the sent attachment records, and the
            // attachment's base64 content is the task's XML holding subject and owner.
            Assert.True(adapter.SendActionItemMail(task, mail, true, "Draft/plan"));

            XElement attachment = Sent("Action item").Element("attachment");
            Assert.True(File.Exists((string)attachment.Attribute("pathName")));
            XElement taskFile = XElement.Load(new MemoryStream(Convert.FromBase64String(attachment.Value)));
            Assert.Equal("Draft the plan", (string)taskFile.Attribute("subject"));
            Assert.Equal("Bob Ray", (string)taskFile.Attribute("owner"));
        }

        [Fact]
        public void GetCurrentUserIsTheStoresUser()
        {
            IPIMRecipient user = adapter.GetCurrentUser();

            Assert.Equal("Ann Lee", user.Name);
            Assert.Equal("ann@example.com", user.Address);
        }

        [Fact]
        public void AnUnresolvableNameGivesNoAddressAndAListGivesItsMembers()
        {
            // An unresolved name yields an empty string rather than null, and no recipients.
            Assert.Equal("", adapter.GetEmailAddressByResolving("Nobody"));
            Assert.Equal(0, adapter.GetRecipientFromName(null, "Nobody").Count);
            Assert.Equal("bob@example.com", adapter.GetEmailAddressByResolving("Bob Ray"));
            // Resolving the list name gives one recipient per member.
            Assert.Equal(2, adapter.GetRecipientFromName(null, "Project Team").Count);
        }

        [Fact]
        public void ADeletedMeetingIsNoLongerFound()
        {
            Assert.Equal("Review", adapter.GetMeetingItem("0C00", "0CFF").Subject);

            XDocument store = XDocument.Load(MailStore.Path);
            // Only the file changes and the adapter is not reinitialized, so the null result below
            // shows GetMeetingItem reads the store again. The removed item lies outside the month
            // the first test queries, so test order does not matter.
            store.Root.Element("calendar").Elements("item").Single(i => (string)i.Attribute("entryID") == "0C00").Remove();
            store.Save(MailStore.Path);

            // The two overloads report the loss differently: the single-item one returns null, the
            // ranged one an empty collection.
            Assert.Null(adapter.GetMeetingItem("0C00", "0CFF"));
            Assert.Equal(0, adapter.GetMeetingItem("0C00", "0CFF", new DateTime(2030, 3, 1), new DateTime(2030, 3, 31)).Count);
        }
    }
}
