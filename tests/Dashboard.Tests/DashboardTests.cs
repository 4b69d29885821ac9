/*
 * Drives the dashboard's views end to end against a database and mail store prepared once by
 * DashboardSetup: meeting lists and previews, action item lists, meeting files and the summary
 * page. DashboardSetup writes a mail store file naming the current user, installs the database,
 * answers the events the program's start would subscribe, and saves three meetings whose files and
 * minutes go into their folders before the caches are refilled. Each test builds views inside its
 * own host form, fills their lists, then clicks toolbar items, invokes private handlers through
 * reflection or answers dialogs through Answer, and asserts on list columns, rendered HTML, the
 * database or open mail windows. Tests that add meetings of their own refill the caches
 * themselves, and Fixture narrows rows to the three shared meetings so those additions do not
 * change expected orders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Outlook;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.Dashboard.Controls;
using OblaVan.RentaDor.DataManager;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// The user's copy of the shipped database with a prepared meeting, a conducted one with action items and a
    /// file, an older conducted one with a file, and Outlook (its stand-in) as the mail client for the mails.
    /// </summary>
    public class DashboardSetup : MailClientSetup
    {
        /// <summary>
        /// One DataManager shared by the fixture and, through setup, by every test that saves or
        /// fetches meetings.
        /// </summary>
        public readonly DataManager DataManager = DataManager.GetDataManager();
        public readonly MeetingEntities Prepared, Conducted, Older;

        public DashboardSetup()
        {
            // A random file per fixture, so each run starts from its own mail store; the saved XML
            // names the current user the mail client reports.
            MailStore.Path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            new XElement("mailStore", new XAttribute("version", "11.0.8217.0"),
                new XElement("currentUser", new XAttribute("name", "Ann Lee"), new XAttribute("address", "ann@example.com"))).Save(MailStore.Path);
            Setup.Install(null);
            // What the program's start subscribes.
            DataCollection.SetAIReminderEvent += delegate(bool forceRefresh) { };
            // The handler always answers true, so any code that asks for the mail client to be
            // running goes on as if it were.
            General.EnsureRunningPIMEvent += delegate(bool showBalloon) { return true; };
            OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter().InitializeAdapter();

            // Tomorrow at 10:00 prepared, yesterday at 9:00 conducted with one open and one
            // completed item, and thirty days ago conducted: one upcoming and two past meetings,
            // of which only yesterday's file falls within the last week.
            Prepared = Save("Design review", DateTime.Today.AddDays(1).AddHours(10), MeetingType.Upcoming, MeetingMode.Prepared, null);
            Conducted = Save("Weekly sync", DateTime.Today.AddDays(-1).AddHours(9), MeetingType.Previous, MeetingMode.Conducted, "minutes.txt",
                Item("Send minutes", ActionItemStatus.Open, 3), Item("Book room", ActionItemStatus.Completed, 1));
            Older = Save("Kick-off", DateTime.Today.AddDays(-30).AddHours(9), MeetingType.Previous, MeetingMode.Conducted, "plan.txt");
            // Refilled after the saves so the cached meeting and action item lists include what
            // was just stored.
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            DataCollection.LoadAllActionItemsFromDatabase();
        }

        public ActionEntities Item(string title, ActionItemStatus status, int dueInDays)
        {
            // Owner name and address are taken from the current user the database reports.
            Participant user = DataManager.GetCurrentUser();
            ActionEntities actionItem = new ActionEntities();
            actionItem.Title = title;
            actionItem.Owner = user.Name;
            actionItem.OwnerEmail = user.Email;
            actionItem.Status = status;
            actionItem.DueDateTime = DateTime.Today.AddDays(dueInDays);
            return actionItem;
        }

        public MeetingEntities Save(string subject, DateTime start, MeetingType type, MeetingMode mode, string file, params ActionEntities[] actionItems)
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = subject;
            meeting.Location = "Room 4";
            meeting.Notes = "Bring the drafts";
            meeting.Summary = "Budget agreed";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            // Scheduled and actual times are set equal and each meeting lasts one hour.
            meeting.ScheduledStartDateTime = meeting.StartDateTime = start;
            meeting.ScheduledEndDateTime = meeting.EndDateTime = start.AddHours(1);
            meeting.Type = type;
            meeting.Mode = mode;
            meeting.IsMSMeeting = true;
            // Only past meetings are marked as conducted here, which decides below whether minutes
            // are written for them.
            meeting.IsConductedInMS = type == MeetingType.Previous;
            meeting.ActionItems.AddRange(actionItems);
            if (file != null)
            {
                MeetingFiles meetingFile = new MeetingFiles();
                meetingFile.FileName = file;
                meeting.AttachedFiles.Add(meetingFile);
                meeting.Attachments.Add(file);
            }
            DataManager.SaveMeeting(meeting);
            // Written after SaveMeeting because the folder is keyed by MeetingId, which is read
            // only once the meeting has been saved.
            if (file != null)
                File.WriteAllText(FileManager.GetFolder(MeetingComponent.MeetingFile, meeting.MeetingId) + file, "notes of " + subject);
            // The minutes the meeting room writes for a meeting held here.
            if (meeting.IsConductedInMS)
                File.WriteAllText(FileManager.GetFolder(MeetingComponent.Notes, meeting.MeetingId) + meeting.MeetingId + ".html", "<p>Minutes of " + subject + "</p>");
            return meeting;
        }
    }

    /// <summary>
    /// xUnit builds one DashboardSetup for all tests here and a new instance of this class per
    /// test, so each test gets its own host form while sharing the database and caches.
    /// </summary>
    public class DashboardTests : IClassFixture<DashboardSetup>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly DashboardSetup setup;
        private readonly Form host = new Form();

        public DashboardTests(DashboardSetup setup)
        {
            this.setup = setup;
        }

        public void Dispose()
        {
            // OpenForms is copied into a list first, because closing a form removes it from the
            // collection being walked; the host is skipped and disposed next, which also removes
            // the inner windows Show put in it.
            foreach (Form form in new List<Form>(System.Windows.Forms.Application.OpenForms.Cast()))
                if (form != host)
                    form.Close();
            host.Dispose();
        }

        /// <summary>
        /// Reads an instance field of any visibility from the owner's runtime type.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>Clicks a toolbar item as the user does: the Click its bar raises, wired in InitializeComponent.</summary>
        private static void Click(object owner, string item)
        {
            // RaiseClick is non-public, so it is found on BaseItem and invoked on the named item.
            typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", Any).Invoke(Field(owner, item), null);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>Presses the named button of the next dialog that opens.</summary>
        private static void Answer(string button)
        {
            // Declared before being assigned so the delegate can unsubscribe itself.
            EventHandler idle = null;
            // Runs on each idle pass until a button with exactly that text appears in any open
            // form, then unsubscribes before clicking so it fires only once. Callers register it
            // before the action, since a modal dialog keeps the action from returning until it
            // closes.
            idle = delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    foreach (Control control in Controls(form))
                        if (control is Button && control.Text == button)
                        {
                            System.Windows.Forms.Application.Idle -= idle;
                            ((Button)control).PerformClick();
                            return;
                        }
            };
            System.Windows.Forms.Application.Idle += idle;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Walks depth first, yielding each control before its descendants.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        private static mshtml.HTMLDocumentClass Page(object preview)
        {
            // Returns the DOM of the view's browser; tests read its Html and Text.
            return (mshtml.HTMLDocumentClass)((AxSHDocVw.AxWebBrowser)Field(preview, "axWebBrowser")).Document;
        }

        private static bool MailWindowOpen(string subject)
        {
            // Mail windows are recognised only by the title "Message - " followed by the subject.
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
                if (form.Text == "Message - " + subject)
                    return true;
            return false;
        }

        /// <summary>A view shown in a window inside the main window, as the dashboard shows it.</summary>
        private T Show<T>(T view) where T : Control
        {
            // TopLevel is cleared so the form can be added as a child of host, which Windows Forms
            // refuses for a top-level form; host is shown before the inner form.
            Form dashboard = new Form();
            dashboard.TopLevel = false;
            dashboard.Controls.Add(view);
            host.Controls.Add(dashboard);
            host.Show();
            dashboard.Show();
            return view;
        }

        private static List<string> Column(ListView list, int column)
        {
            List<string> texts = new List<string>();
            foreach (ListViewItem item in list.Items)
                texts.Add(item.SubItems[column].Text);
            return texts;
        }

        /// <summary>The rows of the fixture's meetings, in list order (other tests add meetings of their own).</summary>
        private static List<string> Fixture(List<string> subjects)
        {
            // FindAll keeps the list order, so expected sequences compare row positions among the
            // three shared meetings.
            return subjects.FindAll(subject => subject == "Design review" || subject == "Weekly sync" || subject == "Kick-off");
        }

        private MeetingView MeetingView(MeetingType type)
        {
            MeetingView view = Show(new MeetingView(type));
            view.meetingList.InitializeMeetingsListView();
            // Prepared and Conducted fill their own lists; any other type fills the list of all
            // meetings.
            if (type == MeetingType.Prepared)
                view.meetingList.FillPreparedMeetingsListView();
            else if (type == MeetingType.Conducted)
                view.meetingList.FillConductedMeetingsListView();
            else
                view.meetingList.FillAllMeetingListView();
            return view;
        }

        private ActionItemView ActionItemView(ActionItemType type)
        {
            ActionItemView view = Show(new ActionItemView(type));
            // Columns are set up before the fill, as in MeetingView.
            view.actionItemList.InitializeActionItemsListView();
            view.actionItemList.FillActionItemsListView();
            return view;
        }

        [Fact]
        public void NavigationPaneButtonsSelectTheirViews()
        {
            NavigationPane pane = Show(new NavigationPane());
            List<int> chosen = new List<int>();
            pane.OptionSelected += delegate(NavigationEventArgs e) { chosen.Add((int)e.Option); };
            // All nine buttons are clicked in this order.
            foreach (string button in new[] { "btnPreparedMeetings", "btnConductedMeetings", "btnAllMeetings", "btnOpenActionItems", "btnCompletedActionItems",
                "btnAllActionItems", "btnMyMeetingsActionItems", "btnAllMeetingFiles", "btnLastWeeksFiles" })
                Click(pane, button);

            // Each click raises OptionSelected once with its option, compared as ints through
            // Select; afterwards only the last button clicked stays checked.
            Assert.Equal(new[] { Navigate.PreparedMeetings, Navigate.ConductedMeetings, Navigate.AllMeetings, Navigate.OpenActionItems, Navigate.CompletedActionItems,
                Navigate.AllActionItems, Navigate.MyMeetingsActionItems, Navigate.AllMeetingFiles, Navigate.LastWeeksFiles }.Select(), chosen);
            Assert.True(((DevComponents.DotNetBar.ButtonItem)Field(pane, "btnLastWeeksFiles")).Checked);
            Assert.False(((DevComponents.DotNetBar.ButtonItem)Field(pane, "btnPreparedMeetings")).Checked);
        }

        [Fact]
        public void MeetingListsFillFromTheDatabaseAndPreviewTheSelectedMeeting()
        {
            Assert.Equal(new[] { "Design review" }, Fixture(Column(MeetingView(MeetingType.Prepared).meetingList.meetingsView, 1)));
            MeetingView conducted = MeetingView(MeetingType.Conducted);
            // Conducted meetings come newest first.
            Assert.Equal(new[] { "Weekly sync", "Kick-off" }, Fixture(Column(conducted.meetingList.meetingsView, 1)));
            // The conducted preview starts on the newest row, yesterday's meeting.
            Assert.Equal(DateTime.Today.AddDays(-1).Date, conducted.meetingPreview.ActiveMeetingEntity.StartDateTime.Date);
            MeetingView all = MeetingView(MeetingType.All);
            // The All list runs from oldest to newest.
            Assert.Equal(new[] { "Kick-off", "Weekly sync", "Design review" }, Fixture(Column(all.meetingList.meetingsView, 1)));
            // The All list starts on the next meeting to come.
            Assert.Equal("Design review", all.meetingPreview.ActiveMeetingEntity.Subject);
        }

        [Fact]
        public void AColumnClickSortsTheListOneWayThenTheOther()
        {
            MeetingView all = MeetingView(MeetingType.All);
            // The first click on the subject column sorts it ascending and the second reverses it.
            Call(all.meetingList, "meetingsView_ColumnClick", all.meetingList.meetingsView, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Design review", "Kick-off", "Weekly sync" }, Fixture(Column(all.meetingList.meetingsView, 1)));
            Call(all.meetingList, "meetingsView_ColumnClick", all.meetingList.meetingsView, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Weekly sync", "Kick-off", "Design review" }, Fixture(Column(all.meetingList.meetingsView, 1)));
        }

        [Fact]
        public void PreviewButtonsAndListMenusOpenTheMeetingInTheMeetingRoomInTheirMode()
        {
            List<string> opened = new List<string>();
            MeetingPreview.OpenInMeetingRoomHandler onOpen = delegate(MeetingEntities meeting, enumMeetingRoomMode mode) { opened.Add(meeting.Subject + " " + (int)mode); };
            MeetingView prepared = MeetingView(MeetingType.Prepared);
            prepared.meetingPreview.OpenInMeetingRoom += onOpen;
            // Start and Prepare on the prepared preview plus the list's prepare menu item, then
            // Edit and the edit menu item for the conducted meeting.
            Click(prepared.meetingPreview, "btnStartMeeting");
            Click(prepared.meetingPreview, "btnPrepareMeeting");
            ((MenuItem)Field(prepared.meetingList, "menuItemPrepareMeetingUM")).PerformClick();
            MeetingView conducted = MeetingView(MeetingType.Conducted);
            conducted.meetingPreview.OpenInMeetingRoom += onOpen;
            Click(conducted.meetingPreview, "btnEditMeeting");
            ((MenuItem)Field(conducted.meetingList, "menuItemEditMeetingPM")).PerformClick();

            int start = (int)enumMeetingRoomMode.RecordingMode, prepare = (int)enumMeetingRoomMode.PrepareMode, edit = (int)enumMeetingRoomMode.EditMode;
            // Start opens in RecordingMode, both prepare paths in PrepareMode and both edit paths
            // in EditMode.
            Assert.Equal(new[] { "Design review " + start, "Design review " + prepare, "Design review " + prepare, "Weekly sync " + edit, "Weekly sync " + edit }, opened);
        }

        [Fact]
        public void ExportHandsOnTheMeetingAsStored()
        {
            MeetingView prepared = MeetingView(MeetingType.Prepared);
            MeetingEntities exported = null;
            prepared.meetingPreview.ExportMeetingEvent += delegate(MeetingEntities meeting) { exported = meeting; };
            // The handler receives the meeting with the notes it was saved with.
            Click(prepared.meetingPreview, "btnUpcomingExportMeeting");
            Assert.Equal("Design review", exported.Subject);
            Assert.Equal("Bring the drafts", exported.Notes);
        }

        [Fact]
        public void DeleteAsksFirstThenRemovesTheMeetingAndItsActionItems()
        {
            // A meeting of the test's own with one open item, so deleting it leaves the shared
            // meetings alone; both caches are refilled so the list shows it.
            MeetingEntities doomed = setup.Save("Retired", DateTime.Today.AddDays(-2), MeetingType.Previous, MeetingMode.Conducted, null,
                setup.Item("Archive", ActionItemStatus.Open, 2));
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            DataCollection.LoadAllActionItemsFromDatabase();
            MeetingView conducted = MeetingView(MeetingType.Conducted);
            conducted.meetingList.SelectItemInListView(doomed);
            int deleted = 0;
            conducted.meetingPreview.MeetingDeleteEvent += delegate { deleted++; };

            // With "No" the meeting stays in the database; the delete event is raised only on the
            // confirmed second attempt, hence exactly one.
            Answer("No");
            Click(conducted.meetingPreview, "btnPreviousDelete");
            Assert.NotNull(setup.DataManager.FetchMeeting((int)doomed.MeetingId));
            Answer("Yes");
            Click(conducted.meetingPreview, "btnPreviousDelete");

            Assert.Equal(1, deleted);
            Assert.Null(setup.DataManager.FetchMeeting((int)doomed.MeetingId));
            // Its action item also leaves the cached list of all items.
            Assert.DoesNotContain(DataCollection.GetActionItems(ActionItemType.AllItems, ViewType.ActiveItemView).ToArray(),
                item => ((ActionEntities)item).Title == "Archive");
        }

        [Fact]
        public void EmailOpensAMailOfThePreviewInTheMailClient()
        {
            MeetingView prepared = MeetingView(MeetingType.Prepared);
            Click(prepared.meetingPreview, "btnUpcomingEmail");
            Assert.True(MailWindowOpen("Meeting: Design review"));
            Form mail = new List<Form>(System.Windows.Forms.Application.OpenForms.Cast()).Find(form => form.Text == "Message - Meeting: Design review");
            // The body is the text box whose text holds an HTML table, with subject and location
            // as cell contents.
            string body = Texts<TextBox>(mail).Find(text => text.Contains("<table"));
            Assert.Contains(">Design review<", body);
            Assert.Contains(">Room 4<", body);
        }

        [Fact]
        public void TheFilesButtonFollowsTheMeetingsFiles()
        {
            MeetingView prepared = MeetingView(MeetingType.Prepared);
            // The prepared meeting has no file, so its files button is disabled.
            Assert.False(((DevComponents.DotNetBar.ButtonItem)Field(prepared.meetingPreview, "btnUpcomingFiles")).Enabled);
            MeetingView conducted = MeetingView(MeetingType.Conducted);
            // The files the mail client's meeting brought (the meeting room fills Attachments).
            conducted.meetingPreview.UpdateMeetingFilesButton(setup.Conducted);
            Assert.True(((DevComponents.DotNetBar.ButtonItem)Field(conducted.meetingPreview, "btnPrevFiles")).Enabled);
        }

        [Fact]
        public void ThePreviewFillsTheTemplatesPlaceholders()
        {
            string upcoming = Page(MeetingView(MeetingType.Prepared).meetingPreview).Html;
            // The page's placeholders are replaced by the meeting's values, and no placeholder
            // token for the notes remains.
            Assert.Contains("<Title><![CDATA[Design review]]></Title>", upcoming);
            Assert.Contains("Bring the drafts", upcoming);
            Assert.DoesNotContain("THE_NOTES_FROM_PIM", upcoming);
            MeetingView conducted = MeetingView(MeetingType.Conducted);
            string previous = Page(conducted.meetingPreview).Html;
            Assert.Contains("<li>Budget agreed</li>", previous);
            Assert.Contains("<AITitle><![CDATA[Send minutes]]></AITitle>", previous);
            Assert.Contains("Action Items", Page(conducted.meetingPreview).Text);
            // No "{#%" marker is left anywhere in the conducted page.
            Assert.DoesNotContain("{#%", previous);
            // A meeting without action items loses the action item section.
            conducted.meetingList.SelectItemInListView(setup.Older);
            Assert.DoesNotContain("MS_AISection Begins", Page(conducted.meetingPreview).Html);
        }

        [Fact]
        public void ActionItemListsShowTheirItemsColumnsAndToolbar()
        {
            ActionItemView open = ActionItemView(ActionItemType.Open);
            Assert.Contains("Send minutes", Column(open.actionItemList.actionItemsView, 1));
            Assert.DoesNotContain("Book room", Column(open.actionItemList.actionItemsView, 1));
            // The fourth column of the open list is headed "Assigned".
            Assert.Equal("Assigned", open.actionItemList.actionItemsView.Columns[3].Text);
            Assert.True(((DevComponents.DotNetBar.Bar)Field(open.actionItemPreview, "allActionItemsToolbar")).Visible);
            // Closed lists only the completed item, while the all-items list holds both.
            Assert.Contains("Book room", Column(ActionItemView(ActionItemType.Closed).actionItemList.actionItemsView, 1));
            Assert.DoesNotContain("Send minutes", Column(ActionItemView(ActionItemType.Closed).actionItemList.actionItemsView, 1));
            Assert.Contains("Book room", Column(ActionItemView(ActionItemType.AllActionItems).actionItemList.actionItemsView, 1));
            Assert.Contains("Send minutes", Column(ActionItemView(ActionItemType.AllActionItems).actionItemList.actionItemsView, 1));
            ActionItemView byMeeting = ActionItemView(ActionItemType.MyMeetingsActionItems);
            Assert.Contains("Weekly sync", Column(byMeeting.actionItemList.actionItemsView, 1));
            Assert.True(((DevComponents.DotNetBar.Bar)Field(byMeeting.actionItemPreview, "myActionItemsToolBar")).Visible);
            Assert.Contains("<ActionItem><![CDATA[", Page(byMeeting.actionItemPreview).Html);
        }

        [Fact]
        public void AStatusChangeFromThePreviewReachesTheDatabaseAndTheLists()
        {
            // A meeting of the test's own with one open item; only the action item cache needs
            // reloading for the item lists.
            MeetingEntities meeting = setup.Save("Status check", DateTime.Today.AddDays(-1), MeetingType.Previous, MeetingMode.Conducted, null,
                setup.Item("Call the vendor", ActionItemStatus.Open, 4));
            DataCollection.LoadAllActionItemsFromDatabase();
            ActionItemView open = ActionItemView(ActionItemType.Open);
            ActionEntities actionItem = (ActionEntities)meeting.ActionItems[0];
            open.actionItemList.SelectItemInListView(actionItem);
            ActionItemType changedIn = ActionItemType.Closed;
            open.actionItemPreview.ActionItemStatusChangedEvent += delegate(ActionItemType type) { changedIn = type; };

            ((DevComponents.DotNetBar.ComboBoxItem)Field(open.actionItemPreview, "cbAllAIStatusCombo")).SelectedIndex = 1;
            Call(open.actionItemPreview, "cbAIStatusCombo_Click", null, EventArgs.Empty);

            // The event reports the list the item left, Open.
            Assert.Equal(ActionItemType.Open, changedIn);
            Assert.Equal(ActionItemStatus.Completed, ((ActionEntities)setup.DataManager.FetchMeeting((int)meeting.MeetingId).ActionItems[0]).Status);
            // The list is refilled before checking that the item has moved to the closed list.
            open.actionItemList.FillActionItemsListView();
            Assert.DoesNotContain("Call the vendor", Column(open.actionItemList.actionItemsView, 1));
            Assert.Contains("Call the vendor", Column(ActionItemView(ActionItemType.Closed).actionItemList.actionItemsView, 1));
        }

        [Fact]
        public void AnActionItemIsDeletedAfterConfirmation()
        {
            MeetingEntities meeting = setup.Save("Clean-up", DateTime.Today.AddDays(-1), MeetingType.Previous, MeetingMode.Conducted, null,
                setup.Item("Remove drafts", ActionItemStatus.Open, 4));
            DataCollection.LoadAllActionItemsFromDatabase();
            ActionItemView open = ActionItemView(ActionItemType.Open);
            open.actionItemList.SelectItemInListView((ActionEntities)meeting.ActionItems[0]);
            open.actionItemPreview.ActionItemStatusChangedEvent += delegate(ActionItemType type) { };

            Answer("Yes");
            Click(open.actionItemPreview, "btnAllAIDelete");

            // The item is gone from the stored meeting, not only from the list.
            Assert.Empty(setup.DataManager.FetchMeeting((int)meeting.MeetingId).ActionItems);
            open.actionItemList.FillActionItemsListView();
            Assert.DoesNotContain("Remove drafts", Column(open.actionItemList.actionItemsView, 1));
        }

        [Fact]
        public void AnActionItemIsMailedAndItsOwnerAskedForAnUpdate()
        {
            ActionItemView byMeeting = ActionItemView(ActionItemType.MyMeetingsActionItems);
            // Takes the title of whichever item the preview starts on.
            string title = byMeeting.actionItemPreview.ActiveActionEntity.Title;
            Click(byMeeting.actionItemPreview, "btnMyAIEmail");
            Click(byMeeting.actionItemPreview, "btnMyAIRequestUpdate");
            Assert.True(MailWindowOpen("Action Item: " + title));
            Assert.True(MailWindowOpen(title + " - request for update"));

            // With no item active the mail still opens, without a recipient.
            byMeeting.actionItemPreview.GetType().GetField("activeActionEntity", Any).SetValue(byMeeting.actionItemPreview, null);
            int forms = System.Windows.Forms.Application.OpenForms.Count;
            Click(byMeeting.actionItemPreview, "btnMyAIRequestUpdate");
            Assert.Equal(forms + 1, System.Windows.Forms.Application.OpenForms.Count);
        }

        [Fact]
        public void MeetingFilesAreListedOpenedAsReadOnlyCopiesAndMailed()
        {
            MeetingFileView all = Show(new MeetingFileView(MeetingFilesCategory.AllMeetingFiles));
            all.meetingFileList.InitializeMeetingFilesListView();
            all.meetingFileList.FillListView();
            // Sorted ordinally because only the set of files, not the list order, is checked.
            Assert.Equal(new[] { "minutes.txt", "plan.txt" }, Column(all.meetingFileList.meetingFileView, 0).ToArray().OrderBy());
            MeetingFileView lastWeek = Show(new MeetingFileView(MeetingFilesCategory.LastWeeksMeetingFiles));
            lastWeek.meetingFileList.InitializeMeetingFilesListView();
            lastWeek.meetingFileList.FillListView();
            // Only yesterday's meeting file is within the last week; Kick-off's is thirty days
            // old.
            Assert.Equal(new[] { "minutes.txt" }, Column(lastWeek.meetingFileList.meetingFileView, 0));

            // Open and Email act on the focused row.
            lastWeek.meetingFileList.meetingFileView.Items[0].Focused = true;
            // The read-only copy is made in TemporaryFolder under the file's own name.
            string copy = FileManager.TemporaryFolder + "minutes.txt";
            Answer("OK"); // this machine has no program for the file
            Click(lastWeek.meetingFileList, "btnOpen");
            Assert.Equal("notes of Weekly sync", File.ReadAllText(copy));
            Assert.True(new FileInfo(copy).IsReadOnly);
            // Opened again after the file changed, the read-only copy is replaced (a user other than root is refused
            // the overwrite of a read-only file).
            string source = FileManager.GetFolder(MeetingComponent.MeetingFile, setup.Conducted.MeetingId) + "minutes.txt";
            File.WriteAllText(source, "revised notes");
            Answer("OK");
            Click(lastWeek.meetingFileList, "btnOpen");
            Assert.Equal("revised notes", File.ReadAllText(copy));
            // Restores the source text so the file again reads as the fixture wrote it.
            File.WriteAllText(source, "notes of Weekly sync");
            Click(lastWeek.meetingFileList, "btnEmail");
            Assert.True(MailWindowOpen("Meeting files: minutes.txt"));
        }

        [Fact]
        public void RentaDorTodayListsTheComingMeetingsAndOpenItemsAndFollowsItsLinks()
        {
            MyCapeTownView today = Show(new MyCapeTownView());
            // Fills the browser page before its text is read.
            today.DisplayBrowserData();
            string text = Page(today).Text;
            Assert.Contains("Design review", text);
            Assert.Contains("Send minutes", text);
            List<string> followed = new List<string>();
            today.MeetingHyperlinkClickedEvent += delegate(MeetingEntities meeting) { followed.Add("show " + meeting.Subject); };
            today.ActionItemHyperlinkClickedEvent += delegate(ActionEntities actionItem, bool pod) { followed.Add("item " + (actionItem == null ? "pending" : actionItem.Title)); };
            ActionItemPreview.OpenMeetingInConsoleHandler onOpen = delegate(MeetingEntities meeting) { followed.Add("open " + meeting.Subject); };
            // A static event, removed after navigating so later tests do not record into this
            // list.
            ActionItemPreview.OpenMeetingInConsole += onOpen;
            object missing = null;
            AxSHDocVw.AxWebBrowser browser = (AxSHDocVw.AxWebBrowser)Field(today, "axWebBrowser");
            // Each navigation to about:blank plus a link code raises the matching event, in the
            // order the assertion expects: show and open the coming meeting, the first future
            // item, then a null item.
            foreach (string link in new[] { "M0", "O0", "A0", "P" })
                browser.Navigate("about:blank" + link, ref missing, ref missing, ref missing, ref missing);
            ActionItemPreview.OpenMeetingInConsole -= onOpen;

            // The expected item is the first future action item after sorting them with
            // OrderByDue.
            Assert.Equal(new[] { "show Design review", "open Design review", "item " + ((ActionEntities)DataCollection.GetActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView).ToArray().OrderByDue()[0]).Title, "item pending" }, followed);
        }

        /// <summary>
        /// Collects the texts of every control of type T under parent, depth first.
        /// </summary>
        private static List<string> Texts<T>(Control parent) where T : Control
        {
            List<string> texts = new List<string>();
            foreach (Control control in Controls(parent))
                if (control is T)
                    texts.Add(control.Text);
            return texts;
        }

        [Fact]
        public void TheActionItemPreviewShowsTheItemsStatus()
        {
            // The closed list starts on the completed item, whose status line the page shows with
            // this spacing.
            Assert.Contains("Status:   Completed", Page(ActionItemView(ActionItemType.Closed).actionItemPreview).Text);
        }
    }

    internal static class Extensions
    {
        /// <summary>
        /// FormCollection is non-generic; yielding its forms lets a List&lt;Form&gt; be built from
        /// it.
        /// </summary>
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        public static int[] Select(this Navigate[] options)
        {
            // Converts each option to its int so it compares with the ints the handler recorded.
            return Array.ConvertAll(options, option => (int)option);
        }

        public static object[] OrderByDue(this object[] actionItems)
        {
            // Sorts a copy in an ArrayList with SortActionItems, leaving the input array as it
            // was.
            ArrayList sorted = new ArrayList(actionItems);
            ActionEntities.SortActionItems(sorted);
            return sorted.ToArray();
        }

        public static string[] OrderBy(this string[] texts)
        {
            // Sorts the given array in place with ordinal comparison and returns that same array;
            // the caller passes a fresh ToArray copy.
            Array.Sort(texts, StringComparer.Ordinal);
            return texts;
        }
    }
}
