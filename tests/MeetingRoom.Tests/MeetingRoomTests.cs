/*
 * Drives the meeting room's WinForms pods and forms directly. Private handlers and fields are
 * reached by reflection through Call and Field, and modal dialogs are answered from
 * Application.Idle or timer callbacks, because the test thread itself is blocked inside them.
 * MeetingRoomSetup runs once for the class: it initialises ServiceManager with a temporary copy of
 * the shipped configuration and turns off the remove confirmations. Each test then builds the pods
 * it needs, often on a shown Form, acts on them, and checks entity state, the database through
 * DataManager, files on disk or the mail store's XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom;
using OblaVan.RentaDor.MeetingRoom.Controls;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace RentaDor.Tests
{
    /// <summary>The configuration and the user's database, with the remove confirmations answered once and for all.</summary>
    public class MeetingRoomSetup
    {
        public MeetingRoomSetup()
        {
            // The shipped configuration is copied to a fresh temporary file, and ServiceManager is
            // initialised with that copy.
            string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.Copy(Utils.GetApplicationPath() + "RentaDor.config", config);
            ServiceManager.Initialize(config);
            // Set before any test runs, so that removing a participant or an action item goes
            // ahead without a confirmation dialog.
            Preferences.SetValue("DoNotShowMeAgainPartcipantRemoveAlert", "true");
            Preferences.SetValue("DoNotShowMeAgainActionItemRemoveAlert", "true");
        }
    }

    public class MeetingRoomTests : IClassFixture<MeetingRoomSetup>
    {
        /// <summary>
        /// Public and non-public instance members, so private handlers such as mnuItmRoleCall_Click
        /// can be reached; static members are excluded.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetMethod matches by name alone, so an overloaded name throws AmbiguousMatchException
        /// and an unknown one a NullReferenceException; an exception thrown by the method itself
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Searches only the runtime type's own declaration for private fields, because
            // reflection does not return private fields declared on base types.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        private static Participant Person(string name, string email, bool organizer)
        {
            Participant p = new Participant();
            p.Name = name;
            p.Email = email;
            p.IsOrganizer = organizer;
            return p;
        }

        private static MeetingParticipants ParticipantsPod(params Participant[] people)
        {
            // The pod is shown on a form first, so its list has a handle and its rows can be
            // selected before the participants are added.
            MeetingParticipants pod = new MeetingParticipants();
            Form form = new Form();
            form.Controls.Add(pod);
            form.Show();
            pod.AddParticipants(new ArrayList(people));
            return pod;
        }

        private static void Select(ListView list, int index)
        {
            // Clears every other selection first, so that only the given row is selected.
            foreach (ListViewItem item in list.Items) item.Selected = false;
            list.Items[index].Selected = true;
        }

        /// <summary>Runs the action, pressing the named button of a message box that opens meanwhile; tells whether one opened.</summary>
        private static bool Answering(string button, Action action)
        {
            // The Idle handler runs while the message loop of a modal box opened inside action
            // goes idle. It searches every open form for a button with the given text, removes
            // itself before clicking so it acts only once, and records that a box was answered.
            // The handler is removed again after action in case no box ever opened.
            bool asked = false;
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    foreach (Button control in Buttons(form))
                        if (control.Text == button)
                        {
                            System.Windows.Forms.Application.Idle -= idle;
                            asked = true;
                            control.PerformClick();
                            return;
                        }
            };
            System.Windows.Forms.Application.Idle += idle;
            action();
            System.Windows.Forms.Application.Idle -= idle;
            return asked;
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            // Depth-first, so buttons nested inside panels are found too.
            foreach (Control child in parent.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button button in Buttons(child)) yield return button;
            }
        }

        [Fact]
        public void ActionItemWithTwoOwnersIsSplitIntoOnePerOwner()
        {
            ActionItems pod = new ActionItems();
            // The participants pod is where owner names are looked up to find their email
            // addresses.
            pod.MeetingParticipantsPod = ParticipantsPod(Person("Ann Lee", "ann@example.com", true), Person("Bo Chan", "bo@example.com", false));
            ActionEntities entered = new ActionEntities();
            entered.Title = "Draft budget";
            entered.Owner = "Ann Lee;Bo Chan";
            entered.DueDateTime = DateTime.Today.AddDays(7);

            // The owner text holds two names separated by a semicolon, and the call is expected to
            // add one item per owner, each with that participant's email and the NEW status.
            Call(pod, "AddActionItemForEachOwner", entered, string.Empty);

            Assert.Equal(2, pod.ActionItemData.Count);
            ActionEntities first = (ActionEntities)pod.ActionItemData[0], second = (ActionEntities)pod.ActionItemData[1];
            Assert.Equal("Ann Lee", first.Owner);
            Assert.Equal("ann@example.com", first.OwnerEmail);
            Assert.Equal("bo@example.com", second.OwnerEmail);
            Assert.Equal(enumDBStatus.NEW, second.DBStatus);

            // A completed item of a saved meeting, its second owner an address that no participant has.
            entered = new ActionEntities();
            entered.Title = "Book the venue";
            entered.Owner = "Bo Chan;carl@example.org";
            entered.MeetingId = 7;
            entered.Status = ActionItemStatus.Completed;
            // The second owner is an address rather than a participant's name, and is expected to
            // be kept as OwnerEmail; as the item is completed and has MeetingId 7,
            // CompletedMeetingID becomes 7.
            Call(pod, "AddActionItemForEachOwner", entered, string.Empty);

            // Four, because the two items from the first split are still there.
            Assert.Equal(4, pod.ActionItemData.Count);
            ActionEntities carl = (ActionEntities)pod.ActionItemData[3];
            Assert.Equal("carl@example.org", carl.OwnerEmail);
            Assert.Equal(7UL, carl.CompletedMeetingID);
        }

        [Fact]
        public void AttendanceToggleMarksExistingParticipantEdited()
        {
            MeetingParticipants pod = ParticipantsPod(Person("Ann Lee", "ann@example.com", true), Person("Bo Chan", "bo@example.com", false));
            ListView list = Field<ListView>(pod, "lstParticipants");
            // Selects the second, non-organizer participant.
            Select(list, 1);

            // The handler is called with its usual sender and EventArgs; the already-existing
            // participant is expected to become absent, be marked Edited, and get row image 0.
            Call(pod, "mnuItmRoleCall_Click", null, EventArgs.Empty);

            Participant bo = (Participant)pod.GetParticipants()[1];
            Assert.True(bo.IsAbsent);
            Assert.Equal(enumDBStatus.Edited, bo.DBStatus);
            Assert.Equal(0, list.Items[1].ImageIndex);
        }

        [Fact]
        public void QuickAddRefusesEmptyTextAndDuplicateAndAddsNewAddress()
        {
            MeetingParticipants pod = ParticipantsPod(Person("Ann Lee", "ann@example.com", true));
            TextBox text = Field<TextBox>(pod, "txtQuickAddParticipant");

            text.Text = "   ";
            // Whitespace-only text adds no one; an upper-case variant of an existing address is
            // refused too, so the count stays at one.
            Call(pod, "QuickAddParticipant");
            text.Text = "ANN@example.com";
            Call(pod, "QuickAddParticipant");
            Assert.Equal(1, pod.GetParticipants().Count);

            text.Text = "cy@example.com";
            Call(pod, "QuickAddParticipant");
            Assert.Equal(2, pod.GetParticipants().Count);
            // The new address is added with the AddedNew status.
            Assert.Equal(enumDBStatus.AddedNew, ((Participant)pod.GetParticipants()[1]).DBStatus);
        }

        [Fact]
        public void OrganizerIsNotRemovedButOthersAre()
        {
            MeetingParticipants pod = ParticipantsPod(Person("Ann Lee", "ann@example.com", true), Person("Bo Chan", "bo@example.com", false));
            ListView list = Field<ListView>(pod, "lstParticipants");

            // The organizer's row stays, so both rows remain.
            Select(list, 0);
            Call(pod, "RemoveParticipant");
            Assert.Equal(2, list.Items.Count);

            Select(list, 1);
            // The row leaves the list, but the participant stays at index 1 of GetParticipants,
            // marked Removed.
            Call(pod, "RemoveParticipant");
            Assert.Equal(1, list.Items.Count);
            Assert.Equal(enumDBStatus.Removed, ((Participant)pod.GetParticipants()[1]).DBStatus);
        }

        [Fact]
        public void SavedMeetingRoomComesBackFromTheDatabaseWhole()
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Budget review";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.ScheduledStartDateTime = DateTime.Today.AddHours(10);
            meeting.ScheduledEndDateTime = meeting.ScheduledStartDateTime.AddHours(1);
            meeting.Agenda = "Figures\nRisks";
            meeting.ParticipantList.Add(Person("Ann Lee", "ann@example.com", true));
            ActionEntities item = new ActionEntities();
            item.Title = "Send figures";
            item.Owner = "Ann Lee";
            item.OwnerEmail = "ann@example.com";
            item.DueDateTime = DateTime.Today.AddDays(3);
            // Marked NEW so that the save inserts it.
            item.DBStatus = enumDBStatus.NEW;
            meeting.ActionItems.Add(item);
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(file, "the figures");

            MeetingRoom room = new MeetingRoom("room1", true, meeting);
            room.AddMeetingFile(file);
            MeetingNotesWebBrowser notes = Field<MeetingNotesWebBrowser>(room, "notes");
            notes.Minutes.RichTextBox.Text = "Costs are up.";
            NotesTableElement table = notes.InsertTable(2, 3);
            table.style.width = "50%";
            Assert.True(room.SaveMeeting());
            // Saving is expected to assign the room a non-zero MeetingId.
            Assert.NotEqual(0ul, room.MeetingId);

            MeetingEntities stored = new MeetingEntities();
            stored.MeetingId = room.MeetingId;
            // Only the id is filled in; LoadMeeting in Edit mode is expected to read everything
            // else back from the database.
            MeetingRoom reopened = new MeetingRoom("room2", stored, enumMeetingRoomMode.Edit);
            Assert.True(reopened.LoadMeeting());
            MeetingEntities back = reopened.MeetingEntities;
            Assert.Equal("Budget review", back.Subject);
            Assert.Equal("Figures\nRisks", back.Agenda);
            Assert.Equal("ann@example.com", ((Participant)back.ParticipantList[0]).Email);
            Assert.Equal("Send figures", ((ActionEntities)back.ActionItems[0]).Title);
            // The file is stored by its name only, without its source folder.
            Assert.Equal(Path.GetFileName(file), ((MeetingFiles)back.AttachedFiles[0]).FileName);
            MeetingNotesWebBrowser notesBack = Field<MeetingNotesWebBrowser>(reopened, "notes");
            Assert.Contains("Costs are up.", notesBack.Minutes.TextData);
            // The table's style width made the round trip through the saved notes.
            Assert.Equal("50%", ((NotesTableElement)notesBack.Tables[0]).style.width);
        }

        [Fact]
        public void NewMeetingsKeepTheirOwnFilesOfTheSameNameAfterTheirFirstSave()
        {
            MeetingRoom[] rooms = new MeetingRoom[2];
            for (int i = 0; i < rooms.Length; i++)
            {
                // Each file sits in its own random folder but has the same name, so only the
                // folder tells the two apart.
                string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, "notes.txt");
                File.WriteAllText(file, "notes " + i);
                rooms[i] = new MeetingRoom("files" + i, true, new MeetingEntities());
                rooms[i].AddMeetingFile(file);
            }
            // Another meeting's export, which clears the program's temporary folder, comes before their first save.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate { Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired); if (box != null) box.Close(); };
            answer.Start();
            OblaVan.RentaDor.Application.ExportInfo exportInfo = new OblaVan.RentaDor.Application.ExportInfo();
            exportInfo.ExportFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".msx");
            OblaVan.RentaDor.Application.MeetingImportExporter.ExportMeetingToFile(null, new MeetingEntities(), exportInfo);
            answer.Dispose();
            for (int i = 0; i < rooms.Length; i++)
            {
                // After its first save, each meeting's folder holds its own file's text, and the
                // database records exactly that path.
                Assert.True(rooms[i].SaveMeeting());
                string path = FileManager.GetFolder(MeetingComponent.MeetingFile, rooms[i].MeetingId) + "notes.txt";
                Assert.Equal("notes " + i, File.ReadAllText(path));
                Assert.Equal(path, ((MeetingFiles)DataManager.GetDataManager().FetchMeeting((int)rooms[i].MeetingId).AttachedFiles[0]).FilePath);
            }
        }

        [Fact]
        public void LoadingAMeetingThatIsGoneFails()
        {
            MeetingEntities gone = new MeetingEntities();
            // No meeting has this id, so LoadMeeting returns false.
            gone.MeetingId = 987654;
            Assert.False(new MeetingRoom("gone", false, gone).LoadMeeting());
        }

        [Fact]
        public void LayoutsSwitchPodsAndCustomLayoutComesBack()
        {
            MeetingRoom room = new MeetingRoom("room3", true, new MeetingEntities());
            // Shown first, so that layout changes apply to a visible form.
            room.Show();
            room.ChangeLayout(MeetingRoomLayout.Basic, "Basic");
            Assert.True(room.IsPodVisible(MeetingRoom.POD_NOTES));
            Assert.False(room.IsPodVisible(MeetingRoom.POD_PARTICIPANTS));

            room.ShowPod(MeetingRoom.POD_AUDIO, true);
            // The custom layout saves the set of pods visible at that moment, audio included.
            room.SaveLayout("Mine");
            room.ChangeLayout(MeetingRoomLayout.Presenter, "Presenter");
            Assert.True(room.IsPodVisible(MeetingRoom.POD_PRESENTATION));
            // Switching back to the custom layout restores the saved set rather than keeping the
            // presenter layout's pods.
            room.ChangeLayout(MeetingRoomLayout.Custom, "Mine");
            Assert.True(room.IsPodVisible(MeetingRoom.POD_AUDIO));
            Assert.False(room.IsPodVisible(MeetingRoom.POD_PRESENTATION));
            room.Close();
        }

        [Fact]
        public void ChangedMeetingFileIsSavedOnCloseWhenTheAnswerIsYesAndUnchangedOneClosesUnasked()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".doc");
            File.WriteAllText(file, "Agreed: budget");
            DocumentCollaboration pod = new DocumentCollaboration();
            Form owner = new Form();
            owner.Controls.Add(pod);
            owner.Show();
            DevComponents.DotNetBar.TabControl tabs = Field<DevComponents.DotNetBar.TabControl>(pod, "browserTabControl");

            pod.OpenDocument(file);
            // The browser is the first control of the selected tab's attached control.
            Control browser = tabs.SelectedTab.AttachedControl.Controls[0];
            Assert.True(((CustomWebBrowser)browser).Document is word2000.Document);
            // Every TextBox in the browser gets the changed text, which counts as an edit.
            foreach (Control control in browser.Controls)
                if (control is TextBox) control.Text = "Agreed: budget and dates";
            // Closing a changed tab asks; Yes is pressed and the file then holds the new text.
            Assert.True(Answering("Yes", () => Call(pod, "browserTabControl_TabItemClose", tabs, null)));
            Assert.Equal("Agreed: budget and dates", File.ReadAllText(file));

            pod.OpenDocument(file);
            // With nothing changed, no box opens and the tab, titled with the file path, simply
            // goes.
            Assert.False(Answering("Yes", () => Call(pod, "browserTabControl_TabItemClose", tabs, null)));
            Assert.DoesNotContain(tabs.Tabs, tab => tab.Text == file);
            owner.Close();
        }

        [Fact]
        public void TablePropertiesNormalisesLengthAndWritesTheTable()
        {
            MeetingNotesWebBrowser notes = new MeetingNotesWebBrowser();
            NotesTableElement table = notes.InsertTable(1, 2);
            TableProperties dialog = new TableProperties();
            // Init is given an element nested inside the inserted table, and returns true.
            Assert.True(dialog.Init((mshtml.IHTMLElement)((NotesTableElement)table.Children[0]).Children[0]));
            TextBox width = Field<TextBox>(dialog, "textBoxTableWidth");
            // Spaces around and inside the value are expected to go, leaving 12.5PX in the table's
            // style next to the fixed border attributes.
            width.Text = " 12.5 PX ";
            Assert.True((bool)Call(dialog, "ValidateValue"));
            Call(dialog, "ApplyChanges");
            Assert.Contains("<table border=\"1\" bordercolor=\"#000000\" style=\"width:12.5PX;\">", notes.NotesHtml);
        }

        [Fact]
        public void SendUpdateSendsTheSummaryToTheParticipantsAndEachOpenActionItemWithItsTask()
        {
            // The mail store is a temporary XML file naming the current user; the sent mail is
            // read back from it below.
            Outlook.MailStore.Path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            new XElement("mailStore", new XElement("currentUser", new XAttribute("name", "Ann Lee"), new XAttribute("address", "ann@example.com"))).Save(Outlook.MailStore.Path);
            Outlook.Setup.Install(null);
            Assert.True(OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter().InitializeAdapter());
            General.IsPIMAdapterLoaded = true;
            Preferences.SetValue(PreferenceConstants.KEY_CHECK_SPELLING, "false");
            // With tasks attached, each action-item mail is expected to carry a task file that
            // exists on disk.
            Preferences.SetValue(PreferenceConstants.KEY_ATTACH_TASK, "true");
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = "Launch review";
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.ParticipantList.Add(Person("Ann Lee", "ann@example.com", true));
            meeting.ParticipantList.Add(Person("Bo Chan", "bo@example.com", false));
            ActionEntities item = new ActionEntities();
            item.Title = "Book the hall";
            item.Owner = "Bo Chan";
            item.OwnerEmail = "bo@example.com";
            item.DBStatus = enumDBStatus.NEW;
            meeting.ActionItems.Add(item);

            new MeetingRoom("room3", true, meeting).SendUpdate();

            XElement[] sent = XElement.Load(Outlook.MailStore.Path).Element("sent").Elements("item").ToArray();
            // The summary's To field lists every participant's address, each followed by a
            // semicolon.
            Assert.Equal("ann@example.com;bo@example.com;", (string)sent.Single(m => (string)m.Attribute("subject") == "Launch review").Attribute("to"));
            // The open item gets its own mail to its owner, with its title in the subject.
            XElement aiMail = sent.Single(m => (string)m.Attribute("to") == "bo@example.com");
            Assert.Contains("Book the hall", (string)aiMail.Attribute("subject"));
            Assert.True(File.Exists((string)aiMail.Element("attachment").Attribute("pathName")));
        }

        [Fact]
        public void PredefinedNotesTemplateIsInsertedAtTheCaret()
        {
            MeetingNotesWebBrowser notes = new MeetingNotesWebBrowser();
            notes.Minutes.RichTextBox.Text = "Notes: ";
            // The caret is placed at 7, the length of the text, so the template goes right after
            // it.
            notes.Minutes.RichTextBox.SelectionStart = 7;
            notes.InsertTemplate(CommonDefines.NOTES_TEMPLATE_VOTING);
            Assert.StartsWith("Notes: Motion", notes.Minutes.TextData);
            Assert.Contains("Result", notes.Minutes.TextData);
        }

        [Fact]
        public void ClosingARoomWithOnlyAnAgendaChangeAsksToSave()
        {
            MeetingRoom room = new MeetingRoom("room4", true, new MeetingEntities());
            ProgressFormManager progress = null;
            // With nothing changed, EndMeeting returns true without asking.
            Assert.True(room.EndMeeting(true, ref progress));
            Field<MeetingRoomList>(room, "agenda").SetData("Budget");
            // An agenda change alone makes it ask; Cancel leaves the meeting open, so EndMeeting
            // returns false.
            Assert.True(Answering("Cancel", () => Assert.False(room.EndMeeting(true, ref progress))));
        }

        [Fact]
        public void TheSummaryMailOfATrialEndsWithTheTrialFooter()
        {
            string mail = new MeetingRoom("room5", true, new MeetingEntities()).GetSummaryMailHtml();
            string footer = Utils.GetApplicationResourceString("DashboardEmailFooter_Trial");
            // Only the text before the placeholder is compared; if the resource has no
            // placeholder, IndexOf returns -1 and Substring throws.
            Assert.Contains(footer.Substring(0, footer.IndexOf("{CURRENT_USER#PIM}")), mail);
            Assert.DoesNotContain("{CURRENT_USER#PIM}", mail);
        }

        [Fact]
        public void ItemsCompletedInTheRoomKeepTheirCompletedDate()
        {
            ActionItems pod = new ActionItems();
            pod.MeetingParticipantsPod = ParticipantsPod(Person("Ann Lee", "ann@example.com", true));
            // The Idle handler waits for the details form, removes itself, fills in title, owner
            // and status index, then clicks OK through reflection; open shows the form.
            Action<Action, int> enter = (open, status) =>
            {
                EventHandler idle = null;
                idle = delegate
                {
                    ActionItemDetailsForm form = System.Windows.Forms.Application.OpenForms.OfType<ActionItemDetailsForm>().FirstOrDefault();
                    if (form == null) return;
                    System.Windows.Forms.Application.Idle -= idle;
                    Field<TextBox>(form, "txtTitle").Text = "Book the hall";
                    Field<ComboBox>(form, "cmbOwner").Text = "Ann Lee";
                    Field<ComboBox>(form, "cmbStatus").SelectedIndex = status;
                    Call(form, "btnOK_Click", null, EventArgs.Empty);
                };
                System.Windows.Forms.Application.Idle += idle;
                open();
            };
            // A new item added as completed, and an open one edited to completed.
            enter(pod.ShowActionItemsDetailsForm, 1);
            enter(pod.ShowActionItemsDetailsForm, 0);
            // Rows are tagged with their index, so this selects only the second item, the one
            // entered as open.
            foreach (ListViewItem row in Field<ListView>(pod, "lstActionItems").Items) row.Selected = (int)row.Tag == 1;
            enter(() => Call(pod, "EditItem"), 1);
            // Both paths are expected to stamp today as the completed date.
            Assert.All(pod.ActionItemData.Cast<ActionEntities>(), item => Assert.Equal(DateTime.Today, item.CompletedDateTime.Date));
        }
    }
}
