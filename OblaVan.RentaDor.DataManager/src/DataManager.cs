/*
 * Keeps one shared gateway between the application's entity objects and its database, reached
 * through GetDataManager and backed by a single DAL. Reads select rows and map them column by
 * column into meeting, action item, file, participant and project entities through the To*
 * converters, which turn database nulls into empty strings, zeros, false or DateTime.MinValue.
 * Writes build two parallel lists, one of parameterised statements and one of value arrays,
 * through Add and AddRow, and hand them to DAL.ExecuteTransaction as one batch. New keys come from
 * NextId, so methods that insert hold the lock on typeof(DAL) from taking the id until the batch
 * is written. Failures are wrapped in DataManagerException, except for imports, which log and
 * return 0.
 */
#region NameSpaces
using System;
using System.Collections;
using System.Data;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.PIMAdapter;
#endregion

namespace OblaVan.RentaDor.DataManager
{
    /// <summary>
    /// Where a saved change was made: a meeting saved to the database, or an action item changed from its views.
    /// </summary>
    public enum Source
    {
        /// <summary>
        /// The value RaiseSaveMeetingEvent uses to tag every meeting-saved notification.
        /// </summary>
        Database,
        AI
    }

    /// <summary>
    /// The one instance through which the application reads and writes its database (through DAL):
    /// meetings with their participants, action items, files and projects, the users and the configuration.
    /// Every failure reaches the caller as a DataManagerException.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Shared by all callers; in this class only SaveImportedMeeting writes to it, to log the
        /// failure it swallows.
        /// </summary>
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(DataManager));

        /// <summary>
        /// Created by the first successful GetDataManager call and not replaced afterwards; it
        /// stays null after a failed attempt, so the next call tries to open the database again.
        /// </summary>
        private static DataManager dataManager = null;

        /// <summary>
        /// How many days back the previous meetings list reaches; the preferences dialog sets it anew.
        /// </summary>
        public static double previousMeetingsLimit = Convert.ToDouble(Preferences.GetValue("PreviousMeetingsRange", "90"));

        /// <summary>
        /// Subscribers receive the ActionForId built by RaiseSaveMeetingEvent, whose id text is the
        /// saved meeting's id.
        /// </summary>
        public delegate void MeetingSaveHandler(ActionForId actionForId);
        /// <summary>
        /// Static, so a handler added once hears the saves of the single instance for as long as it
        /// stays subscribed.
        /// </summary>
        public static event MeetingSaveHandler MeetingSaved;

        // The columns of a meeting, an action item and a file, in the order of the values written for them.
        private static readonly string[] MEETING_COLUMNS = { "MeetingId", "PrevMeetingId", "ServerMeetingId", "PimItemId",
            "PIMType", "OwnerId", "Subject", "Location", "Notes", "ScheduledStartDateTime", "ScheduledEndDateTime",
            "StartDateTime", "EndDateTime", "LastUpdatedTime", "LastEmailUpdateTime", "MeetingType", "MeetingMode", "Goal",
            "Agenda", "Summary", "MeetingMinutesText", "MeetingMinutesFile", "MeetingAVFile", "IsQuickMeeting", "IsMSMeeting",
            "IsRecurringMeeting", "IsPrivateMeeting", "SyncStatus", "TotalAgendaItems", "TotalSummaryPoints", "TotalAttachments",
            "TotalActionItems", "TotalParticipants", "ReplayMeetingFile", "IsMasterRecurringMeeting", "IsConductedInMS",
            "FillPOD", "GlobalUniqueId", "RentaDorAddinGuid", "Organiser", "OrganiserEmail", "IsMyMeeting", "ReminderType",
            "IsReminderShown", "MeetingRoomURL", "DialInNumber", "InternationalDialInNumber", "ParticipantCode", "HashCode",
            "WebLogin", "WebPassword" };
        /// <summary>
        /// ActionId must stay first because AddRow treats the first column and value as the key,
        /// and each position must match the object array built in AddActionItem.
        /// </summary>
        private static readonly string[] ACTION_COLUMNS = { "ActionId", "MeetingId", "Title", "OwnerId", "Owner", "OwnerEmail",
            "AssignedDateTime", "StartDateTime", "DueDateTime", "CompletedDateTime", "Notes", "Status", "TotalAttachments",
            "LastUpdatedTime", "ReminderDateTime", "IsReminderActive", "CompletedMeetingId" };
        /// <summary>
        /// Positional placeholders: values are bound in the order of the listed columns, so callers
        /// pass meeting id, user id, name, email, organiser flag and absent flag in that order.
        /// </summary>
        private const string INSERT_PARTICIPANT = "INSERT INTO Participants (MeetingId, UserId, Name, Email, IsOrganizer, IsAbsent) VALUES (?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// FileIndex is stored so ReadMeeting can sort the files back by it.
        /// </summary>
        private const string INSERT_MEETING_FILE = "INSERT INTO MeetingFiles (MeetingId, FileName, FilePath, FileSizeNumber, FileIndex) VALUES (?, ?, ?, ?, ?)";
        /// <summary>
        /// Used both by InsertActionItemAttachments and by AddActionItem, which first deletes an
        /// item's attachment rows and then reinserts them.
        /// </summary>
        private const string INSERT_ACTION_FILE = "INSERT INTO ActionItemAttachments (ActionId, FileName, FilePath, FileSizeNumber, FileIndex) VALUES (?, ?, ?, ?, ?)";

        /// <summary>
        /// The single wrapper behind every query and transaction; created and initialised once, in
        /// the constructor.
        /// </summary>
        private DAL dal;

        /// <summary>
        /// Private so that only GetDataManager creates the instance; an exception from
        /// InitializeDal reaches GetDataManager, which wraps it.
        /// </summary>
        private DataManager()
        {
            dal = new DAL();
            dal.InitializeDal();
        }

        /// <summary>
        /// The one instance; the first call opens the database, copying the shipped one into the user's data folder
        /// when the user has none.
        /// </summary>
        public static DataManager GetDataManager()
        {
            // Locking on the type lets only one thread create the instance; without it two threads
            // could both see null and open the database twice.
            lock (typeof(DataManager))
            {
                if (dataManager == null)
                {
                    try
                    {
                        dataManager = new DataManager();
                    }
                    catch (Exception e)
                    {
                        // The failed instance is never stored, so dataManager stays null and a
                        // later call retries.
                        throw new DataManagerException("GetDataManager: the database could not be opened", e);
                    }
                }
            }
            // Returned outside the lock; after creation the field is only read.
            return dataManager;
        }

        /// <summary>
        /// Tells the subscribers (the dashboard) that the meeting was saved, so that they refresh it.
        /// </summary>
        public void RaiseSaveMeetingEvent(ulong meetingId)
        {
            // Invoked only when someone subscribed; the empty string and the two DateTime.MinValue
            // values are passed as blanks for the ActionForId fields a database save does not
            // fill.
            if (MeetingSaved != null)
                MeetingSaved(new ActionForId(Source.Database, meetingId.ToString(), string.Empty, DateTime.MinValue, DateTime.MinValue));
        }

        #region Meetings

        /// <summary>
        /// The whole meeting: participants, action items with their attachments and project, attached files and
        /// conference details; null when there is no such meeting.
        /// </summary>
        public MeetingEntities FetchMeeting(int meetingId)
        {
            try
            {
                // A missing meeting gives an empty table and so null rather than an exception;
                // when rows match, only the first is read.
                DataTable meetings = dal.GetData("SELECT * FROM Meetings WHERE MeetingId = ?", meetingId);
                // Projects are loaded once here and handed down so the meeting and each of its
                // action items find their project in the same list.
                return meetings.Rows.Count == 0 ? null : ReadMeeting(meetings.Rows[0], LoadProjects());
            }
            catch (Exception e)
            {
                throw new DataManagerException("FetchMeeting", e);
            }
        }

        /// <summary>
        /// The meetings from previousMeetingsLimit days ago on, the upcoming ones included, whole.
        /// </summary>
        public ArrayList FetchPreviousMeetingList()
        {
            // Example: with the default of 90 the limit is midnight of today minus 90 days; a
            // meeting qualifies if either its scheduled or its actual start is on or after that,
            // so upcoming meetings are included too.
            DateTime limit = DateTime.Today.Subtract(TimeSpan.FromDays(previousMeetingsLimit));
            // The same limit is passed twice because each positional placeholder needs its own
            // value.
            return FetchMeetings("SELECT * FROM Meetings WHERE ScheduledStartDateTime >= ? OR StartDateTime >= ? ORDER BY ScheduledStartDateTime", limit, limit);
        }

        /// <summary>
        /// The earlier meetings of the same invitation (same global id), latest first, whole.
        /// </summary>
        public ArrayList GetPastMeetingsForMeeting(MeetingEntities meetingEntities)
        {
            // Without a global id there is nothing to match by, so an empty list is returned
            // without a query.
            if (meetingEntities.GlobalUniqueId == null || meetingEntities.GlobalUniqueId == string.Empty)
                return new ArrayList();
            // Only meetings scheduled strictly before this one match, so the meeting itself is
            // excluded even though it shares the global id.
            return FetchMeetings("SELECT * FROM Meetings WHERE GlobalUniqueId = ? AND ScheduledStartDateTime < ? ORDER BY ScheduledStartDateTime DESC",
                meetingEntities.GlobalUniqueId, meetingEntities.ScheduledStartDateTime);
        }

        /// <summary>
        /// Shared by the list fetches: runs the query with its values and maps every row into a
        /// whole meeting.
        /// </summary>
        private ArrayList FetchMeetings(string query, params object[] values)
        {
            try
            {
                ArrayList meetings = new ArrayList();
                // Loaded once for the whole list rather than per meeting; each ReadMeeting still
                // runs its own participant, action item and file queries.
                ArrayList projects = LoadProjects();
                foreach (DataRow row in dal.GetData(query, values).Rows)
                {
                    meetings.Add(ReadMeeting(row, projects));
                }
                return meetings;
            }
            catch (Exception e)
            {
                throw new DataManagerException("FetchMeetings", e);
            }
        }

        /// <summary>
        /// Whether the meeting of this global id and scheduled start is in the database; if so its id and PIM item id.
        /// </summary>
        public bool IsMeetingExisting(string globalUniqueId, DateTime scheduledStartDateTime, out ulong meetingId, out string pimItemId)
        {
            // Set before the query so they hold 0 and the empty string whenever false is returned
            // or an exception escapes.
            meetingId = 0;
            pimItemId = string.Empty;
            try
            {
                // Meetings of one invitation share the global id (see GetPastMeetingsForMeeting),
                // so the scheduled start is needed to pick one of them.
                DataTable meetings = dal.GetData("SELECT MeetingId, PimItemId FROM Meetings WHERE GlobalUniqueId = ? AND ScheduledStartDateTime = ?",
                    globalUniqueId, scheduledStartDateTime);
                if (meetings.Rows.Count == 0)
                    return false;
                // When several rows match, only the first is reported.
                meetingId = ToId(meetings.Rows[0]["MeetingId"]);
                pimItemId = ToText(meetings.Rows[0]["PimItemId"]);
                return true;
            }
            catch (Exception e)
            {
                throw new DataManagerException("IsMeetingExisting", e);
            }
        }

        /// <summary>
        /// Saves the meeting whole: inserted when its id is 0 (the entity then gets the new id), else updated;
        /// its participants and files are written anew, its action items by their DBStatus. Returns the meeting id.
        /// </summary>
        public ulong SaveMeeting(MeetingEntities meetingEntities)
        {
            try
            {
                // Held from NextId until the batch is written so that no other writer of this
                // class takes the same MAX+1 id in between.
                lock (typeof(DAL))
                {
                    // An id of 0 marks a meeting never stored; any other id is taken as an
                    // existing row to update.
                    bool isNew = meetingEntities.MeetingId == 0;
                    // Example: if the largest stored MeetingId is 41 the new meeting gets 42; on
                    // an empty table it gets 1.
                    ulong meetingId = isNew ? NextId("Meetings", "MeetingId") : meetingEntities.MeetingId;
                    ArrayList queries = new ArrayList();
                    ArrayList values = new ArrayList();
                    AddMeeting(queries, values, meetingEntities, meetingId, isNew, false);
                    // Meeting row, participants, action items, files and project link go in this
                    // one batch; if it throws, the next line is skipped and a new meeting's entity
                    // keeps MeetingId 0.
                    dal.ExecuteTransaction(queries, values);
                    meetingEntities.MeetingId = meetingId;
                }
                // Reached only after a successful write, so after a failure the items keep their
                // markers; Deleted items keep theirs in any case.
                ClearDBStatus(meetingEntities.ActionItems);
                return meetingEntities.MeetingId;
            }
            catch (Exception e)
            {
                throw new DataManagerException("SaveMeeting", e);
            }
        }

        /// <summary>
        /// Saves an imported meeting, over the stored one of the same global id and scheduled start if there is one.
        /// Returns the meeting's id in the database, 0 on failure; the entity keeps its own id.
        /// </summary>
        public ulong SaveImportedMeeting(MeetingEntities meetingEntities)
        {
            try
            {
                // The lookup by IsMeetingExisting and the write both happen under this lock, so no
                // other writer of this class can store the same meeting between them.
                lock (typeof(DAL))
                {
                    ulong meetingId;
                    string pimItemId;
                    // Matched by global id and scheduled start, not by the entity's MeetingId,
                    // which this method leaves untouched.
                    bool isNew = !IsMeetingExisting(meetingEntities.GlobalUniqueId, meetingEntities.ScheduledStartDateTime, out meetingId, out pimItemId);
                    if (isNew)
                        meetingId = NextId("Meetings", "MeetingId");
                    ArrayList queries = new ArrayList();
                    ArrayList values = new ArrayList();
                    // The stored meeting's action items give way to the imported ones.
                    foreach (DataRow row in dal.GetData("SELECT ActionId FROM ActionItems WHERE MeetingId = ?", (long)meetingId).Rows)
                    {
                        // Each stored action item is queued for removal with its attachments and
                        // project links before AddMeeting's statements, so its inserts come after
                        // the deletions within the same transaction.
                        AddDeleteActionItem(queries, values, ToId(row["ActionId"]));
                    }
                    // isImport makes every action item of the entity an insert under a fresh id
                    // and moves the audio and file paths into this meeting's folders.
                    AddMeeting(queries, values, meetingEntities, meetingId, isNew, true);
                    dal.ExecuteTransaction(queries, values);
                    // The id is returned but not written to the entity, unlike in SaveMeeting.
                    return meetingId;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and reported as 0 instead of thrown; NextId never yields 0,
                // so callers can test for it.
                logger.Error("SaveImportedMeeting", e);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the meeting with its participants, files and project links; its action items are deleted apart.
        /// </summary>
        public void DeleteMeetingFromDatabase(ulong meetingId)
        {
            // Runs without DAL's lock because no new id is taken.
            ArrayList queries = new ArrayList();
            ArrayList values = new ArrayList();
            // Dependent rows go first and the meeting row last, all in one transaction; the
            // meeting's ActionItems rows are not touched here.
            foreach (string table in new string[] { "Participants", "MeetingFiles", "ProjectMeetings", "Meetings" })
            {
                // Only the table name from the fixed array is concatenated; the id is bound as a
                // parameter, cast to long like every id written.
                Add(queries, values, "DELETE FROM " + table + " WHERE MeetingId = ?", (long)meetingId);
            }
            Execute("DeleteMeetingFromDatabase", queries, values);
        }

        /// <summary>
        /// The statements that write the meeting under the given id with its participants, action items (all as new
        /// ones for an import), files and audio (an import's in the meeting's folder) and project link.
        /// </summary>
        private void AddMeeting(ArrayList queries, ArrayList values, MeetingEntities me, ulong meetingId, bool isNew, bool isImport)
        {
            // Only an import with an audio file rewrites the path, to the meeting's folder plus
            // its id and the audio extension; the entity itself is changed.
            if (isImport && !string.IsNullOrEmpty(me.MeetingAVFile))
                me.MeetingAVFile = FileManager.GetFolder(MeetingComponent.Meetings, meetingId) + meetingId + CommonDefines.AUDIO_EXTENSION;
            // ReadMeeting writes into this object's properties directly, and the array below reads
            // them, so the entity is expected to carry one.
            AudioWebConferenceInfo conference = me.AudioWebConferenceInfo;
            // Unsigned ids are cast to long and enums to int before binding; each value's position
            // must match MEETING_COLUMNS, with the key first for AddRow.
            object[] meeting = { (long)meetingId, (long)me.PrevMeetingId, (long)me.ServerMeetingId, me.PimItemId, me.PIMType,
                me.OwnerId, me.Subject, me.Location, me.Notes, me.ScheduledStartDateTime, me.ScheduledEndDateTime,
                me.StartDateTime, me.EndDateTime, me.LastUpdatedTime, me.LastEmailUpdateTime, (int)me.Type, (int)me.Mode,
                me.Goal, me.Agenda, me.Summary, me.MeetingMinutesText, me.MeetingMinutesFile, me.MeetingAVFile,
                me.IsQuickMeeting, me.IsMSMeeting, me.IsRecurringMeeting, me.IsPrivateMeeting, (int)me.SyncStatus,
                me.TotalAgendaItems, me.TotalSummaryPoints, me.TotalAttachments, me.TotalActionItems, me.TotalParticipants,
                me.ReplayMeetingFile, me.IsMasterRecurringMeeting, me.IsConductedInMS, me.FillPOD, me.GlobalUniqueId,
                me.RentaDorAddinGuid, me.Organiser, me.OrganiserEmail, me.IsMyMeeting, (int)me.TypeOfReminder,
                me.IsReminderShown, conference.MeetingRoomURL, conference.DialInNumber, conference.InternationalDialInNumber,
                conference.ParticipantCode, conference.HashCode, conference.Login, conference.Password };
            // isNew picks an INSERT of every column or an UPDATE of all the others by MeetingId.
            AddRow(queries, values, "Meetings", MEETING_COLUMNS, meeting, isNew);

            // Participants are replaced wholesale: all rows are deleted and those not marked
            // Deleted are reinserted, so a Deleted participant disappears simply by being skipped.
            Add(queries, values, "DELETE FROM Participants WHERE MeetingId = ?", (long)meetingId);
            foreach (Participant participant in me.ParticipantList)
            {
                if (participant.DBStatus == enumDBStatus.Deleted)
                    continue;
                // Resolves or creates the user row by e-mail or name and writes the id back to the
                // participant; a new user is inserted at once, not inside this batch.
                participant.UserID = GetUserId(participant.Name, participant.Email);
                Add(queries, values, INSERT_PARTICIPANT, (long)meetingId, (long)participant.UserID, participant.Name,
                    participant.Email, participant.IsOrganizer, participant.IsAbsent);
            }

            // Taken once for all items and advanced by AddActionItem per new item, because the
            // batch is not written yet and NextId would return the same value for each. Example:
            // with MAX(ActionId) 11 and two new items, they get 12 and 13.
            ulong nextActionId = NextId("ActionItems", "ActionId");
            foreach (ActionEntities actionEntities in me.ActionItems)
            {
                // DateTime.Now becomes every item's LastUpdatedTime; isImport forces insertion,
                // and attachments are rewritten.
                AddActionItem(queries, values, actionEntities, meetingId, DateTime.Now, isImport, true, ref nextActionId);
            }

            // Files follow the same delete-and-reinsert rule as participants.
            Add(queries, values, "DELETE FROM MeetingFiles WHERE MeetingId = ?", (long)meetingId);
            foreach (MeetingFiles meetingFile in me.AttachedFiles)
            {
                // For an import the path is moved into this meeting's file folder before the
                // Deleted check, so even a skipped file gets the new path on the entity.
                if (isImport)
                    meetingFile.FilePath = FileManager.GetFolder(MeetingComponent.MeetingFile, meetingId) + meetingFile.FileName;
                if (meetingFile.DBStatus != enumDBStatus.Deleted)
                    Add(queries, values, INSERT_MEETING_FILE, (long)meetingId, meetingFile.FileName, meetingFile.FilePath,
                        meetingFile.FileSizeNumber, meetingFile.FileIndex);
            }

            // At most one project link per meeting: the old one is removed and the current
            // project, if any, is linked.
            Add(queries, values, "DELETE FROM ProjectMeetings WHERE MeetingId = ?", (long)meetingId);
            if (me.Project != null)
                Add(queries, values, "INSERT INTO ProjectMeetings (ProjectId, MeetingId) VALUES (?, ?)", (long)me.Project.ProjectID, (long)meetingId);
        }

        /// <summary>
        /// Maps one Meetings row into a whole entity, then runs one query each for participants,
        /// action items and files; every action item runs one more for its attachments.
        /// </summary>
        private MeetingEntities ReadMeeting(DataRow row, ArrayList projects)
        {
            MeetingEntities me = new MeetingEntities();
            // Each column goes through the To* converters, so a database null becomes 0, an empty
            // string, false or DateTime.MinValue instead of failing.
            me.MeetingId = ToId(row["MeetingId"]);
            me.PrevMeetingId = ToId(row["PrevMeetingId"]);
            me.ServerMeetingId = ToId(row["ServerMeetingId"]);
            me.PimItemId = ToText(row["PimItemId"]);
            me.PIMType = ToNumber(row["PIMType"]);
            me.OwnerId = ToNumber(row["OwnerId"]);
            me.Subject = ToText(row["Subject"]);
            me.Location = ToText(row["Location"]);
            me.Notes = ToText(row["Notes"]);
            me.ScheduledStartDateTime = ToDate(row["ScheduledStartDateTime"]);
            me.ScheduledEndDateTime = ToDate(row["ScheduledEndDateTime"]);
            me.StartDateTime = ToDate(row["StartDateTime"]);
            me.EndDateTime = ToDate(row["EndDateTime"]);
            me.LastUpdatedTime = ToDate(row["LastUpdatedTime"]);
            me.LastEmailUpdateTime = ToDate(row["LastEmailUpdateTime"]);
            // Enums are stored as their int values, the reverse of the casts in AddMeeting.
            me.Type = (MeetingType)ToNumber(row["MeetingType"]);
            me.Mode = (MeetingMode)ToNumber(row["MeetingMode"]);
            me.Goal = ToText(row["Goal"]);
            me.Agenda = ToText(row["Agenda"]);
            me.Summary = ToText(row["Summary"]);
            me.MeetingMinutesText = ToText(row["MeetingMinutesText"]);
            me.MeetingMinutesFile = ToText(row["MeetingMinutesFile"]);
            me.MeetingAVFile = ToText(row["MeetingAVFile"]);
            me.IsQuickMeeting = ToFlag(row["IsQuickMeeting"]);
            me.IsMSMeeting = ToFlag(row["IsMSMeeting"]);
            me.IsRecurringMeeting = ToFlag(row["IsRecurringMeeting"]);
            me.IsPrivateMeeting = ToFlag(row["IsPrivateMeeting"]);
            me.SyncStatus = (SyncStatus)ToNumber(row["SyncStatus"]);
            me.TotalAgendaItems = ToNumber(row["TotalAgendaItems"]);
            me.TotalSummaryPoints = ToNumber(row["TotalSummaryPoints"]);
            me.TotalAttachments = ToNumber(row["TotalAttachments"]);
            me.TotalActionItems = ToNumber(row["TotalActionItems"]);
            me.TotalParticipants = ToNumber(row["TotalParticipants"]);
            me.ReplayMeetingFile = ToText(row["ReplayMeetingFile"]);
            me.IsMasterRecurringMeeting = ToFlag(row["IsMasterRecurringMeeting"]);
            me.IsConductedInMS = ToFlag(row["IsConductedInMS"]);
            me.FillPOD = ToText(row["FillPOD"]);
            me.GlobalUniqueId = ToText(row["GlobalUniqueId"]);
            me.RentaDorAddinGuid = ToText(row["RentaDorAddinGuid"]);
            me.Organiser = ToText(row["Organiser"]);
            me.OrganiserEmail = ToText(row["OrganiserEmail"]);
            me.IsMyMeeting = ToFlag(row["IsMyMeeting"]);
            me.TypeOfReminder = (ReminderType)ToNumber(row["ReminderType"]);
            me.IsReminderShown = ToFlag(row["IsReminderShown"]);
            me.AudioWebConferenceInfo.MeetingRoomURL = ToText(row["MeetingRoomURL"]);
            me.AudioWebConferenceInfo.DialInNumber = ToText(row["DialInNumber"]);
            me.AudioWebConferenceInfo.InternationalDialInNumber = ToText(row["InternationalDialInNumber"]);
            me.AudioWebConferenceInfo.ParticipantCode = ToText(row["ParticipantCode"]);
            me.AudioWebConferenceInfo.HashCode = ToText(row["HashCode"]);
            // The columns WebLogin and WebPassword map to Login and Password, matching the names
            // AddMeeting writes them under.
            me.AudioWebConferenceInfo.Login = ToText(row["WebLogin"]);
            me.AudioWebConferenceInfo.Password = ToText(row["WebPassword"]);
            // The first project, in name order, whose meeting ids contain this id; null when none
            // does.
            me.Project = FindProject(projects, true, me.MeetingId);

            // Ordered by ParticipantId so the list comes back in the same order on every read.
            foreach (DataRow p in dal.GetData("SELECT * FROM Participants WHERE MeetingId = ? ORDER BY ParticipantId", (long)me.MeetingId).Rows)
            {
                Participant participant = new Participant();
                participant.UserID = ToId(p["UserId"]);
                participant.Name = ToText(p["Name"]);
                participant.Email = ToText(p["Email"]);
                participant.IsOrganizer = ToFlag(p["IsOrganizer"]);
                participant.IsAbsent = ToFlag(p["IsAbsent"]);
                me.ParticipantList.Add(participant);
            }
            foreach (DataRow a in dal.GetData("SELECT * FROM ActionItems WHERE MeetingId = ? ORDER BY ActionId", (long)me.MeetingId).Rows)
            {
                // Each item gets this meeting as ParentMeeting and looks up its own project in the
                // shared list.
                me.ActionItems.Add(ReadActionItem(a, me, projects));
            }
            foreach (DataRow f in dal.GetData("SELECT * FROM MeetingFiles WHERE MeetingId = ? ORDER BY FileIndex, FileId", (long)me.MeetingId).Rows)
            {
                MeetingFiles meetingFile = ReadFile(f);
                meetingFile.MeetingName = me.Subject;
                // Example: a meeting conducted here dates its files by its actual start; one never
                // conducted uses the scheduled start.
                meetingFile.MeetingDateTime = me.IsConductedInMS ? me.StartDateTime : me.ScheduledStartDateTime;
                meetingFile.ParentMeeting = me;
                me.AttachedFiles.Add(meetingFile);
                // File names are also kept in the meeting's plain Attachments list alongside the
                // file objects.
                me.Attachments.Add(meetingFile.FileName);
            }
            return me;
        }

        /// <summary>
        /// The meetings of the mail client in the given range (or the one item of the given PIM or global id), as
        /// upcoming meetings; pimAppointments gets the client's items.
        /// </summary>
        public ArrayList FetchMeetingsFromPIM(DateTime startTime, DateTime endTime, out IPIMAppointments pimAppointments,
            bool compareStartDate, string pimItemId, string uniqueId, bool excludeAppointments, out ArrayList errorList)
        {
            try
            {
                // The adapter is fetched on every call from the PIM manager's single instance.
                IPIMAdapter adapter = PIMManager.PIMManager.Instance.GetAdapter();
                errorList = new ArrayList();
                // Either id selects the single-item lookup; only the empty string counts as
                // absent, so a null id also takes this branch, and errorList then stays empty.
                if (pimItemId != string.Empty || uniqueId != string.Empty)
                    pimAppointments = adapter.GetMeetingItem(pimItemId, uniqueId, startTime, endTime);
                else
                    pimAppointments = adapter.GetMeetings(startTime, endTime, compareStartDate, excludeAppointments, out errorList);

                ArrayList meetings = new ArrayList();
                // A null result from the adapter gives an empty list instead of an error.
                for (int i = 0; pimAppointments != null && i < pimAppointments.Count; i++)
                {
                    IPIMAppointment appointment = pimAppointments[i];
                    // Entities are built only in memory with MeetingId 0; nothing here writes to
                    // the database, so a later SaveMeeting inserts them.
                    UpcomingMeetingEntities me = new UpcomingMeetingEntities();
                    me.PimItemId = appointment.PIMItemID;
                    me.GlobalUniqueId = appointment.UniqueId;
                    // Every item gets the same fixed PIM type, whichever adapter answered.
                    me.PIMType = (int)PIMType.Outlook;
                    me.Subject = appointment.Subject;
                    me.Location = appointment.Location;
                    me.Notes = appointment.Body;
                    me.ScheduledStartDateTime = appointment.StartTime;
                    me.ScheduledEndDateTime = appointment.EndTime;
                    me.LastUpdatedTime = appointment.LastModificationTime;
                    me.IsRecurringMeeting = appointment.IsRecurring;
                    // Only the ApptMaster recurrence state sets IsMasterRecurringMeeting; other
                    // recurring items only get IsRecurringMeeting.
                    me.IsMasterRecurringMeeting = appointment.RecurrenceState == RecurrenceState.ApptMaster;
                    me.IsPrivateMeeting = appointment.Sensitivity == Sensitivity.Private;
                    // The meeting counts as the user's when the client reports the user's response
                    // as organised.
                    me.IsMyMeeting = appointment.ResponseStatus == ResponseStatus.ResponseOrganized;
                    me.Organiser = appointment.Organizer;
                    for (int j = 0; appointment.Recipients != null && j < appointment.Recipients.Count; j++)
                    {
                        Participant participant = new Participant();
                        participant.Name = appointment.Recipients[j].Name;
                        participant.Email = appointment.Recipients[j].Address;
                        // The organiser is found by display name, not by address; if no
                        // recipient's name equals Organizer, OrganiserEmail stays unset.
                        participant.IsOrganizer = participant.Name == appointment.Organizer;
                        if (participant.IsOrganizer)
                            me.OrganiserEmail = participant.Email;
                        me.ParticipantList.Add(participant);
                    }
                    IPIMCustomFormData formData = appointment.CustomFormData;
                    // Items without custom form data keep an empty agenda and empty conference
                    // details.
                    if (formData != null)
                    {
                        me.Agenda = formData.AgendaItems;
                        me.AudioWebConferenceInfo.MeetingRoomURL = formData.MeetingRoomURL;
                        me.AudioWebConferenceInfo.DialInNumber = formData.DialInNumber;
                        me.AudioWebConferenceInfo.InternationalDialInNumber = formData.InternationalNumber;
                        me.AudioWebConferenceInfo.ParticipantCode = formData.ParticipantCode;
                        me.AudioWebConferenceInfo.HashCode = formData.HashCode;
                        me.AudioWebConferenceInfo.Login = formData.WebLogin;
                        me.AudioWebConferenceInfo.Password = formData.WebPassword;
                    }
                    meetings.Add(me);
                }
                return meetings;
            }
            catch (Exception e)
            {
                throw new DataManagerException("FetchMeetingsFromPIM", e);
            }
        }

        #endregion

        #region Action items

        /// <summary>
        /// The action items due on or after the date, each with its attachments, project and (for a meeting's item)
        /// a parent meeting holding the meeting's id, subject, start, whether it was conducted here and its project.
        /// </summary>
        public ArrayList FetchActionItemsByDueDate(DateTime dueDate)
        {
            try
            {
                ArrayList actionItems = new ArrayList();
                ArrayList projects = LoadProjects();
                // The LEFT JOIN keeps items with no meeting, whose meeting columns come back null;
                // items are sorted by due date, earliest first.
                DataTable rows = dal.GetData("SELECT a.*, m.Subject AS MeetingSubject, m.ScheduledStartDateTime AS MeetingScheduledStart, m.StartDateTime AS MeetingStart, m.IsConductedInMS AS MeetingConducted " +
                    "FROM ActionItems a LEFT JOIN Meetings m ON a.MeetingId = m.MeetingId WHERE a.DueDateTime >= ? ORDER BY a.DueDateTime", dueDate);
                foreach (DataRow row in rows.Rows)
                {
                    MeetingEntities parentMeeting = null;
                    // MeetingId 0, or null which ToId turns into 0, marks an item outside any
                    // meeting; it gets no parent.
                    if (ToId(row["MeetingId"]) != 0)
                    {
                        // A partial meeting holding only what the join supplies, plus its project;
                        // participants, files and the other fields are not loaded.
                        parentMeeting = new MeetingEntities();
                        parentMeeting.MeetingId = ToId(row["MeetingId"]);
                        parentMeeting.Subject = ToText(row["MeetingSubject"]);
                        parentMeeting.ScheduledStartDateTime = ToDate(row["MeetingScheduledStart"]);
                        parentMeeting.StartDateTime = ToDate(row["MeetingStart"]);
                        parentMeeting.IsConductedInMS = ToFlag(row["MeetingConducted"]);
                        parentMeeting.Project = FindProject(projects, true, parentMeeting.MeetingId);
                    }
                    actionItems.Add(ReadActionItem(row, parentMeeting, projects));
                }
                return actionItems;
            }
            catch (Exception e)
            {
                throw new DataManagerException("FetchActionItemsByDueDate", e);
            }
        }

        /// <summary>
        /// Inserts the action item (without its attachments) for the meeting (0: none); the entity gets its new
        /// ActionId and owner id, and the time as its assigned and last updated time.
        /// </summary>
        public void InsertActionItemsData(ulong meetingId, ActionEntities actionEntities, DateTime dateTime)
        {
            try
            {
                // Held because NextId is called; see SaveMeeting.
                lock (typeof(DAL))
                {
                    ArrayList queries = new ArrayList();
                    ArrayList values = new ArrayList();
                    ulong nextActionId = NextId("ActionItems", "ActionId");
                    // Set before the row is built so the given time is stored as the assigned
                    // time.
                    actionEntities.AssignedDateTime = dateTime;
                    // isNew forces an insert whatever DBStatus says, and withAttachments is false,
                    // so the entity's attachments are neither written nor cleared;
                    // InsertActionItemAttachments adds them separately.
                    AddActionItem(queries, values, actionEntities, meetingId, dateTime, true, false, ref nextActionId);
                    dal.ExecuteTransaction(queries, values);
                }
                // Reached only when the transaction succeeded.
                actionEntities.DBStatus = enumDBStatus.None;
            }
            catch (Exception e)
            {
                throw new DataManagerException("InsertActionItemsData", e);
            }
        }

        /// <summary>
        /// Adds the files to the action item's attachments.
        /// </summary>
        public void InsertActionItemAttachments(ulong meetingId, ulong actionId, ArrayList attachments)
        {
            ArrayList queries = new ArrayList();
            ArrayList values = new ArrayList();
            // Appends only: the item's existing attachment rows are kept, so passing the same
            // files twice stores them twice.
            foreach (MeetingFiles file in attachments)
            {
                Add(queries, values, INSERT_ACTION_FILE, (long)actionId, file.FileName, file.FilePath, file.FileSizeNumber, file.FileIndex);
            }
            // No lock is taken, as no NextId call is made.
            Execute("InsertActionItemAttachments", queries, values);
        }

        /// <summary>
        /// Writes the meeting's action items by their DBStatus: Deleted ones are deleted, Added and NotOpened ones
        /// (an item split per owner keeps the source's id) and those without an id inserted, the others updated;
        /// with their attachments and project. Written items are left with DBStatus None.
        /// </summary>
        public void UpdateActionItems(ulong meetingId, ArrayList actionItems, DateTime dateTime)
        {
            try
            {
                lock (typeof(DAL))
                {
                    ArrayList queries = new ArrayList();
                    ArrayList values = new ArrayList();
                    // One NextId for the whole batch, advanced per inserted item; see AddMeeting.
                    ulong nextActionId = NextId("ActionItems", "ActionId");
                    foreach (ActionEntities actionEntities in actionItems)
                    {
                        // isNew false lets each item's DBStatus decide between delete, insert and
                        // update, and attachments are rewritten.
                        AddActionItem(queries, values, actionEntities, meetingId, dateTime, false, true, ref nextActionId);
                    }
                    dal.ExecuteTransaction(queries, values);
                }
                // Reached only after the batch succeeded.
                ClearDBStatus(actionItems);
            }
            catch (Exception e)
            {
                throw new DataManagerException("UpdateActionItems", e);
            }
        }

        /// <summary>
        /// Sets the item's status (an ActionItemStatus); a completed item records the meeting it was completed in.
        /// </summary>
        public void SetActionItemStatus(int actionId, int status, ulong meetingId)
        {
            ArrayList queries = new ArrayList();
            ArrayList values = new ArrayList();
            // Example: status Completed with meetingId 42 stores 42; any other status stores 0.
            // CompletedDateTime is set to now whatever the status.
            long completedMeetingId = status == (int)ActionItemStatus.Completed ? (long)meetingId : 0;
            // Runs as a one-statement transaction without DAL's lock; actionId is bound as an int.
            Add(queries, values, "UPDATE ActionItems SET Status = ?, CompletedDateTime = ?, CompletedMeetingId = ?, LastUpdatedTime = ? WHERE ActionId = ?",
                status, DateTime.Now, completedMeetingId, DateTime.Now, actionId);
            Execute("SetActionItemStatus", queries, values);
        }

        /// <summary>
        /// Deletes the action item with its attachments and project links.
        /// </summary>
        public void DeleteActionItemsData(uint actionId)
        {
            ArrayList queries = new ArrayList();
            ArrayList values = new ArrayList();
            AddDeleteActionItem(queries, values, actionId);
            Execute("DeleteActionItemsData", queries, values);
        }

        /// <summary>
        /// Queues the item's removal: attachments and project links first, the item row last, all
        /// within the caller's batch.
        /// </summary>
        private void AddDeleteActionItem(ArrayList queries, ArrayList values, ulong actionId)
        {
            foreach (string table in new string[] { "ActionItemAttachments", "ProjectActionItems", "ActionItems" })
            {
                Add(queries, values, "DELETE FROM " + table + " WHERE ActionId = ?", (long)actionId);
            }
        }

        /// <summary>
        /// The statements that write one action item of the meeting by its DBStatus (or as a new one when isNew);
        /// a new item takes nextActionId as its id. An item outside any meeting (0) is the program user's (OwnerId 1).
        /// </summary>
        private void AddActionItem(ArrayList queries, ArrayList values, ActionEntities ae, ulong meetingId, DateTime dateTime,
            bool isNew, bool withAttachments, ref ulong nextActionId)
        {
            // A Deleted status leads to deletion only when the caller does not force insertion;
            // otherwise the status is not consulted here.
            if (!isNew && ae.DBStatus == enumDBStatus.Deleted)
            {
                AddDeleteActionItem(queries, values, ae.ActionId);
                return;
            }
            // Example: an item with DBStatus Added, NotOpened or ActionId 0 becomes an insert; one
            // with DBStatus None and ActionId 7 becomes an UPDATE with WHERE ActionId = 7.
            isNew = isNew || ae.DBStatus == enumDBStatus.Added || ae.DBStatus == enumDBStatus.NotOpened || ae.ActionId == 0;
            // The post-increment hands out the current value and moves the shared counter on,
            // giving each new item of the batch a distinct id; the entity's ActionId is
            // overwritten.
            if (isNew)
                ae.ActionId = nextActionId++;
            ae.MeetingId = (long)meetingId;
            // Example: meetingId 0 gives OwnerId "1", the program user's row; otherwise the
            // owner's e-mail or name is resolved to a Users row, created if missing. OwnerId stays
            // text on the entity and is converted back to long for the row.
            ae.OwnerId = (0 == meetingId ? 1 : GetUserId(ae.Owner, ae.OwnerEmail)).ToString();
            // The caller's time, not the item's own, becomes LastUpdatedTime.
            ae.LastUpdatedTime = dateTime;
            object[] action = { (long)ae.ActionId, (long)meetingId, ae.Title, Convert.ToInt64(ae.OwnerId), ae.Owner, ae.OwnerEmail,
                ae.AssignedDateTime, ae.StartDateTime, ae.DueDateTime, ae.CompletedDateTime, ae.Notes, (int)ae.Status,
                ae.TotalAttachments, ae.LastUpdatedTime, ae.ReminderDateTime, ae.IsReminderActive, (long)ae.CompletedMeetingID };
            AddRow(queries, values, "ActionItems", ACTION_COLUMNS, action, isNew);

            // With attachments requested the item's attachment rows are replaced by the entity's
            // list; without, existing rows stay untouched.
            if (withAttachments)
            {
                Add(queries, values, "DELETE FROM ActionItemAttachments WHERE ActionId = ?", (long)ae.ActionId);
                foreach (MeetingFiles file in ae.Attachments)
                {
                    Add(queries, values, INSERT_ACTION_FILE, (long)ae.ActionId, file.FileName, file.FilePath, file.FileSizeNumber, file.FileIndex);
                }
            }
            // Project links are always replaced, even when attachments are not, so an item with no
            // Project loses any earlier link.
            Add(queries, values, "DELETE FROM ProjectActionItems WHERE ActionId = ?", (long)ae.ActionId);
            if (ae.Project != null)
                Add(queries, values, "INSERT INTO ProjectActionItems (ProjectId, ActionId) VALUES (?, ?)", (long)ae.Project.ProjectID, (long)ae.ActionId);
        }

        /// <summary>
        /// Maps one ActionItems row, ignoring any extra joined columns, and queries the item's
        /// attachments.
        /// </summary>
        private ActionEntities ReadActionItem(DataRow row, MeetingEntities parentMeeting, ArrayList projects)
        {
            ActionEntities ae = new ActionEntities();
            ae.ActionId = ToId(row["ActionId"]);
            ae.MeetingId = (long)ToId(row["MeetingId"]);
            ae.Title = ToText(row["Title"]);
            // OwnerId stays text on the entity, the form AddActionItem keeps it in.
            ae.OwnerId = ToText(row["OwnerId"]);
            ae.Owner = ToText(row["Owner"]);
            ae.OwnerEmail = ToText(row["OwnerEmail"]);
            ae.AssignedDateTime = ToDate(row["AssignedDateTime"]);
            ae.StartDateTime = ToDate(row["StartDateTime"]);
            ae.DueDateTime = ToDate(row["DueDateTime"]);
            ae.CompletedDateTime = ToDate(row["CompletedDateTime"]);
            ae.Notes = ToText(row["Notes"]);
            ae.Status = (ActionItemStatus)ToNumber(row["Status"]);
            ae.TotalAttachments = ToNumber(row["TotalAttachments"]);
            ae.LastUpdatedTime = ToDate(row["LastUpdatedTime"]);
            ae.ReminderDateTime = ToDate(row["ReminderDateTime"]);
            ae.IsReminderActive = ToFlag(row["IsReminderActive"]);
            ae.CompletedMeetingID = ToId(row["CompletedMeetingId"]);
            ae.ParentMeeting = parentMeeting;
            // Looked up among action item ids, not meeting ids, in the shared project list.
            ae.Project = FindProject(projects, false, ae.ActionId);
            foreach (DataRow f in dal.GetData("SELECT * FROM ActionItemAttachments WHERE ActionId = ? ORDER BY FileIndex, AttachmentId", (long)ae.ActionId).Rows)
            {
                ae.Attachments.Add(ReadFile(f));
            }
            return ae;
        }

        /// <summary>
        /// Written items have no pending change left; deleted ones stay marked so.
        /// </summary>
        private static void ClearDBStatus(ArrayList actionItems)
        {
            foreach (ActionEntities actionEntities in actionItems)
            {
                // Deleted items stay marked, so a later write of the same list queues their
                // deletion again instead of an update.
                if (actionEntities.DBStatus != enumDBStatus.Deleted)
                    actionEntities.DBStatus = enumDBStatus.None;
            }
        }

        #endregion

        #region Users and configuration

        /// <summary>
        /// The program's user, row 1 of the users (an action item's OwnerId "1"); while the mail client is loaded
        /// the row follows the client's current user, unless that one has neither name nor address.
        /// </summary>
        public Participant GetCurrentUser()
        {
            try
            {
                // Rows[0] throws when there is no user 1; that exception is wrapped below like any
                // other failure.
                DataRow row = dal.GetData("SELECT Name, Email FROM Users WHERE UserId = 1").Rows[0];
                Participant currentUser = new Participant();
                // The id is fixed at 1, the row this method reads and updates.
                currentUser.UserID = 1;
                currentUser.Name = ToText(row["Name"]);
                currentUser.Email = ToText(row["Email"]);
                // Without a loaded adapter the stored row is returned as it is.
                if (General.IsPIMAdapterLoaded)
                {
                    IPIMRecipient pimUser = PIMManager.PIMManager.Instance.GetAdapter().GetCurrentUser();
                    // The row is rewritten only when the client user has a name or an address and
                    // at least one of them differs from the stored ones; a client user with both
                    // empty never overwrites it, while one with only a name or only an address
                    // still does.
                    if (pimUser != null && (!string.IsNullOrEmpty(pimUser.Name) || !string.IsNullOrEmpty(pimUser.Address))
                        && (pimUser.Name != currentUser.Name || pimUser.Address != currentUser.Email))
                    {
                        currentUser.Name = pimUser.Name;
                        currentUser.Email = pimUser.Address;
                        // Written at once as its own one-statement transaction, without DAL's
                        // lock, as no id is taken.
                        dal.ExecuteTransaction(new ArrayList(new string[] { "UPDATE Users SET Name = ?, Email = ? WHERE UserId = 1" }),
                            new ArrayList(new object[] { new object[] { currentUser.Name, currentUser.Email } }));
                    }
                }
                return currentUser;
            }
            catch (Exception e)
            {
                throw new DataManagerException("GetCurrentUser", e);
            }
        }

        /// <summary>
        /// Each call re-reads the user and may update the row, as GetCurrentUser does.
        /// </summary>
        public string GetCurrentUserName()
        {
            return GetCurrentUser().Name;
        }

        /// <summary>
        /// Each call re-reads the user and may update the row, as GetCurrentUser does.
        /// </summary>
        public string GetCurrentUserEmail()
        {
            return GetCurrentUser().Email;
        }

        /// <summary>
        /// The id of the user of that e-mail address (or, without one, of that name); a user not known yet is added.
        /// </summary>
        private ulong GetUserId(string name, string email)
        {
            // Example: with an e-mail address the lookup ignores the name, so two names sharing
            // one address map to one user; without one, a null name is looked up as the empty
            // string. The lowest matching UserId wins.
            DataTable users = email != null && email != string.Empty
                ? dal.GetData("SELECT UserId FROM Users WHERE Email = ? ORDER BY UserId", email)
                : dal.GetData("SELECT UserId FROM Users WHERE Name = ? ORDER BY UserId", name == null ? string.Empty : name);
            if (users.Rows.Count > 0)
                return ToId(users.Rows[0]["UserId"]);

            // In this class GetUserId is reached only from AddMeeting and AddActionItem, whose
            // callers already hold DAL's lock around NextId.
            ulong userId = NextId("Users", "UserId");
            // The new user is committed immediately in its own transaction, before the caller's
            // batch, so it stays even if that batch later fails; the name and email are stored as
            // given.
            dal.ExecuteTransaction(new ArrayList(new string[] { "INSERT INTO Users (UserId, Name, Email) VALUES (?, ?, ?)" }),
                new ArrayList(new object[] { new object[] { (long)userId, name, email } }));
            return userId;
        }

        /// <summary>
        /// The configuration value of the key (MS_Configuration), null when there is none.
        /// </summary>
        public string GetConfiguration(string key)
        {
            try
            {
                // Key and Value are bracketed because they can clash with SQL keywords.
                DataTable rows = dal.GetData("SELECT [Value] FROM MS_Configuration WHERE [Key] = ?", key);
                // A stored null value comes back as the empty string, a missing key as null.
                return rows.Rows.Count == 0 ? null : ToText(rows.Rows[0][0]);
            }
            catch (Exception e)
            {
                throw new DataManagerException("GetConfiguration", e);
            }
        }

        /// <summary>
        /// Stores the configuration value of the key (e.g. LastSavedLayout, the window's "Left,Top,Width,Height,WindowState").
        /// </summary>
        public void SetConfiguration(string key, string value)
        {
            ArrayList queries = new ArrayList();
            ArrayList values = new ArrayList();
            // Delete then insert in one transaction works whether or not the key existed and
            // leaves at most one row per key written through this method.
            Add(queries, values, "DELETE FROM MS_Configuration WHERE [Key] = ?", key);
            Add(queries, values, "INSERT INTO MS_Configuration ([Key], [Value]) VALUES (?, ?)", key, value);
            Execute("SetConfiguration", queries, values);
        }

        #endregion

        #region Projects

        /// <summary>
        /// All projects with their owner's name and the ids (ulong) of their meetings and action items.
        /// </summary>
        public ArrayList LoadProjectsFromDatabase()
        {
            try
            {
                // Wraps the shared loader so outside callers get a DataManagerException, while
                // internal callers let the exception reach their own wrapper.
                return LoadProjects();
            }
            catch (Exception e)
            {
                throw new DataManagerException("LoadProjectsFromDatabase", e);
            }
        }

        /// <summary>
        /// Builds every project first, then attaches meeting and action item links through a
        /// Hashtable keyed by ProjectID.
        /// </summary>
        private ArrayList LoadProjects()
        {
            ArrayList projects = new ArrayList();
            Hashtable byId = new Hashtable();
            // The LEFT JOIN keeps projects whose owner is not in Users, with OwnerName empty;
            // sorting by name also decides which project FindProject finds first.
            foreach (DataRow row in dal.GetData("SELECT p.*, u.Name AS OwnerName FROM Projects p LEFT JOIN Users u ON p.OwnerId = u.UserId ORDER BY p.ProjectName").Rows)
            {
                ProjectEntities project = new ProjectEntities();
                project.ProjectID = ToId(row["ProjectId"]);
                project.ProjectName = ToText(row["ProjectName"]);
                project.ProjectDescription = ToText(row["ProjectDescription"]);
                project.OwnerID = ToId(row["OwnerId"]);
                project.OwnerName = ToText(row["OwnerName"]);
                projects.Add(project);
                byId[project.ProjectID] = project;
            }
            foreach (DataRow row in dal.GetData("SELECT ProjectId, MeetingId FROM ProjectMeetings").Rows)
            {
                // Links to a project id that was not loaded are skipped; the lookup works because
                // both keys are boxed ulong values, which compare equal by value.
                ProjectEntities project = byId[ToId(row["ProjectId"])] as ProjectEntities;
                if (project != null)
                    project.MeetingIDs.Add(ToId(row["MeetingId"]));
            }
            foreach (DataRow row in dal.GetData("SELECT ProjectId, ActionId FROM ProjectActionItems").Rows)
            {
                ProjectEntities project = byId[ToId(row["ProjectId"])] as ProjectEntities;
                if (project != null)
                    project.ActionItemIDs.Add(ToId(row["ActionId"]));
            }
            return projects;
        }

        /// <summary>
        /// Linear search; Contains compares boxed values with Equals, so the id must be a ulong
        /// like those LoadProjects adds, not an int or long.
        /// </summary>
        private static ProjectEntities FindProject(ArrayList projects, bool ofMeeting, ulong id)
        {
            foreach (ProjectEntities project in projects)
            {
                if ((ofMeeting ? project.MeetingIDs : project.ActionItemIDs).Contains(id))
                    return project;
            }
            return null;
        }

        /// <summary>
        /// Adds (the entity gets its new ProjectID), deletes or else updates the project with its meeting and action
        /// item links.
        /// </summary>
        public void UpdateProjects(ProjectEntities projectEntity, Operations operation)
        {
            try
            {
                lock (typeof(DAL))
                {
                    ArrayList queries = new ArrayList();
                    ArrayList values = new ArrayList();
                    // Only Add takes a new id, under the lock; Update and Delete use the entity's
                    // ProjectID as it is.
                    if (operation == Operations.Add)
                    {
                        projectEntity.ProjectID = NextId("Projects", "ProjectId");
                    }
                    long projectId = (long)projectEntity.ProjectID;
                    // Every operation first removes the project's links and row; Update then
                    // rebuilds them from the entity, so links absent from its lists are dropped.
                    foreach (string table in new string[] { "ProjectMeetings", "ProjectActionItems", "Projects" })
                    {
                        Add(queries, values, "DELETE FROM " + table + " WHERE ProjectId = ?", projectId);
                    }
                    if (operation != Operations.Delete)
                    {
                        Add(queries, values, "INSERT INTO Projects (ProjectId, ProjectName, ProjectDescription, OwnerId) VALUES (?, ?, ?, ?)",
                            projectId, projectEntity.ProjectName, projectEntity.ProjectDescription, (long)projectEntity.OwnerID);
                        // Convert.ToInt64 accepts whichever numeric type the lists hold, the ulong
                        // ids from LoadProjects included.
                        foreach (object meetingId in projectEntity.MeetingIDs)
                        {
                            Add(queries, values, "INSERT INTO ProjectMeetings (ProjectId, MeetingId) VALUES (?, ?)", projectId, Convert.ToInt64(meetingId));
                        }
                        foreach (object actionId in projectEntity.ActionItemIDs)
                        {
                            Add(queries, values, "INSERT INTO ProjectActionItems (ProjectId, ActionId) VALUES (?, ?)", projectId, Convert.ToInt64(actionId));
                        }
                    }
                    dal.ExecuteTransaction(queries, values);
                }
            }
            catch (Exception e)
            {
                throw new DataManagerException("UpdateProjects", e);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Keeps the two lists parallel: the statement at index i is bound with the value array at
        /// the same index, which is what ExecuteTransaction receives.
        /// </summary>
        private static void Add(ArrayList queries, ArrayList values, string query, params object[] queryValues)
        {
            queries.Add(query);
            values.Add(queryValues);
        }

        /// <summary>
        /// An insert of the row, or an update of it by its key (the first column and value).
        /// </summary>
        private static void AddRow(ArrayList queries, ArrayList values, string table, string[] columns, object[] row, bool isNew)
        {
            if (isNew)
            {
                // Example: for columns A, B, C this yields INSERT INTO T ([A], [B], [C]) VALUES
                // (?, ?, ?); StringBuilder.Insert repeats ", ?" once per column after the first.
                Add(queries, values, "INSERT INTO " + table + " ([" + string.Join("], [", columns) + "]) VALUES (?" +
                    new System.Text.StringBuilder().Insert(0, ", ?", columns.Length - 1) + ")", row);
                return;
            }
            // For an update the key moves from the front to the end to match the WHERE
            // placeholder: {id, x, y} becomes {x, y, id}.
            object[] update = new object[row.Length];
            Array.Copy(row, 1, update, 0, row.Length - 1);
            update[row.Length - 1] = row[0];
            // For the same columns this yields UPDATE T SET [B] = ?, [C] = ? WHERE [A] = ?; the
            // join starts at index 1 so the key column is never set.
            Add(queries, values, "UPDATE " + table + " SET [" + string.Join("] = ?, [", columns, 1, columns.Length - 1) + "] = ? WHERE [" + columns[0] + "] = ?", update);
        }

        /// <summary>
        /// Runs a prepared batch and wraps any failure with the operation's name; used by the
        /// writers that take no new id and hold no lock.
        /// </summary>
        private void Execute(string operation, ArrayList queries, ArrayList values)
        {
            try
            {
                dal.ExecuteTransaction(queries, values);
            }
            catch (Exception e)
            {
                throw new DataManagerException(operation, e);
            }
        }

        /// <summary>
        /// The next free key of the table; callers hold DAL's lock until the row is written.
        /// </summary>
        private ulong NextId(string table, string key)
        {
            // Only the table and column names given by the callers are concatenated.
            object max = dal.GetData("SELECT MAX(" + key + ") FROM " + table).Rows[0][0];
            // Example: MAX 41 gives 42, and an empty table gives DBNull and so 1. The id stays
            // free only while the caller keeps DAL's lock until its insert is written.
            return max == DBNull.Value ? 1 : Convert.ToUInt64(max) + 1;
        }

        /// <summary>
        /// Reads the columns shared by MeetingFiles and ActionItemAttachments rows; ReadMeeting
        /// fills the meeting-related fields afterwards.
        /// </summary>
        private static MeetingFiles ReadFile(DataRow row)
        {
            MeetingFiles file = new MeetingFiles();
            file.FileName = ToText(row["FileName"]);
            file.FilePath = ToText(row["FilePath"]);
            file.FileSizeNumber = ToNumber(row["FileSizeNumber"]);
            file.FileIndex = ToNumber(row["FileIndex"]);
            return file;
        }

        /// <summary>
        /// DBNull becomes the empty string; any other value goes through Convert.ToString.
        /// </summary>
        private static string ToText(object value)
        {
            return value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>
        /// DBNull becomes 0, the value that also marks a meeting or action item as not stored; a
        /// negative stored value makes Convert.ToUInt64 throw OverflowException.
        /// </summary>
        private static ulong ToId(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToUInt64(value);
        }

        /// <summary>
        /// DBNull becomes 0; values outside the int range make Convert.ToInt32 throw
        /// OverflowException.
        /// </summary>
        private static int ToNumber(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// DBNull counts as false; the &amp;&amp; skips the conversion for it.
        /// </summary>
        private static bool ToFlag(object value)
        {
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>
        /// DBNull becomes DateTime.MinValue, the same value RaiseSaveMeetingEvent passes for its
        /// blank dates.
        /// </summary>
        private static DateTime ToDate(object value)
        {
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        #endregion
    }
}
