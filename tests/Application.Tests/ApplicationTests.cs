/*
 * Drives the program from its start through its private menu handlers and checks the dashboard,
 * meeting rooms, data caches and database rows that they change. The handlers are called by
 * reflection with the same (sender, EventArgs) pair a Click passes. One program window, started by
 * the first constructor run, is shared by every test, so most tests delete the meetings and items
 * they store and restore the preferences they change. A modal window blocks the calling code, so a
 * test first queues its answers with Answer, whose Windows Forms timer ticks inside the dialog's
 * own message loop and answers the topmost window in turn. Work that arrives later (from a second
 * launch, the named pipe or a started process) is awaited with WaitFor, which pumps messages until
 * its condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OblaVan.RentaDor.Application;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.DataManager;
using Xunit;
using ProjectDetails = OblaVan.RentaDor.MeetingRoom.Controls.ProjectDetails;
using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;

namespace RentaDor.Tests
{
    /// <summary>
    /// The program's jobs from its start (RentaDor.Start, as Main joins the classes) on the user's
    /// copy of the shipped database. One class: the program and the data caches are static.
    /// </summary>
    public class ApplicationTests
    {
        /// <summary>
        /// Shared by every test. xUnit builds a new ApplicationTests for each test, so the null
        /// check in the constructor keeps Start to a single call per run.
        /// </summary>
        private static OblaVan.RentaDor.Application.RentaDor app;

        public ApplicationTests()
        {
            // The first Start returns the program's window. A later Start returns null and hands
            // its argument to the running program, as
            // ASecondLaunchHandsItsArgumentToTheRunningProgram checks, so the window must come
            // from this one call.
            if (app == null)
                app = OblaVan.RentaDor.Application.RentaDor.Start(new string[] { "dashboard" });
        }

        /// <summary>Runs a menu item's handler, as its Click does.</summary>
        private static void Click(string handler)
        {
            // The handler is looked up by name among RentaDor's private instance methods. A wrong
            // name gives null from GetMethod and so a NullReferenceException here. An exception
            // thrown inside the handler comes out wrapped in a TargetInvocationException.
            typeof(OblaVan.RentaDor.Application.RentaDor).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(app, new object[] { app, EventArgs.Empty });
        }

        /// <summary>Sets the program's user (Users row 1); an empty name leaves it without name and address.</summary>
        private static void SetProgramUser(string name)
        {
            // Reads DataManager's private dal field by reflection and runs one UPDATE through its
            // ExecuteTransaction. The first list holds the statements and the second holds each
            // statement's parameter array in the same order, filling the placeholders by position:
            // name, then address.
            object dal = typeof(DataManager).GetField("dal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataManager.GetDataManager());
            // An empty name also empties the address, so the user has neither. Any other name gets
            // the fixed example address.
            dal.GetType().GetMethod("ExecuteTransaction", new[] { typeof(System.Collections.ArrayList), typeof(System.Collections.ArrayList) }).Invoke(dal, new object[] {
                new System.Collections.ArrayList { "UPDATE Users SET Name = ?, Email = ? WHERE UserId = 1" }, new System.Collections.ArrayList { new object[] { name, name == string.Empty ? string.Empty : "ann@example.com" } } });
        }

        /// <summary>Answers the modal windows (dialogs, message boxes) in turn, the topmost first.</summary>
        private static List<string> Answer(params Action<Form>[] answers)
        {
            // Answers are used in the order given. Each answer goes to whichever modal window is
            // on top when its turn comes, so the list must cover every modal window that the
            // following call opens.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<string> seen = new List<string>();
            // After an answer, the next four ticks that find a modal window are skipped, about 400
            // ms at the 100 ms interval. This gives the answered window time to close before the
            // new topmost window is taken. Ticks with no modal window don't count down, because
            // the || stops before wait-- runs.
            int wait = 0;
            // This is a Windows Forms timer, so it ticks on the UI thread only while a message
            // loop runs, such as that of the ShowDialog or message box the next call opens. Answer
            // therefore has to be set up before that call, which blocks until the window is
            // answered.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // The last open form that is modal and visible is taken as the topmost one.
                if (dialog == null || wait-- > 0) return;
                wait = 4;
                seen.Add(dialog.GetType().Name + ": " + dialog.Text);
                // The timer is disposed as soon as the last answer is taken, so it never dequeues
                // from an empty queue. A modal window opened after that stays unanswered.
                Action<Form> answer = queue.Dequeue();
                if (queue.Count == 0) timer.Dispose();
                // Posted with BeginInvoke so that the answer runs after this tick returns, through
                // the dialog's own message loop.
                dialog.BeginInvoke((MethodInvoker)delegate { answer(dialog); });
            };
            timer.Start();
            // The list is filled later, while the dialogs are shown, so callers read it only after
            // the blocking call returns. Each entry is the form's type name, a colon and its
            // caption, which the StartsWith checks match against.
            return seen;
        }

        /// <summary>
        /// Closing a modal form ends its ShowDialog with DialogResult.Cancel.
        /// </summary>
        private static void Close(Form dialog) { dialog.Close(); }

        /// <summary>
        /// Setting DialogResult on a modal form ends its ShowDialog with that result, without any
        /// button being clicked.
        /// </summary>
        private static void Ok(Form dialog) { dialog.DialogResult = DialogResult.OK; }

        [Fact]
        public void StartsOnTheDashboard()
        {
            Assert.True(app.dashboard.Visible);
            Assert.Equal("RentaDor - Dashboard", app.Text);
            // A trial (nothing sets a licence) offers Buy.
            Assert.True(app.btnDashboardBuyNow.Visible);
        }

        [Fact]
        public void QuickMeetingRefusesAnEmptyTitle()
        {
            using (QuickMeetingForm form = new QuickMeetingForm())
            {
                Action<Form> ok = dialog => ((Button)dialog.AcceptButton).PerformClick();
                // The answers press OK with the title still empty, close the window that this
                // brings up, then set a title and press OK again. Three windows seen means the
                // form stayed open after the first OK.
                List<string> seen = Answer(ok, Close, dialog => { ((QuickMeetingForm)dialog).MeetingTitle = "Stand-up"; ok(dialog); });
                // Blocks until the third answer's OK closes the form.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.Equal(3, seen.Count);
            }
        }

        [Fact]
        public void QuickMeetingOpensARoomTabAndStartsOneMeetingOnly()
        {
            // Queued before the click, because the click's dialog blocks until it is answered.
            Answer(dialog => { ((QuickMeetingForm)dialog).MeetingTitle = "Stand-up"; ((Button)dialog.AcceptButton).PerformClick(); });
            Click("mnuDashboardFileQuickMeeting_Click");

            Assert.Equal(1, app.meetingRooms.Count);
            Assert.Equal("Stand-up", app.tabStrip.SelectedTab.Text);
            Assert.IsType<MeetingRoom>(app.ActiveMdiChild);

            // Start the meeting; a second start while it runs is refused with a message.
            Click("mnuFileStartMeeting_Click");
            // Starting the meeting puts the room in Record mode.
            Assert.Equal(enumMeetingRoomMode.Record, ((MeetingRoom)app.ActiveMdiChild).MeetingMode);
            List<string> seen = Answer(Close);
            Click("mnuFileStartMeeting_Click");
            // The refused second start shows exactly one modal window, which Close dismisses.
            Assert.Single(seen);

            Click("btnDashboard_Click");
            Assert.Equal("RentaDor - Dashboard", app.Text);
            // Single requires this to be the only open meeting room.
            MeetingRoom room = (MeetingRoom)app.meetingRooms.Values.Cast<object>().Single();
            // Saved from the room, the meeting is the program's own (export and delete are offered for it).
            Assert.True(room.SaveMeeting());
            Assert.True(DataManager.GetDataManager().FetchMeeting((int)room.MeetingId).IsMSMeeting);
            // MeetingId is a ulong, as the 0UL comparison in another test shows, while
            // FetchMeeting takes an int, hence the cast. Deleting the row keeps the shared
            // database free of this meeting for the tests that follow.
            DataManager.GetDataManager().DeleteMeetingFromDatabase(room.MeetingId);
        }

        [Fact]
        public void ASaveInARoomReachedAgainShowsOnTheNextReturnToTheDashboard()
        {
            Answer(dialog => { ((QuickMeetingForm)dialog).MeetingTitle = "Kiln check"; ((Button)dialog.AcceptButton).PerformClick(); });
            Click("mnuDashboardFileQuickMeeting_Click");
            MeetingRoom room = (MeetingRoom)app.ActiveMdiChild;
            Click("btnDashboard_Click");
            Click("mnuDashboardViewMeetingsAll_Click");

            try
            {
                // Back in the room by its tab, saved there, then back on the dashboard.
                app.ShowMeetingRoom(room);
                Assert.True(room.SaveMeeting());
                Click("btnDashboard_Click");
                // In the dashboard's lists, the second column holds the meeting's subject (in the
                // action-item list, the item's title).
                Assert.Contains("Kiln check", app.dashboard.ActiveListView.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            }
            finally
            {
                // Runs even when an assertion fails, so the room is always saved and closed and
                // its row deleted, leaving no open room for later tests.
                app.ShowMeetingRoom(room);
                Click("mnuFileSaveAndClose_Click");
                DataManager.GetDataManager().DeleteMeetingFromDatabase(room.MeetingId);
            }
        }

        [Fact]
        public void AnExportedMeetingImportsBack()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Export round trip";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.IsQuickMeeting = true;
            meeting.ScheduledStartDateTime = meeting.StartDateTime = DateTime.Today.AddDays(-1).AddHours(10);
            meeting.ScheduledEndDateTime = meeting.EndDateTime = meeting.StartDateTime.AddHours(1);
            // A fixed id that is never saved to the database. It only names the folders the export
            // reads the files from.
            meeting.MeetingId = 987654;
            MeetingFiles attached = new MeetingFiles();
            attached.FileName = "agenda.txt";
            // The folder and the file name are joined by plain concatenation, so GetFolder's
            // result has to end in a separator; the expected paths below are built the same way.
            attached.FilePath = FileManager.GetFolder(MeetingComponent.MeetingFile, meeting.MeetingId) + attached.FileName;
            File.WriteAllText(attached.FilePath, "agenda");
            meeting.AttachedFiles.Add(attached);
            // No file is written at this path.
            meeting.MeetingAVFile = FileManager.GetFolder(MeetingComponent.Meetings, meeting.MeetingId) + "987654.wma";
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".msx");
            ExportInfo exportInfo = new ExportInfo();
            exportInfo.ExportFileName = file;
            exportInfo.ExportAttachments = exportInfo.ExportAudioData = true;

            // Closes the one modal window the export shows.
            Answer(Close);
            MeetingImportExporter.ExportMeetingToFile(app, meeting, exportInfo);
            Assert.True(File.Exists(file));
            // The exporting user's files are gone: the imported row points at the copy in the new meeting's folder.
            Directory.Delete(FileManager.GetFolder(MeetingComponent.None, meeting.MeetingId), true);

            // The first window, whose type name starts with MeetingImport, is answered OK and the
            // next one is closed.
            List<string> seen = Answer(Ok, Close);
            Assert.True(MeetingImportExporter.ImportMeetingFromFile(app, app.meetingRooms, file));
            Assert.StartsWith("MeetingImport", seen[0]);
            // previousMeetingsCollection is a static cache. The import is found in it by the
            // GlobalUniqueId the export carries over.
            MeetingEntities imported = DataCollection.previousMeetingsCollection.Cast<MeetingEntities>().Single(m => m.GlobalUniqueId == meeting.GlobalUniqueId);
            Assert.Equal("Export round trip", imported.Subject);
            MeetingEntities stored = DataManager.GetDataManager().FetchMeeting((int)imported.MeetingId);
            // The stored audio path is rebuilt from the new meeting's id; for example, meeting
            // 1234 gets 1234.wma in its own Meetings folder instead of the exported name.
            Assert.Equal(FileManager.GetFolder(MeetingComponent.Meetings, imported.MeetingId) + imported.MeetingId + ".wma", stored.MeetingAVFile);
            string copy = ((MeetingFiles)stored.AttachedFiles[0]).FilePath;
            Assert.Equal(FileManager.GetFolder(MeetingComponent.MeetingFile, imported.MeetingId) + "agenda.txt", copy);
            Assert.Equal("agenda", File.ReadAllText(copy));

            // Imported again, it is overwritten on Yes (the progress window is hidden for the
            // question); afterwards the main window takes clicks again.
            seen = Answer(Ok, dialog => ((Button)dialog.AcceptButton).PerformClick(), Close);
            Assert.True(MeetingImportExporter.ImportMeetingFromFile(app, app.meetingRooms, file));
            // OK on the first window, the accept button on the overwrite question, and Close on
            // the last window make three in all.
            Assert.Equal(3, seen.Count);
            Assert.True(app.Enabled);
            DataManager.GetDataManager().DeleteMeetingFromDatabase(imported.MeetingId);
        }

        [Fact]
        public void ExportMeetingShowsAPreparedMeetingsScheduleAndTakesAPathWithSlashes()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Prepared export";
            meeting.ScheduledStartDateTime = new DateTime(2030, 3, 4, 9, 0, 0);
            meeting.ScheduledEndDateTime = meeting.ScheduledStartDateTime.AddHours(1);
            // Joined by concatenation, relying on GetTempPath's trailing separator. On Linux the
            // result is a path written with forward slashes.
            string file = Path.GetTempPath() + Guid.NewGuid() + ".msx", shown = null;
            Answer(dialog =>
            {
                // Controls.Find with true also searches nested controls. The date and time are
                // read before the file name is set and OK is pressed.
                shown = dialog.Controls.Find("txtMeetingDate", true)[0].Text + " " + dialog.Controls.Find("txtMeetingTime", true)[0].Text;
                dialog.Controls.Find("txtFileName", true)[0].Text = file;
                ((Button)dialog.AcceptButton).PerformClick();
            }, Close);
            MeetingImportExporter.ExportMeeting(app, meeting);
            // Expects the long date, a space, the start's short time, " - " and the end's short
            // time, all in the current culture.
            Assert.Equal(meeting.ScheduledStartDateTime.ToString("D") + " " + meeting.ScheduledStartDateTime.ToString("t") + " - " + meeting.ScheduledEndDateTime.ToString("t"), shown);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void ExportMeetingWithAnEmptyNameReportsAnInvalidPath()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Unnamed export";
            string shown = null;
            Answer(dialog =>
            {
                dialog.Controls.Find("txtFileName", true)[0].Text = string.Empty;
                ((Button)dialog.AcceptButton).PerformClick();
            }, dialog => { shown = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)); Close(dialog); });
            MeetingImportExporter.ExportMeeting(app, meeting);
            // The resource message is a format string whose placeholder takes the extension
            // ".msx".
            Assert.Contains(string.Format(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_InvalidExportPath"), ".msx"), shown);
        }

        [Fact]
        public void ManageProjectsRenamesAndDeletesAProjectAndItsMeetingFollows()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Project meeting";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.ScheduledStartDateTime = DateTime.Today.AddDays(2).AddHours(10);
            meeting.ScheduledEndDateTime = meeting.ScheduledStartDateTime.AddHours(1);
            // Saving gives the meeting the MeetingId that the project then lists.
            DataManager.GetDataManager().SaveMeeting(meeting);
            ProjectEntities project = new ProjectEntities();
            project.ProjectName = "Apollo";
            project.MeetingIDs.Add(meeting.MeetingId);
            DataCollection.UpdateProjects(project, Operations.Add);
            // Selects this project in the dialog's only list box, then clicks the button whose
            // caption is given. Single throws if there is more than one list box or no such
            // button.
            Action<Form, string> press = (dialog, button) =>
            {
                ListBox list = dialog.Controls.OfType<ListBox>().Single();
                list.SelectedItem = list.Items.Cast<ProjectEntities>().Single(p => p.ProjectID == project.ProjectID);
                dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
            Func<string> projectOfMeeting = () =>
            {
                // Reads the meeting back from the prepared-meetings cache, so the check sees what
                // the dashboard shows. It gives null when the meeting has no project.
                ProjectEntities of = DataCollection.GetPreparedMeetingsCollection().Cast<MeetingEntities>().Single(m => m.MeetingId == meeting.MeetingId).Project;
                return of == null ? null : of.ProjectName;
            };

            // Rename... is pressed in the manage window and the new title is entered in
            // ProjectDetails; Close then ends the manage window left on top.
            Answer(dialog => press(dialog, "Rename..."), dialog => { ((ProjectDetails)dialog).ProjectTitle = "Artemis"; ((Button)dialog.AcceptButton).PerformClick(); }, Close);
            Click("mnuManageProjects_Click");
            Assert.Equal("Artemis", projectOfMeeting());

            // Delete is pressed, the window it opens is confirmed with its accept button, and the
            // manage window is closed: three windows in all.
            List<string> seen = Answer(dialog => press(dialog, "Delete"), dialog => ((Button)dialog.AcceptButton).PerformClick(), Close);
            Click("mnuManageProjects_Click");
            Assert.Equal(3, seen.Count);
            Assert.Null(projectOfMeeting());
            // Checks the database as well as the cache, so the project row itself is gone.
            Assert.DoesNotContain(DataManager.GetDataManager().LoadProjectsFromDatabase().Cast<ProjectEntities>(), p => p.ProjectID == project.ProjectID);
            DataManager.GetDataManager().DeleteMeetingFromDatabase(meeting.MeetingId);
        }

        [Fact]
        public void ExportToExcelWritesTheListRows()
        {
            Click("mnuDashboardViewMeetingsAll_Click");
            ListView list = app.dashboard.ActiveListView;
            Assert.NotNull(list);
            Assert.True(app.mnuDashboardExportToExcel.Enabled);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // Takes the dashboard's active list and its current view.
            ExcelWriter writer = new ExcelWriter(list, app.dashboard.CurrentView);
            writer.WriteListViewData();
            // SaveExcelFile asks the file name in a dialog; the worksheet it saves is saved here.
            object sheet = typeof(ExcelWriter).GetField("xlWorksheet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(writer);
            object missing = Missing.Value;
            ((excel2000._Worksheet)sheet).SaveAs(file, missing, missing, missing, false, missing, missing, missing, missing);

            string saved = File.ReadAllText(file);
            // The saved file is searched as plain text, so each item's second-column text only has
            // to appear somewhere in it.
            foreach (ListViewItem item in list.Items)
                Assert.Contains(item.SubItems[1].Text, saved);
            // The list is sorted by date: its header shows the arrow, yet the sheet's header is the caption alone.
            Assert.Contains(">" + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingDateTimeColumn") + "</", saved);
        }

        [Fact]
        public void ANewActionItemShowsAtOnceInTheOpenItemsList()
        {
            // The new item's owner is the program's user.
            SetProgramUser("Ann Lee");
            // Opens the open-items view first, so that the active list is the one the new item
            // should appear in.
            Click("mnuDashboardViewActionOpen_Click");
            // The dialog's first text box takes the title, and the accept button saves the item.
            Answer(dialog => { dialog.Controls.OfType<TextBox>().First().Text = "Order chairs"; ((Button)dialog.AcceptButton).PerformClick(); });
            Click("mnuDashboardFileNewActionItem_Click");
            Assert.Contains("Order chairs", app.dashboard.ActiveListView.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
        }

        [Fact]
        public void AConductedMeetingShowsItsLengthAndItsSummaryMailFollowsThePreferences()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Review";
            meeting.Agenda = "Budget";
            meeting.StartDateTime = DateTime.Today.AddHours(9);
            meeting.EndDateTime = meeting.StartDateTime.AddMinutes(30);
            // Pod names joined by '#'. With Agenda before Meeting Details, the agenda text has to
            // come before the meeting's heading in the mail.
            CoreObjects.C3.Utils.Preferences.SetValue("SummaryEmailPodOrder", "Agenda#Meeting Details");
            try
            {
                using (MeetingRoom room = new MeetingRoom("Review", meeting, enumMeetingRoomMode.Edit))
                {
                    Assert.Equal(meeting.StartDateTime, room.ActualMeetingStartTime);
                    // The meeting runs from 9:00 to 9:30, so the duration is 30 × 60 = 1800
                    // seconds.
                    Assert.Equal(1800, room.MeetingDuration);
                    string mail = room.GetSummaryMailHtml();
                    Assert.True(mail.IndexOf("Budget") < mail.IndexOf("<h2>Review"));
                    Assert.Contains("<img src=", mail);
                }
            }
            finally
            {
                // Puts back the shipped pod order so that later tests see the default mail layout.
                CoreObjects.C3.Utils.Preferences.SetValue("SummaryEmailPodOrder", PreferenceConstants.VALUE_SUMMARY_EMAIL_POD_ORDER);
            }
        }

        [Fact]
        public void ADashboardEditKeepsAParticipantOwnerAndNewActionItemTakesGivenOwnersOnlyFromANamedUser()
        {
            DataManager data = DataManager.GetDataManager();
            // The dialog's first text box takes the title and its first combo box the owner; the
            // accept button then saves.
            Action<Form, string> enter = (dialog, owner) =>
            {
                dialog.Controls.OfType<TextBox>().First().Text = "Call the caterer";
                dialog.Controls.OfType<ComboBox>().First().Text = owner;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            SetProgramUser("Ann Lee");
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Owners";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.ScheduledStartDateTime = meeting.StartDateTime = DateTime.Today.AddHours(9);
            meeting.ScheduledEndDateTime = meeting.EndDateTime = meeting.StartDateTime.AddHours(1);
            meeting.ActionItems.Add(new ActionEntities { Title = "Book the hall", Owner = "Bo Chan", OwnerEmail = "bo@example.com", DueDateTime = DateTime.Today });
            data.SaveMeeting(meeting);
            // The dashboard's Edit of a participant's item, its owner unchanged.
            List<string> seen = Answer(dialog => enter(dialog, "Bo Chan"));
            // A private handler that takes the action item itself as its only argument. The item
            // is found among today's due items by its owner.
            typeof(OblaVan.RentaDor.Application.RentaDor).GetMethod("ActionItemPreview_EditActionItemEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(app, new object[] { data.FetchActionItemsByDueDate(DateTime.Today).Cast<ActionEntities>().Single(a => a.Owner == "Bo Chan") });
            // Only the edit dialog appears, with no further window about the participant owner.
            Assert.Single(seen);
            // The edit reaches the meeting's stored item, whose title is now the one typed.
            Assert.Equal("Call the caterer", ((ActionEntities)data.FetchMeeting((int)meeting.MeetingId).ActionItems[0]).Title);
            data.DeleteMeetingFromDatabase(meeting.MeetingId);

            // File > New Action Item: a named user's items are the user's; a user without a name takes a typed address.
            seen = Answer(dialog => enter(dialog, "cy@example.com"), Close, Close);
            // For a named user, the typed address draws two more windows, both closed. No item is
            // stored for that owner, because the final delete's Single finds exactly one.
            Click("mnuDashboardFileNewActionItem_Click");
            Assert.Equal(3, seen.Count);
            // With the name and address emptied, the same typed owner is taken with no further
            // window.
            SetProgramUser(string.Empty);
            seen = Answer(dialog => enter(dialog, "cy@example.com"));
            Click("mnuDashboardFileNewActionItem_Click");
            Assert.Single(seen);
            // DeleteActionItemsData takes the id as a uint.
            data.DeleteActionItemsData((uint)data.FetchActionItemsByDueDate(DateTime.Today).Cast<ActionEntities>().Single(a => a.Owner == "cy@example.com").ActionId);
        }

        [Fact]
        public void ASavedCustomLayoutIsListedAndDeletedAgain()
        {
            string layoutFile = Path.Combine(OblaVan.RentaDor.Components.FileManager.GetFolder(OblaVan.RentaDor.Components.MeetingComponent.CustomTemplates, 0), "Board.xml");
            File.WriteAllText(layoutFile, "<layout version=\"1\" />");
            app.LoadCustomTemplates();
            // The layout is listed by its file name without the .xml extension.
            Assert.Contains("Board", app.CustomTemplates.Cast<string>());

            app.SetDefaultTemplate("Board");
            // A custom default is stored as the number of MeetingRoomLayout.Custom, written as a
            // string.
            Assert.Equal(((int)MeetingRoomLayout.Custom).ToString(), CoreObjects.C3.Utils.Preferences.GetValue("DefaultLayout", ""));

            // Manage Layouts' dialog builds (its image list has the images its keys name).
            new Templates().Dispose();
            // DeletCustomTemplates takes a list of layout names. It removes each name from
            // CustomTemplates and deletes its file, as the two checks below show.
            app.DeletCustomTemplates(new System.Collections.ArrayList { "Board" });
            Assert.DoesNotContain("Board", app.CustomTemplates.Cast<string>());
            Assert.False(File.Exists(layoutFile));
        }

        [Fact]
        public void MessagesFromTheAddInReachTheProgram()
        {
            // With the static cache cleared first, a non-null value afterwards shows that the
            // message made the program reload its meetings.
            DataCollection.previousMeetingsCollection = null;
            app.OnAddInMessage("meetingchange 040000008200E000 00000000ABCD");
            Assert.NotNull(DataCollection.previousMeetingsCollection);
        }

        /// <summary>Runs the program's messages until the condition holds (at most 10 s).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // At most 200 rounds of 50 ms, that is 10 s. DoEvents lets timer ticks and posted
            // calls run while waiting. When time runs out, WaitFor returns without failing and
            // leaves the assertion after it to fail.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void ASecondLaunchHandsItsArgumentToTheRunningProgram()
        {
            List<string> seen = Answer(Close);
            // The second Start hands "quickmeeting" to the running program and returns null. The
            // program then opens a QuickMeetingForm, which Close dismisses.
            Assert.Null(OblaVan.RentaDor.Application.RentaDor.Start(new string[] { "quickmeeting" }));
            // The handed-over argument arrives later, so the message loop is pumped until the
            // window has been seen.
            WaitFor(() => seen.Count > 0);
            Assert.StartsWith("QuickMeetingForm", seen.Single());
        }

        /// <summary>Sends a meeting message (mode 2, prepare) as NamedPipeParser reads it; returns the room it opens.</summary>
        private static MeetingRoom SendMeeting(string globalId, string file)
        {
            MemoryStream message = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(message);
            // Each string is written as an Int32 byte count followed by its UTF-8 bytes.
            // BinaryWriter.Write(string) would use a 7-bit encoded length instead, so the helper
            // writes its own prefix.
            Action<string> text = value => { byte[] bytes = Encoding.UTF8.GetBytes(value); writer.Write(bytes.Length); writer.Write(bytes); };
            writer.Write(2);
            text("Room 4"); text("Ann"); text("Budget");
            // A count of 2 followed by two name and address pairs. The room's ParticipantList then
            // has 2 entries.
            writer.Write(2);
            text("Bob"); text("bob@example.org"); text("Carol"); text("carol@example.org");
            writer.Write(0);
            // The times are sent as OLE Automation dates; 14:00 today is today's whole-day number
            // plus 14/24, about 0.583.
            writer.Write(DateTime.Today.AddHours(14).ToOADate());
            writer.Write(DateTime.Today.AddHours(15).ToOADate());
            // The third string is the file to attach, whose name becomes the attachment's
            // FileName. The fourth becomes the meeting's Agenda.
            text("PIM-1"); text(""); text(file); text("Figures");
            for (int i = 0; i < 7; i++) text("");
            // The room's GlobalUniqueId is compared with this id to find the room the message
            // opened.
            text(globalId); text(globalId);
            // The pipe name is "RentaDor" followed by the main window's handle as an int, so the
            // message reaches this program instance.
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "RentaDor" + app.Handle.ToInt32(), PipeDirection.Out))
            {
                // Waits up to 1000 ms for the program's pipe server and throws a TimeoutException
                // if it doesn't answer.
                pipe.Connect(1000);
                pipe.Write(message.ToArray(), 0, (int)message.Length);
            }
            // The room opens asynchronously, once the program has read the message.
            WaitFor(() => app.ActiveMdiChild is MeetingRoom && ((MeetingRoom)app.ActiveMdiChild).GlobalUniqueId == globalId);
            return (MeetingRoom)app.ActiveMdiChild;
        }

        [Fact]
        public void AMeetingMessageOpensTheMeetingPreparedAndThenTheProgramsCopy()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(file, "figures");
            string globalId = Guid.NewGuid().ToString();
            MeetingRoom room = SendMeeting(globalId, file);
            Assert.Equal(enumMeetingRoomMode.Prepare, room.MeetingMode);
            Assert.Equal(2, room.MeetingEntities.ParticipantList.Count);
            Assert.Equal("Figures", room.MeetingEntities.Agenda);
            Assert.Equal(Path.GetFileName(file), ((MeetingFiles)room.MeetingEntities.AttachedFiles[0]).FileName);

            Click("mnuFileSaveAndClose_Click");
            Assert.NotEqual(0UL, room.MeetingId);
            // Sent again with the same GlobalUniqueId, the message opens a room with the stored
            // MeetingId, that is, the program's saved copy, not a new meeting.
            Assert.Equal(room.MeetingId, SendMeeting(globalId, file).MeetingId);
            Click("mnuFileSaveAndClose_Click");
            DataManager.GetDataManager().DeleteMeetingFromDatabase(room.MeetingId);
        }

        [Fact]
        public void TheAddressBookShowsOverTheMainWindow()
        {
            // Writes an address book with one entry into the program's folder under the user's
            // application data.
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OblaVan/RentaDor/MailStore.xml"),
                "<mailStore version=\"12.0\"><addressBook><entry name=\"Bob\" address=\"bob@example.org\"/></addressBook></mailStore>");
            Microsoft.Office.Interop.Outlook.Setup.Install(null);
            Assert.True(General.EnsureRunningPIM());
            List<string> seen = Answer(Ok);
            // Ended with OK alone, the call returns null.
            Assert.Null(OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter().DisplayAddressBook(app, null, "Add"));
            Assert.StartsWith("AddressBookWindow", seen.Single());
        }

        [Fact]
        public void OnlineSupportAndBuyOpenTheirAddressesWithXdgOpen()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string opened = Path.Combine(folder, "opened");
            // The script appends its first argument as a line to the file "opened", so each
            // launched address leaves one line.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            // chmod makes the script executable so that it can be found on the PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + folder + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ':' is the Unix PATH separator. Putting the folder first makes this script shadow
            // any real xdg-open.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Click("mnuHelpOnlineSupport_Click");
                Click("mnuHelpBuyRentaDor_Click");
                // Both launches run as separate processes, so the loop waits until both lines have
                // been written.
                WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            // The lines are sorted, so it doesn't matter in which order the two processes wrote
            // them. The expected support line ends in a space, which the handler passes along as
            // part of its address.
            Assert.Equal(new[] { "http://www.helpdesk.example/support ", CoreObjects.C3.Services.ServiceManager.ConfigService.GetValue("ApplicationDefaults", "ShopUrl") },
                File.ReadAllLines(opened).OrderBy(line => line));
        }
    }
}
