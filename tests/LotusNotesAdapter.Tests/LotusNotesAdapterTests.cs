/*
 * Builds a mail-client environment on disk (notes.ini, a mail database and a local and a server
 * address book, all as XML files), then asks PIMManager for its adapter and signs in by answering
 * the password dialog from a timer. LotusNotesSetup runs once for the test class through
 * IClassFixture, and because PIMManager keeps one adapter per process, every test uses that same
 * signed-in adapter. A test that signs in again must therefore end signed in with the correct
 * password. The tests then read meetings, resolve names, send mail and save attachments through
 * the adapter, and check the results against the XML files.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// Lotus Notes as the default mail client, its folder (notes.ini, the mail file, the local and the server's
    /// address book) written here, and the adapter PIMManager loads for it, signed in through its password dialog.
    /// PIMManager keeps one adapter per process, so all tests share it.
    /// </summary>
    public class LotusNotesSetup : MailClientSetup
    {
        /// <summary>
        /// Every fixture file is written under this folder, and the mail test reloads the mail file
        /// from here.
        /// </summary>
        public static readonly string Notes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OblaVan", "RentaDor", "Notes");
        public readonly IPIMAdapter Adapter;

        public LotusNotesSetup()
        {
            // Set before GetAdapter, so that PIMManager hands out the adapter for this client,
            // whose type name the first test checks.
            SetDefaultMailClient("Lotus Notes");
            Directory.CreateDirectory(Path.Combine(Notes, "mail"));
            Directory.CreateDirectory(Path.Combine(Notes, "Mail01"));
            // MailServer's second part names the Mail01 folder holding the server's address book;
            // MailFile is relative to the folder; Location is expected to become ProfileName.
            File.WriteAllLines(Path.Combine(Notes, "notes.ini"), new[] { "[Notes]", "MailServer=CN=Mail01/O=Org",
                "MailFile=mail\\alee.nsf", "NAMES=names.nsf", "Location=Office", "UserName=CN=Ann Lee/O=Org", "Password=secret" });
            // The GetMeetings test expects two results for the month: M1's two occurrences. P1,
            // which has a different AppointmentType and one start, and M2, which starts in the
            // following month, are not among them.
            Database("mail/alee.nsf",
                Appointment("M1", "3", "Planning", new DateTime(2024, 5, 2, 9, 0, 0), new DateTime(2024, 5, 3, 14, 0, 0)),
                Appointment("P1", "0", "Dentist", new DateTime(2024, 5, 2, 12, 0, 0)),
                Appointment("M2", "3", "Later", new DateTime(2024, 6, 20, 9, 0, 0)));
            // The same full name has a different address in each book, so the order in which the
            // books are searched shows in the result; the second person exists only on the server.
            Database("names.nsf", Person("CN=Bob Ray/O=Org", "bob@local.example"));
            Database("Mail01/names.nsf", Person("CN=Bob Ray/O=Org", "bob@server.example"), Person("CN=Cy Dee/O=Org", "cy@server.example"));
            Adapter = OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter();
            SignIn(Adapter, "secret");
        }

        private static void Database(string file, params XElement[] documents)
        {
            new XElement("database", documents).Save(Path.Combine(Notes, file));
        }

        /// <summary>
        /// A null type adds nothing, since XElement ignores null content; each value becomes its
        /// own v element, so a multi-valued item such as the start times gets several.
        /// </summary>
        private static XElement Item(string name, string type, params object[] values)
        {
            return new XElement("item", new XAttribute("name", name), type == null ? null : new XAttribute("type", type),
                values.Select(v => new XElement("v", v)));
        }

        /// <summary>
        /// Repeats is "1" only when more than one start is given. EndDateTime is the first start
        /// plus 90 minutes, so 9:00 gives 10:30. Body is rich text carrying one attachment, whose
        /// bytes are stored as base64 element text.
        /// </summary>
        private static XElement Appointment(string unid, string type, string subject, params DateTime[] starts)
        {
            return new XElement("document", new XAttribute("unid", unid), Item("Form", null, "Appointment"),
                Item("AppointmentType", null, type), Item("Subject", null, subject), Item("Principal", null, "CN=Ann Lee/O=Org"),
                Item("SendTo", null, "CN=Bob Ray/O=Org"), Item("Repeats", null, starts.Length > 1 ? "1" : ""),
                Item("StartDateTime", "datetime", starts.Cast<object>().ToArray()), Item("EndDateTime", "datetime", starts[0].AddMinutes(90)),
                Item("startTime", "datetime", "2024-05-02T09:00:00"), Item("endTime", "datetime", "2024-05-02T10:30:00"),
                new XElement("item", new XAttribute("name", "Body"), new XAttribute("type", "richtext"), new XElement("v", "Agenda"),
                    new XElement("attachment", new XAttribute("name", "plan.txt"), new XAttribute("source", "plan.txt"), Convert.ToBase64String(new byte[] { 1, 2, 3 }))));
        }

        private static XElement Person(string fullName, string address)
        {
            return new XElement("document", Item("Form", null, "Person"), Item("FullName", null, fullName), Item("InternetAddress", null, address));
        }

        /// <summary>InitializeAdapter, with the password typed into its dialog and OK pressed once the dialog shows.</summary>
        public static bool SignIn(IPIMAdapter adapter, string password)
        {
            // This timer ticks on the UI message loop, which the modal dialog shown inside
            // InitializeAdapter keeps pumping. Every 50 ms it looks for the PasswordCollector
            // form, then fills the first TextBox and clicks the accept button. The using block
            // disposes the timer whether InitializeAdapter returns or throws.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PasswordCollector");
                    if (dialog == null)
                        return;
                    // Stopped before the click, so a later tick cannot find the dialog again while
                    // it is closing.
                    timer.Stop();
                    dialog.Controls.OfType<TextBox>().First().Text = password;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                return adapter.InitializeAdapter();
            }
        }
    }

    public class LotusNotesAdapterTests : IClassFixture<LotusNotesSetup>
    {
        private readonly IPIMAdapter adapter;

        public LotusNotesAdapterTests(LotusNotesSetup setup)
        {
            adapter = setup.Adapter;
        }

        [Fact]
        public void InitializeAdapterRefusesAWrongPasswordAndSignsInWithTheRightOne()
        {
            Assert.Equal("LotusNotesAdapter", adapter.GetType().Name);
            // A wrong password makes InitializeAdapter throw PIMAdapterException; the adapter is
            // shared, so the right password is entered straight after.
            Assert.Throws<PIMAdapterException>(() => LotusNotesSetup.SignIn(adapter, "wrong"));
            Assert.True(LotusNotesSetup.SignIn(adapter, "secret"));
            Assert.Equal("Office", adapter.ProfileName);
        }

        [Fact]
        public void TheProgramsUserStaysWhenTheAdaptersUserHasNeitherNameNorAddress()
        {
            using (DAL dal = new DAL())
            {
                dal.InitializeDal();
                // ExecuteTransaction takes parallel lists, one SQL statement for each parameter
                // array, with positional ? markers; this writes user row 1 directly.
                dal.ExecuteTransaction(new ArrayList { "UPDATE Users SET Name = ?, Email = ? WHERE UserId = 1" }, new ArrayList { new object[] { "Ann Lee", "ann@example.com" } });
            }
            // As the program's start does once the adapter is initialised.
            OblaVan.RentaDor.Common.General.IsPIMAdapterLoaded = true;
            // With the adapter marked loaded, the current user is still expected to come from the
            // row just written.
            Assert.Equal("ann@example.com", DataManager.GetDataManager().GetCurrentUser().Email);
            Assert.Equal("Ann Lee", DataManager.GetDataManager().GetCurrentUserName());
        }

        [Fact]
        public void GetMeetingsGivesEachOccurrenceOfTheMeetingsInTheRange()
        {
            ArrayList errors;
            IPIMAppointments meetings = adapter.GetMeetings(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31), true, true, out errors);

            Assert.Equal(2, meetings.Count);
            // The second occurrence starts at 14:00 and lasts the 90 minutes set on the
            // appointment, so it ends at 15:30.
            Assert.Equal(new DateTime(2024, 5, 3, 15, 30, 0), meetings[1].EndTime);
            Assert.Equal("Planning", meetings[1].Subject);
            Assert.True(meetings[0].IsRecurring);
            // The Principal's hierarchical name is expected to come back reduced to its common
            // name.
            Assert.Equal("Ann Lee", meetings[0].Organizer);
            // The recipient resolves through the local address book first, so the local address
            // wins over the server's.
            Assert.Equal("bob@local.example", meetings[0].Recipients[0].Address);
        }

        [Fact]
        public void GetMeetingItemFindsTheMeetingByItsId()
        {
            // Looked up by unid alone; the first argument is null.
            IPIMAppointment meeting = adapter.GetMeetingItem(null, "M2");

            Assert.Equal("Later", meeting.Subject);
            // Duration is in minutes: the end minus the start, 90 here.
            Assert.Equal(90, meeting.Duration);
            Assert.Equal("plan.txt", meeting.Attachments[0].DisplayName);
            // An unknown id gives null rather than an exception.
            Assert.Null(adapter.GetMeetingItem(null, "nothing"));
        }

        [Fact]
        public void SendSummaryMailPutsTheMimeMemoWithItsAttachmentInTheMailFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 7, 8, 9 });
            PIMAttachments attachments = new PIMAttachments();
            attachments.Add(new PIMAttachment { DisplayName = "minutes.png", PathName = file });
            IPIMMailItem mail = adapter.GetMailItemObject();
            mail.To = "bob@local.example";
            mail.Subject = "Minutes";
            mail.HTMLBody = "<p>Done</p>";
            mail.Attachments = attachments;

            // The memo is then found in the mail file by its subject. Its Body holds a MIME entity
            // whose nested parts are the HTML first and the attachment's bytes as base64 second.
            Assert.True(adapter.SendSummaryMail(mail));

            XElement memo = XElement.Load(Path.Combine(LotusNotesSetup.Notes, "mail", "alee.nsf")).Elements("document")
                .Single(d => d.Elements("item").Any(i => (string)i.Attribute("name") == "Subject" && i.Value == "Minutes"));
            XElement[] parts = memo.Elements("item").Single(i => (string)i.Attribute("name") == "Body").Element("entity").Elements("entity").ToArray();
            Assert.Equal("<p>Done</p>", parts[0].Element("content").Value);
            Assert.Equal(Convert.ToBase64String(new byte[] { 7, 8, 9 }), parts[1].Element("content").Value);
        }

        [Fact]
        public void GetEmailAddressByResolvingAsksTheLocalAddressBookThenTheServers()
        {
            Assert.Equal("bob@local.example", adapter.GetEmailAddressByResolving("CN=Bob Ray/O=Org"));
            // A lower-case partial name, present only in the server's book, is still expected to
            // resolve.
            Assert.Equal("cy@server.example", adapter.GetEmailAddressByResolving("cn=cy dee"));
            // An unresolved name gives an empty string, not null.
            Assert.Equal("", adapter.GetEmailAddressByResolving("Nobody"));
        }

        [Fact]
        public void SaveAttachmentAsWritesTheAttachedFile()
        {
            string path = Path.GetTempFileName();

            // Attachment index 0 is the appointment's only attachment, and its bytes are written
            // to the path; index 1 is past the end and gives false.
            Assert.True(adapter.SaveAttachmentAs("M1", DateTime.MinValue, DateTime.MinValue, 0, path));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
            Assert.False(adapter.SaveAttachmentAs("M1", DateTime.MinValue, DateTime.MinValue, 1, path));
        }
    }
}
