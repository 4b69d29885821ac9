/*
 * Exercises the data layer end to end: meetings, action items, projects, files and configuration
 * are saved through the DataManager singleton, then read back either directly or through
 * DataCollection's static caches. Because those caches are shared by every test, a test that reads
 * them first refills them after saving, so the order is always save, refill, then query.
 * NewMeeting and NewActionItem build minimal entities, and HasItem scans an untyped list for an
 * action id. Each meeting gets a fresh global id, so rows left by other tests in the same database
 * never match it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// The data jobs through DataManager and DataCollection on the user's copy of the shipped database
    /// (./test.sh starts each run with an empty user folder). One class: DataCollection's caches are static.
    /// </summary>
    public class DataManagerTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so this is fetched once per test; the tests
        /// expect it to reach the same database that DataCollection's static members read.
        /// </summary>
        private readonly DataManager dataManager = DataManager.GetDataManager();

        /// <summary>
        /// Runs before every test, so the empty handler is added once per test; it does nothing, so
        /// the growing invocation list has no effect.
        /// </summary>
        public DataManagerTests()
        {
            // The application subscribes to the reminder event; the caches raise it unchecked.
            DataCollection.SetAIReminderEvent += delegate(bool forceRefresh) { };
        }

        /// <summary>
        /// A fresh GUID string makes IsMeetingExisting and the cache lookups treat every meeting as
        /// new. Scheduled and actual times are equal and one hour apart, so a 9:00 start gives
        /// 10:00 for both ends.
        /// </summary>
        private static MeetingEntities NewMeeting(string subject, DateTime start)
        {
            MeetingEntities meeting = new MeetingEntities();
            meeting.Subject = subject;
            meeting.GlobalUniqueId = Guid.NewGuid().ToString();
            meeting.ScheduledStartDateTime = meeting.StartDateTime = start;
            meeting.ScheduledEndDateTime = meeting.EndDateTime = start.AddHours(1);
            return meeting;
        }

        /// <summary>
        /// With mine set, the owner's name and email are copied from the current user row, read
        /// again on each call; otherwise an outside owner is used.
        /// </summary>
        private ActionEntities NewActionItem(string title, DateTime due, bool mine)
        {
            Participant user = dataManager.GetCurrentUser();
            ActionEntities actionItem = new ActionEntities();
            actionItem.Title = title;
            actionItem.Owner = mine ? user.Name : "Ann Other";
            actionItem.OwnerEmail = mine ? user.Email : "ann@example.org";
            actionItem.DueDateTime = due;
            return actionItem;
        }

        /// <summary>
        /// A linear scan by ActionId; the foreach casts every element, so a list holding anything
        /// but ActionEntities throws InvalidCastException.
        /// </summary>
        private static bool HasItem(ArrayList actionItems, ulong actionId)
        {
            foreach (ActionEntities actionItem in actionItems)
                if (actionItem.ActionId == actionId)
                    return true;
            return false;
        }

        [Fact]
        public void ASavedMeetingComesBackWhole()
        {
            MeetingEntities meeting = NewMeeting("Budget review", DateTime.Today.AddHours(9));
            meeting.AudioWebConferenceInfo.DialInNumber = "555-0100";
            Participant organizer = new Participant();
            organizer.Name = "Bea Host";
            organizer.Email = "bea@example.org";
            organizer.IsOrganizer = true;
            meeting.ParticipantList.Add(organizer);
            ActionEntities actionItem = NewActionItem("Send the figures", DateTime.Today.AddDays(3), true);
            actionItem.AddAttachment("figures.xls", "/tmp/figures.xls", "1 KB");
            meeting.ActionItems.Add(actionItem);
            MeetingFiles file = new MeetingFiles();
            file.FileName = "agenda.doc";
            meeting.AttachedFiles.Add(file);

            // SaveMeeting returns the new id and also writes it into meeting.MeetingId, and
            // assigns ids to the nested action items in place, which the asserts below rely on.
            ulong meetingId = dataManager.SaveMeeting(meeting);
            MeetingEntities fetched = dataManager.FetchMeeting((int)meetingId);

            Assert.Equal(meetingId, meeting.MeetingId);
            Assert.Equal("Budget review", fetched.Subject);
            Assert.Equal(meeting.ScheduledStartDateTime, fetched.ScheduledStartDateTime);
            Assert.Equal("555-0100", fetched.AudioWebConferenceInfo.DialInNumber);
            Participant participant = (Participant)fetched.ParticipantList[0];
            Assert.True(participant.IsOrganizer);
            Assert.Equal("bea@example.org", participant.Email);
            ActionEntities fetchedItem = (ActionEntities)fetched.ActionItems[0];
            Assert.Equal(actionItem.ActionId, fetchedItem.ActionId);
            // The item carries the current user's name and email, and the test expects it linked
            // to user row 1.
            Assert.Equal("1", fetchedItem.OwnerId);
            Assert.Equal("figures.xls", ((MeetingFiles)fetchedItem.Attachments[0]).FileName);
            Assert.Equal("agenda.doc", ((MeetingFiles)fetched.AttachedFiles[0]).FileName);
            // An id with no row gives null rather than an exception.
            Assert.Null(dataManager.FetchMeeting(int.MaxValue));
        }

        [Fact]
        public void ASavedMeetingReachesThePreviousMeetingsCacheThroughTheSaveEvent()
        {
            // Refilled first, so the cache holds only what the database had before; the meetings
            // saved below reach it only through RefreshMeetingsCache.
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            ArrayList saved = new ArrayList();
            // MeetingSaved is static, so the handler is removed again once the saves are done;
            // otherwise later tests would keep adding to this list.
            DataManager.MeetingSaveHandler onSaved = delegate(ActionForId actionForId) { saved.Add(actionForId); };
            DataManager.MeetingSaved += onSaved;
            MeetingEntities recent = NewMeeting("Weekly sync", DateTime.Today.AddDays(-2));
            // Starts ten days beyond previousMeetingsLimit, so the cache's date window must leave
            // it out.
            MeetingEntities old = NewMeeting("Kick-off", DateTime.Today.AddDays(-DataManager.previousMeetingsLimit - 10));
            // Saving and raising the event are two calls; the test raises the event itself with
            // each id that SaveMeeting returns, and the handler collects the ActionForId records.
            dataManager.RaiseSaveMeetingEvent(dataManager.SaveMeeting(recent));
            dataManager.RaiseSaveMeetingEvent(dataManager.SaveMeeting(old));
            MeetingEntities noGuid = NewMeeting("Site walk", DateTime.Today.AddDays(-3));
            // An empty global id leaves the meeting identifiable only by its PimItemId.
            noGuid.GlobalUniqueId = string.Empty;
            noGuid.PimItemId = "item-a";
            dataManager.RaiseSaveMeetingEvent(dataManager.SaveMeeting(noGuid));
            DataManager.MeetingSaved -= onSaved;

            // Applies the collected save records to the refilled cache.
            DataCollection.RefreshMeetingsCache(saved);

            List<ulong> cached = new List<ulong>();
            foreach (MeetingEntities meeting in DataCollection.GetPreviousMeetingsCollection())
                cached.Add(meeting.MeetingId);
            Assert.Contains(recent.MeetingId, cached);
            Assert.DoesNotContain(old.MeetingId, cached);

            // A mail-client meeting without a global id is known by its own item id only.
            MeetingEntities found, other = NewMeeting("Site walk", noGuid.ScheduledStartDateTime);
            other.GlobalUniqueId = string.Empty;
            other.PimItemId = "item-b";
            // Same subject and start but a different PimItemId, so found stays null; the next
            // lookup, with the matching item id, returns the saved meeting.
            DataCollection.GetMeetingExistsBasedOnPIMGuid(other, out found);
            Assert.Null(found);
            other.PimItemId = "item-a";
            DataCollection.GetMeetingExistsBasedOnPIMGuid(other, out found);
            Assert.Equal(noGuid.MeetingId, found.MeetingId);
        }

        [Fact]
        public void ActionItemsAreSortedIntoTheirListsByStatusOwnerAndMeeting()
        {
            ActionEntities open = NewActionItem("Open", DateTime.Today.AddDays(5), true);
            ActionEntities completed = NewActionItem("Completed", DateTime.Today.AddDays(5), true);
            completed.Status = ActionItemStatus.Completed;
            // Outside any meeting an item is the program user's, whoever was typed as its owner.
            ActionEntities typed = NewActionItem("Typed for someone else", DateTime.Today.AddDays(5), false);
            ActionEntities longAgo = NewActionItem("Long ago", DateTime.Today.AddYears(-2), true);
            foreach (ActionEntities actionItem in new ActionEntities[] { open, completed, typed, longAgo })
                dataManager.InsertActionItemsData(0, actionItem, DateTime.Now);
            MeetingEntities meeting = NewMeeting("Planning", DateTime.Today);
            // Marks the meeting as held, which the due-date check below reads through
            // ParentMeeting.
            meeting.IsConductedInMS = true;
            meeting.ActionItems.Add(NewActionItem("From the meeting", DateTime.Today.AddDays(5), false));
            dataManager.SaveMeeting(meeting);
            ulong meetingItem = ((ActionEntities)meeting.ActionItems[0]).ActionId;

            // The cutoff is one year back, so the item due two years ago falls before it and is
            // dropped.
            ArrayList byDueDate = dataManager.FetchActionItemsByDueDate(DateTime.Today.AddYears(-1));
            Assert.False(HasItem(byDueDate, longAgo.ActionId));
            // Action Items by Meeting shows a held meeting's real start: its parent meeting says it was held.
            Assert.Contains(byDueDate.Cast<ActionEntities>(), a => a.ActionId == meetingItem && a.ParentMeeting.IsConductedInMS);
            // Reloads the action-item caches so that GetActionItems sees the rows inserted above.
            DataCollection.LoadAllActionItemsFromDatabase();
            ArrayList future = DataCollection.GetActionItems(ActionItemType.FutureActionItems, ViewType.ActiveItemView);
            Assert.True(HasItem(future, open.ActionId) && HasItem(future, typed.ActionId));
            // The future list holds only open items outside meetings, including the one typed with
            // another owner.
            Assert.False(HasItem(future, completed.ActionId) || HasItem(future, meetingItem));
            Assert.True(HasItem(DataCollection.GetActionItems(ActionItemType.CompletedItems, ViewType.ActiveItemView), completed.ActionId));
            ArrayList all = DataCollection.GetActionItems(ActionItemType.AllItems, ViewType.ActiveItemView);
            Assert.True(HasItem(all, open.ActionId) && HasItem(all, completed.ActionId) && !HasItem(all, meetingItem));
            // MyActionItems is expected to hold the meeting's item but not the standalone ones.
            ArrayList ofMeetings = DataCollection.GetActionItems(ActionItemType.MyActionItems, ViewType.ActiveItemView);
            Assert.True(HasItem(ofMeetings, meetingItem) && !HasItem(ofMeetings, open.ActionId));
        }

        [Fact]
        public void AnActionItemsStatusChangesAndItIsDeleted()
        {
            MeetingEntities meeting = NewMeeting("Review", DateTime.Today);
            meeting.ActionItems.Add(NewActionItem("Check the draft", DateTime.Today.AddDays(1), true));
            ulong meetingId = dataManager.SaveMeeting(meeting);
            ActionEntities actionItem = (ActionEntities)meeting.ActionItems[0];

            // Item id and status go in as ints and the meeting as ulong; that meeting is then
            // recorded as CompletedMeetingID.
            dataManager.SetActionItemStatus((int)actionItem.ActionId, (int)ActionItemStatus.Completed, meetingId);
            ActionEntities changed = (ActionEntities)dataManager.FetchMeeting((int)meetingId).ActionItems[0];
            Assert.Equal(ActionItemStatus.Completed, changed.Status);
            Assert.Equal(meetingId, changed.CompletedMeetingID);

            // DeleteActionItemsData takes a uint id; afterwards the meeting fetches with an empty
            // action list.
            dataManager.DeleteActionItemsData((uint)actionItem.ActionId);
            Assert.Empty(dataManager.FetchMeeting((int)meetingId).ActionItems);
        }

        [Fact]
        public void AnImportedMeetingIsAddedOnceAndThenOverwritten()
        {
            MeetingEntities imported = NewMeeting("Imported", DateTime.Today.AddDays(-1));
            // A preset id, which the import is expected to leave untouched on the caller's object.
            imported.MeetingId = 77;
            imported.ActionItems.Add(NewActionItem("Imported item", DateTime.Today, false));
            ulong meetingId;
            string pimItemId;
            Assert.False(dataManager.IsMeetingExisting(imported.GlobalUniqueId, imported.ScheduledStartDateTime, out meetingId, out pimItemId));

            ulong firstId = dataManager.SaveImportedMeeting(imported);
            // A second import of the same global id and start is expected to overwrite the first:
            // the same id comes back and the meeting still has exactly one action item.
            ulong secondId = dataManager.SaveImportedMeeting(imported);

            Assert.True(dataManager.IsMeetingExisting(imported.GlobalUniqueId, imported.ScheduledStartDateTime, out meetingId, out pimItemId));
            Assert.Equal(firstId, meetingId);
            Assert.Equal(firstId, secondId);
            Assert.Equal((ulong)77, imported.MeetingId);
            Assert.Single(dataManager.FetchMeeting((int)firstId).ActionItems);
        }

        [Fact]
        public void AProjectLinksItsMeetingsUntilItIsDeleted()
        {
            MeetingEntities meeting = NewMeeting("Launch", DateTime.Today);
            ulong meetingId = dataManager.SaveMeeting(meeting);
            // The meeting, action-item and project caches are all refilled after the save, so the
            // new meeting is in them before projects are touched.
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            DataCollection.LoadAllActionItemsFromDatabase();
            DataCollection.NullifyAndRefillProjectCollectionCache();
            ProjectEntities project = new ProjectEntities();
            project.ProjectName = "Launch project";
            project.MeetingIDs.Add(meetingId);

            // Adding sets project.ProjectID, which the fetched meeting's Project must match.
            DataCollection.UpdateProjects(project, Operations.Add);
            DataCollection.NullifyAndRefillProjectCollectionCache();
            Assert.Equal("Launch project", ((ProjectEntities)DataCollection.GetProjectsForMeeting(meetingId)[0]).ProjectName);
            Assert.Equal(project.ProjectID, dataManager.FetchMeeting((int)meetingId).Project.ProjectID);

            // Deletes the instance held in the cache rather than the local object.
            DataCollection.UpdateProjects((ProjectEntities)DataCollection.GetProjectsForMeeting(meetingId)[0], Operations.Delete);
            DataCollection.NullifyAndRefillProjectCollectionCache();
            Assert.Empty(DataCollection.GetProjectsForMeeting(meetingId));
        }

        [Fact]
        public void MeetingFilesAreListedByCategoryFromTheirFolders()
        {
            MeetingEntities recent = NewMeeting("Recent", DateTime.Today.AddDays(-1));
            MeetingEntities older = NewMeeting("Older", DateTime.Today.AddDays(-30));
            foreach (MeetingEntities meeting in new MeetingEntities[] { recent, older })
            {
                // Each meeting lists two files, but only the first is written to disk, so the
                // "-missing" one exists only in the database.
                foreach (string name in new string[] { meeting.Subject + ".txt", meeting.Subject + "-missing.txt" })
                {
                    MeetingFiles file = new MeetingFiles();
                    file.FileName = name;
                    meeting.AttachedFiles.Add(file);
                }
                dataManager.SaveMeeting(meeting);
                // GetFolder's result is used as a prefix, so it ends in a path separator.
                File.WriteAllText(FileManager.GetFolder(MeetingComponent.MeetingFile, meeting.MeetingId) + meeting.Subject + ".txt", "notes");
            }
            DataCollection.NullifyAndRefillPreviousMeetingsCache();

            List<string> names = new List<string>();
            foreach (MeetingFiles file in DataCollection.FetchMeetingFiles(MeetingFilesCategory.All))
                names.Add(file.FileName + "|" + file.FileType + "|" + file.FileSize);
            List<string> lastWeek = new List<string>();
            foreach (MeetingFiles file in DataCollection.FetchMeetingFiles(MeetingFilesCategory.LastWeek))
                lastWeek.Add(file.FileName);

            Assert.Contains("Recent.txt|TXT File|1 KB", names);
            Assert.Contains("Older.txt|TXT File|1 KB", names);
            // A listed file that is absent from its folder is left out.
            Assert.DoesNotContain("Recent-missing.txt|TXT File|1 KB", names);
            // LastWeek takes the one-day-old meeting's file but not the thirty-day-old one.
            Assert.Contains("Recent.txt", lastWeek);
            Assert.DoesNotContain("Older.txt", lastWeek);
        }

        [Fact]
        public void TheWindowLayoutIsKeptInTheConfiguration()
        {
            // An unknown key gives null; a stored value comes back verbatim.
            Assert.Null(dataManager.GetConfiguration("NoSuchKey"));
            dataManager.SetConfiguration("LastSavedLayout", "10,20,800,600,0");
            Assert.Equal("10,20,800,600,0", dataManager.GetConfiguration("LastSavedLayout"));
        }
    }
}
