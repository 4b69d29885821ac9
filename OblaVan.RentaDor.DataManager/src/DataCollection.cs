/*
 * Keeps static, process-wide caches of meetings, action items, projects and live meeting state,
 * loads them through DataManager, and hands out filtered or copied views of them. Meetings are
 * loaded in full on the first refresh. After that they are patched from a list of modified ids
 * that RefreshMeetingsCache stores before it triggers a refresh. Action items are fetched once for
 * the widest date window and split into several filtered lists, which are rebuilt after every
 * cache edit. Views subscribe to the static events, which are raised after reloads and edits.
 * Projects must be loaded with FillProjectCollectionFromDatabase before the project lookups run.
 */
#pragma warning disable 1591

namespace OblaVan.RentaDor.DataManager
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using OblaVan.RentaDor.Common;
    using OblaVan.RentaDor.Components;
    using OblaVan.RentaDor.PIMAdapter;
    using OblaVan.RentaDor.PIMManager;
    using CoreObjects.C3.Services;
    using CoreObjects.C3.Utils;
    using Shell32;

    /// <summary>
    /// Every member is static, so all callers in the process share one copy of each cached list.
    /// </summary>
    public class DataCollection
    {
        private static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(DataCollection));

        /// <summary>
        /// Pending ActionForId entries consumed by LoadDatabaseMeetings. It is set by
        /// RefreshMeetingsCache and reset to null once handled.
        /// </summary>
        private static ArrayList modifiedMeetings = null;
        private static ActionForId actionForId = new ActionForId(Source.Database, string.Empty, string.Empty, DateTime.MinValue,DateTime.MinValue);
        /// <summary>
        /// Snapshot of MeetingStateInfo objects copied in by SetMeetingsStateInfo. The IsMeeting...
        /// checks and GetInProgressMeetings read it.
        /// </summary>
        private static ArrayList meetingsStateInfo = null;

        /// <summary>
        /// The five filtered lists below are all built by FillActionItems from the master
        /// actionItems list. They hold the same entity objects, not copies.
        /// </summary>
        private static ArrayList openActionItems = null;
        private static ArrayList myRentaDorActionItems = null;
        private static ArrayList completedActionItems = null;
        private static ArrayList allActionItems = null;
        private static ArrayList myActionItems = null;

        /// <summary>
        /// These values are read once, when the type is initialized. A preference that is not
        /// numeric makes Convert.ToInt32 throw during type initialization.
        /// </summary>
        public static int actionItemsLimit = Convert.ToInt32(Preferences.GetValue("ActionItemsRange", "90"));
        public static int myRentaDorActionItemsLimit = Convert.ToInt32(Preferences.GetValue("MMSActionItemsRange", "14"));

        /// <summary>
        /// Static initializers run in textual order, so the two limits above must stay declared
        /// before these dates. With the defaults of 90 and 14, the dates are today minus 90 days
        /// and today minus 14 days. They are fixed at type initialization, so they do not move
        /// forward as days pass while the process runs.
        /// </summary>
        public static DateTime limitDate = DateTime.Today.Subtract(TimeSpan.FromDays((double)actionItemsLimit));
        public static DateTime myRentaDorLimitDate = DateTime.Today.Subtract(TimeSpan.FromDays((double)myRentaDorActionItemsLimit));

        /// <summary>
        /// Master list of action items loaded by LoadActionItems. Null means not loaded yet, and
        /// FillActionItems loads it on demand.
        /// </summary>
        public static ArrayList actionItems = null;
        /// <summary>
        /// The meeting cache. Null means LoadDatabaseMeetings will do a full load on its next run
        /// instead of a partial patch.
        /// </summary>
        public static ArrayList previousMeetingsCollection = null;

        /// <summary>
        /// Project cache. The project lookups below iterate it directly, so it must be filled
        /// before they are called.
        /// </summary>
        public static ArrayList projectsCollection = null;

        public delegate void RefreshView();
        /// <summary>
        /// Raised after the meeting cache is refreshed and when the action item views are asked to
        /// redraw.
        /// </summary>
        public static event RefreshView RefreshViewEvent;

        public delegate void RefreshViewImmediately();
        /// <summary>
        /// Raised only by AddActionItemToCache, after the filtered lists have been rebuilt.
        /// </summary>
        public static event RefreshViewImmediately RefreshViewImmediatelyEvent;

        public delegate void SetAIReminder(bool forceRefresh);
        /// <summary>
        /// Raised with true every time the filtered action item lists are rebuilt.
        /// </summary>
        public static event SetAIReminder SetAIReminderEvent;

        /// <summary>
        /// Builds a MeetingFiles record for one attachment on disk, or returns null when the file
        /// or its folder cannot be found. File.Open only probes whether the file is there. A
        /// missing file or folder drops the attachment from FetchMeetingFiles. Any other
        /// IOException, such as a sharing violation, still produces a record. Exceptions that are
        /// not IOExceptions, such as access denied, reach the caller.
        /// </summary>
        private static MeetingFiles GetMeetingFile(MeetingEntities meetingEntity, string filePath)
        {
            FileStream file = null;
            bool isFileInUse = false;

            try
            {
                file = File.Open(filePath, FileMode.Open, FileAccess.Read);
            }
            catch (DirectoryNotFoundException dirNotFoundException)
            {
                logger.Info("FetchMeetingFiles: Failed to find file: " + filePath, dirNotFoundException);
                return null;
            }
            catch (FileNotFoundException notFoundException)
            {
                logger.Info("FetchMeetingFiles: Failed to find file: " + filePath, notFoundException);
                return null;
            }
            catch (IOException ioException)
            {
                // The stream stays null on this path, which is why it is closed only when the open
                // succeeded.
                isFileInUse = true;
                logger.Info("FetchMeetingFiles: File is in use in meeting room: " + ioException);
            }

            string fileName = string.Empty;
            string fileSize = string.Empty;
            string fileType = string.Empty;

            GetFileType(filePath, out fileName, out fileType, out fileSize);

            MeetingFiles currentMeetingFile = new MeetingFiles();
            currentMeetingFile.FilePath = filePath;
            // The record takes its name from the path, not from the shell column.
            currentMeetingFile.FileName = Path.GetFileName(filePath);
            currentMeetingFile.FileSize = fileSize;
            currentMeetingFile.FileType = fileType;
            currentMeetingFile.MeetingName = meetingEntity.Subject;
            // Meetings conducted in the meeting room are dated by their actual start. All others
            // are dated by their scheduled start.
            currentMeetingFile.MeetingDateTime = meetingEntity.IsConductedInMS ? meetingEntity.StartDateTime : meetingEntity.ScheduledStartDateTime;
            currentMeetingFile.ParentMeeting = meetingEntity;

            if (!isFileInUse)
            {
                file.Close();
            }

            return currentMeetingFile;
        }

        /// <summary>
        /// Asks the Windows shell for the folder listing of the file's directory. It reads detail
        /// columns 0, 1 and 2 for the item into fileName, fileSize and fileType, so size and type
        /// come back as display strings, not numbers.
        /// </summary>
        private static void GetFileType(string filePath, out string fileName, out string fileType, out string fileSize)
        {
            ShellClass sh = new ShellClass();
            Shell32.Folder dir = sh.NameSpace(Path.GetDirectoryName(filePath));
            Shell32.FolderItem item = dir.ParseName(Path.GetFileName(filePath));

            fileName = dir.GetDetailsOf(item, 0);
            fileSize = dir.GetDetailsOf(item, 1);
            fileType = dir.GetDetailsOf(item, 2);
        }
        /// <summary>
        /// Refreshes collections from Database.
        /// </summary>
        public static void RefreshDatabaseCollections()
        {
            // The load runs before the event so that subscribers see the updated cache.
            LoadDatabaseMeetings();

            if (RefreshViewEvent != null)
                RefreshViewEvent();
        }

        /// <summary>
        /// Returns list of collections fetched from outlook.
        /// </summary>
        private static ArrayList FetchOutlookMeetings(DateTime startTime, DateTime endTime, out ArrayList errorList)
        {
            // Returns null when the PIM adapter is not loaded or the default mail client is Lotus
            // Notes. errorList is assigned first, so callers get an empty list rather than null in
            // those cases.
            ArrayList meetings = null;
            DataManager dataManager = DataManager.GetDataManager();

            errorList = new ArrayList();

            if (!OblaVan.RentaDor.Common.General.IsPIMAdapterLoaded)
                return null;

            IPIMAppointments cachedPimAppointments = null;

            if (PIMManager.Instance.GetDefaultMailClient() == "Lotus Notes")
                return null;

            // The cached PIM appointments returned through the out parameter are discarded. Only
            // the meeting list and the error list reach the caller.
            meetings = dataManager.FetchMeetingsFromPIM(startTime, endTime, out cachedPimAppointments, true, string.Empty, string.Empty, true, out errorList);
            return meetings;
        }

        /// <summary>
        /// Loads MeetingEntities collection present in the database.
        /// </summary>
        private static void LoadDatabaseMeetings()
        {
            // Three outcomes. If the cache is empty, it is loaded in full. If there are no pending
            // modifications, nothing happens. Otherwise each modified id is re-fetched and swapped
            // into the cache.
            DataManager dataManager = DataManager.GetDataManager();

            if (previousMeetingsCollection == null)
            {
                // A full load already reflects any pending modifications, so they are discarded
                // here.
                previousMeetingsCollection = dataManager.FetchPreviousMeetingList();
                modifiedMeetings = null;
                return;
            }
            else if (modifiedMeetings == null || modifiedMeetings.Count == 0)
            {
                return;
            }

            // Only the first pending entry's source is checked. If it is Database, the whole cache
            // is reloaded, whatever the other entries are.
            if (((ActionForId)modifiedMeetings[0]).source == Source.Database)
            {
                previousMeetingsCollection = dataManager.FetchPreviousMeetingList();
                modifiedMeetings = null;
                return;
            }

            if (modifiedMeetings != null)
            {
                for (int i = 0; i < modifiedMeetings.Count; i++)
                {
                    ActionForId modifiedMeeting = (ActionForId)modifiedMeetings[i];

                    // Example with pending ids 5 and 9, where 5 is cached and 9 is not. Entry 5 is
                    // removed and its fresh copy appended at the end, and 9 is appended. If
                    // FetchMeeting returns null for 5, it is only removed. Updated meetings
                    // therefore move to the end of the cache.
                    MeetingEntities updatedMeetingEntity = dataManager.FetchMeeting(Convert.ToInt32(modifiedMeeting.meetingId));

                    bool isUpdatedFlag = false;
                    for (int j = 0; j < previousMeetingsCollection.Count; j++)
                    {
                        if (Convert.ToUInt32(modifiedMeeting.meetingId) == ((MeetingEntities)previousMeetingsCollection[j]).MeetingId)
                        {
                            previousMeetingsCollection.RemoveAt(j);
                            if (updatedMeetingEntity == null)
                                break;
                            previousMeetingsCollection.Add(updatedMeetingEntity);
                            isUpdatedFlag = true;
                            break;
                        }
                    }

                    if (isUpdatedFlag == false && updatedMeetingEntity != null)
                    {
                        previousMeetingsCollection.Add(updatedMeetingEntity);
                    }
                }

            }
            // Clearing the pending list means the next refresh does nothing until
            // RefreshMeetingsCache supplies new ids.
            modifiedMeetings = null;
        }

        /// <summary>
        /// Loads all the action items from database by default date upptill now.
        /// </summary>
        private static ArrayList LoadActionItems()
        {
            // The earlier of the two cut-off dates is used so that one fetch covers both the
            // active view window and the shorter window. With the defaults, that is the 90-day
            // date.
            DateTime lastWeekDate = DateTime.Today;

            //Value to be passed ,will be picked up from preferences or from the Date Control.
            if (limitDate < myRentaDorLimitDate)
                lastWeekDate = limitDate;
            else
                lastWeekDate = myRentaDorLimitDate;
            DataManager dataManager = DataManager.GetDataManager();

            return dataManager.FetchActionItemsByDueDate(lastWeekDate);
        }

        /// <summary>
        /// Filters the master list into one view. On first use it loads the master list, and it
        /// returns null if that load returns null. Every filter compares with a strict
        /// greater-than, so an item due exactly at the cut-off instant is excluded.
        /// </summary>
        private static ArrayList FillActionItems(ActionItemType actionItemType, ViewType viewType)
        {
            ArrayList filteredActionItems = new ArrayList();

            if (actionItems == null)
            {
                actionItems = LoadActionItems();

                if (actionItems == null)
                {
                    return actionItems;
                }
            }

            switch (actionItemType)
            {
                case ActionItemType.FutureActionItems:
                    DateTime date = DateTime.Today;
                    // The active view keeps open items due after limitDate. Every other view type
                    // uses myRentaDorLimitDate. With the defaults, an open item due 30 days ago
                    // appears only in the active view.
                    if (viewType == ViewType.ActiveItemView)
                    {
                        date = limitDate;
                    }
                    else
                    {
                        date = myRentaDorLimitDate;
                    }
                    for (int i = 0; i < actionItems.Count; i++)
                    {
                        ActionEntities ae = actionItems[i] as ActionEntities;
                        // Items are kept only when OwnerId equals the string "1", along with the
                        // status and date conditions.
                        if (ae.Status == ActionItemStatus.Open &&
                            ae.OwnerId == "1" &&
                            ae.DueDateTime > date)
                        {
                            filteredActionItems.Add(ae);
                        }
                    }
                    break;
                case ActionItemType.AllItems:
                    for (int i = 0; i < actionItems.Count; i++)
                    {
                        ActionEntities ae = actionItems[i] as ActionEntities;
                        // This filter ignores status, so it keeps items of every status that pass
                        // the owner and date checks.
                        if (ae.OwnerId == "1"
                                && ae.DueDateTime > limitDate)
                        {
                            filteredActionItems.Add(ae);
                        }
                    }
                    break;
                case ActionItemType.CompletedItems:
                    for (int i = 0; i < actionItems.Count; i++)
                    {
                        ActionEntities ae = actionItems[i] as ActionEntities;
                        if (ae.Status == ActionItemStatus.Completed &&
                            ae.OwnerId == "1" && ae.DueDateTime > limitDate)
                        {
                            filteredActionItems.Add(ae);
                        }
                    }
                    break;
                case ActionItemType.MyActionItems:
                    for (int i = 0; i < actionItems.Count; i++)
                    {
                        ActionEntities ae = actionItems[i] as ActionEntities;
                        // This filter does not check the owner. It keeps items that are due after
                        // limitDate and linked to a meeting, meaning MeetingId is not zero.
                        if (ae.DueDateTime > limitDate && ae.MeetingId != 0)
                        {
                            filteredActionItems.Add(ae);
                        }
                    }
                    break;
            }

            return filteredActionItems;
        }



        /// <summary>
        /// Returns cached meetings that are still current. A meeting conducted in the meeting room
        /// qualifies if it starts today or later and its start precedes its end. Any other meeting
        /// qualifies if its scheduled start is today or later. Comparisons use midnight today, so a
        /// meeting scheduled for 09:00 still qualifies at 15:00.
        /// </summary>
        public static ArrayList GetMyRentaDorCollection()
        {
            ArrayList meetingCollection = new ArrayList();
            if (previousMeetingsCollection != null)
            {
                foreach (MeetingEntities meetingEntities in previousMeetingsCollection)
                {
                    if (meetingEntities.IsConductedInMS && System.DateTime.Today <= meetingEntities.StartDateTime && meetingEntities.StartDateTime < meetingEntities.EndDateTime)
                    {
                        //Consider the meeting if it is either held today with MMS and end date has not passed yet. Ideally this condition should not occur as we are already handling ongoing meetings in MMS
                        //but this condition is beeing put incase of bugs that might be present somewhere regarding dates.
                        meetingCollection.Add(meetingEntities);
                    }
                    else if (!meetingEntities.IsConductedInMS && System.DateTime.Today <= meetingEntities.ScheduledStartDateTime)
                    {
                        //Also  If the meeting is not held with MMS then consider it if the date is in future.
                        meetingCollection.Add(meetingEntities);
                    }
                }
            }

            return meetingCollection;
        }

        //this method will give you a collection of prepared meetings whether they are conducted today or not.
        public static ArrayList GetPreparedMeetingsCollection()
        {
            ArrayList meetingCollection = new ArrayList();

            if (previousMeetingsCollection != null)
            {
                foreach (MeetingEntities mEntity in previousMeetingsCollection)
                {
                    if (!mEntity.IsConductedInMS)
                    {
                        meetingCollection.Add(mEntity);
                    }
                }
            }
            return meetingCollection;
        }


        /// <summary>
        /// The complement of GetPreparedMeetingsCollection: only meetings marked as conducted in
        /// the meeting room.
        /// </summary>
        public static ArrayList GetConductedMeetingsCollection()
        {
            ArrayList meetingCollection = new ArrayList();
            if (previousMeetingsCollection != null)
            {
                foreach (MeetingEntities meetingEntities in previousMeetingsCollection)
                {
                    if (meetingEntities.IsConductedInMS)
                    {
                        meetingCollection.Add(meetingEntities);
                    }
                }
            }
            return meetingCollection;
        }

        //this method will give you a collection of only read/updated meeting's
        public static ArrayList GetPreviousMeetingsCollection()
        {
            // ArrayList.Clone is a shallow copy. Callers can add to or remove from the result
            // without touching the cache, but changes to the meeting objects themselves are
            // shared.
            if (previousMeetingsCollection != null)
                return (previousMeetingsCollection.Clone()) as ArrayList;
            else
                return null;
        }


        /// <summary>
        /// Delegate method for fetching past and upcoming meetings
        /// </summary>
        public static void FetchDatabaseMeetings()
        {
            try
            {
                logger.Debug("----- Started loading Previous Meetings -----");

                DateTime startTime = DateTime.Now;
                RefreshDatabaseCollections();
                TimeSpan elapsedTime = DateTime.Now.Subtract(startTime);

                logger.Debug("----- Finished loading Previous Meetings: Time consumed (in milliseconds): " + elapsedTime.TotalMilliseconds + " -----");
            }
            catch (Exception exception)
            {
                logger.Error("FetchPastAndUpcomingMeetings: Exception", exception);

                if (exception != null && exception.InnerException != null)
                    logger.Error("FetchPastAndUpcomingMeetings: Inner Exception", exception.InnerException);

                logger.Fatal("FetchPastAndUpcomingMeetings's delegate is aborting");
            }
        }

        /// <summary>
        /// Checks if pim meeting already exists in the database or cache.
        /// </summary>
        public static void GetPIMMeetingIfAlreadyExists(MeetingEntities meetingEntities,
            out MeetingEntities cacheMeeting)
        {
            cacheMeeting = null;

            foreach (MeetingEntities current in previousMeetingsCollection)
            {
                if (current.IsQuickMeeting)
                    continue;

                if (meetingEntities.RentaDorAddinGuid == current.RentaDorAddinGuid)
                {
                    cacheMeeting = current;
                    break;
                }
            }
            if (cacheMeeting == null)
            {
                GetMeetingExistsBasedOnPIMGuid(meetingEntities, out cacheMeeting);
            }
        }

        /// <summary>
        /// This function is need in case of outlook meeting scenario.
        /// </summary>
        public static void GetMeetingExistsBasedOnPIMGuid(MeetingEntities meetingEntities,
            out MeetingEntities cacheMeeting)
        {
            cacheMeeting = null;

            // Decided once from the incoming meeting. The cached meeting's own GlobalUniqueId is
            // not checked for emptiness.
            bool globalUniqueIdEmptyOrNull = false;
            if (meetingEntities.GlobalUniqueId == null ||
                meetingEntities.GlobalUniqueId == string.Empty)
            {
                globalUniqueIdEmptyOrNull = true;
            }

            foreach (MeetingEntities current in previousMeetingsCollection)
            {
              
                if (current.IsQuickMeeting)
                    continue;

                if (!meetingEntities.IsRecurringMeeting)
                {
                    if (globalUniqueIdEmptyOrNull && (meetingEntities.PimItemId == current.PimItemId))
                    {
                        cacheMeeting = current;
                    }
                    else if (!globalUniqueIdEmptyOrNull && meetingEntities.GlobalUniqueId == current.GlobalUniqueId)
                    {
                        cacheMeeting = current;
                    }
                }
                else
                {
                    if (globalUniqueIdEmptyOrNull &&
                        (meetingEntities.PimItemId ==
                            current.PimItemId) && (meetingEntities.ScheduledStartDateTime == current.ScheduledStartDateTime))
                    {
                        cacheMeeting = current;
                    }
                    else if (!globalUniqueIdEmptyOrNull && meetingEntities.GlobalUniqueId == current.GlobalUniqueId && (meetingEntities.ScheduledStartDateTime == current.ScheduledStartDateTime))
                    {
                        cacheMeeting = current;
                    }
                }
                if (cacheMeeting != null)
                    break;
            }
        }

        /// <summary>
        /// Refreshes meetings cache depending on modified entites.
        /// </summary>
        /// <param name="modified">Modified meetings</param>
        public static void RefreshMeetingsCache(ArrayList modified)
        {
            modifiedMeetings = modified;
            RefreshDatabaseCollections();
        }

        /// <summary>
        /// Copies the elements into the cache's own list, so later changes to the caller's list do
        /// not show here. Null input leaves the previous state untouched. An empty list clears it.
        /// </summary>
        public static void SetMeetingsStateInfo(ArrayList meetingsInfo)
        {
            if (meetingsInfo != null)
            {
                if (meetingsStateInfo == null)
                    meetingsStateInfo = new ArrayList();
                else
                    meetingsStateInfo.Clear();

                for (int i = 0; i < meetingsInfo.Count; i++)
                {
                    meetingsStateInfo.Add(meetingsInfo[i]);
                }
            }
        }

        /// <summary>
        /// Fetches MeetingFiles collection depending upon category.
        /// </summary>
        public static ArrayList FetchMeetingFiles(MeetingFilesCategory category)
        {
            ArrayList meetingFilesCollection = new ArrayList();

            DateTime comparisonDate = DateTime.Today.Subtract(TimeSpan.FromDays((double)14));

            // Works on the shallow copy so the loop is not disturbed if the cache list changes.
            ArrayList meetingsCollection = GetPreviousMeetingsCollection();

            if (meetingsCollection != null)
            {
                for (int i = 0; i < meetingsCollection.Count; i++)
                {
                    MeetingEntities entity = meetingsCollection[i] as MeetingEntities;

                    if (category == MeetingFilesCategory.LastWeek)
                    {
                        if (entity.StartDateTime < comparisonDate)
                        {
                            continue;
                        }
                    }

                    for (int j = 0; j < entity.AttachedFiles.Count; j++)
                    {
                        MeetingFiles currentMeetingFile = new MeetingFiles();
                        currentMeetingFile = entity.AttachedFiles[j] as MeetingFiles;

                        string meetingFilesFolderPath = OblaVan.RentaDor.Components.FileManager.GetFolder(MeetingComponent.MeetingFile, entity.MeetingId);
                        // The path is the folder string and the file name joined directly, with no
                        // separator added.
                        string filePath = meetingFilesFolderPath + currentMeetingFile.FileName;

                        MeetingFiles updatedMeetingFile = GetMeetingFile(entity, filePath);

                        if (updatedMeetingFile != null)
                        {
                            meetingFilesCollection.Add(updatedMeetingFile);
                        }
                    }
                }
            }


            return meetingFilesCollection;
        }
        /// <summary>
        /// Removes meeting from cache.
        /// </summary>
        public static void RemoveMeeting(MeetingEntities meeting)
        {
            ulong removedMeetingId = meeting.MeetingId;

            if (previousMeetingsCollection != null)
            {
                for (int i = 0; i < previousMeetingsCollection.Count; i++)
                {
                    if (((MeetingEntities)previousMeetingsCollection[i]).MeetingId == removedMeetingId)
                    {
                        previousMeetingsCollection.RemoveAt(i);
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Refreshes active action items view.
        /// </summary>
        public static void RefreshActiveActionItemView()
        {
            if (RefreshViewEvent != null)
                RefreshViewEvent();
        }

        /// <summary>
        /// Gets collection of in progress meetings.
        /// </summary>
        public static ArrayList GetInProgressMeetings()
        {
            return meetingsStateInfo;
        }

        public static void NullifyAndRefillPreviousMeetingsCache()
        {
            // Setting the cache to null forces LoadDatabaseMeetings down its full-load path and
            // discards any pending modifications.
            previousMeetingsCollection = null;
            RefreshDatabaseCollections();
        }

        public static void NullifyAndRefillActionItemsCache()
        {
            // The reload also raises SetAIReminderEvent before the view refresh below.
            LoadAllActionItemsFromDatabase();

            //Refreshes Active Action Items View.

            if (RefreshViewEvent != null)
            {
                RefreshViewEvent();//this event also refreshes the completed items view as well as meeting view.as control is within active item view.
            }

        }

        /// <summary>
        /// True when a state entry with a non-empty UniqueId matches both the unique id and the
        /// scheduled start and is in MeetingRoomMode. Matching on the scheduled start as well
        /// separates occurrences that share an id.
        /// </summary>
        public static bool IsMeetingRunning(string uniqueId, DateTime scheduledStartDateTime, ulong meetingId)
        {
            if (meetingsStateInfo != null)
            {
                for (int i = 0; i < meetingsStateInfo.Count; i++)
                {
                    MeetingStateInfo meetingStateInfo;
                    meetingStateInfo = (MeetingStateInfo)meetingsStateInfo[i];
                    if (meetingStateInfo.UniqueId != ""
                        && meetingStateInfo.UniqueId == uniqueId
                        && meetingStateInfo.ScheduledStartDateTime == scheduledStartDateTime
                        && meetingStateInfo.MeetingMode == enumMeetingRoomMode.MeetingRoomMode)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same match as IsMeetingRunning but for entries in Prepare mode.
        /// </summary>
        public static bool IsMeetingPreparing(string uniqueId, DateTime scheduledStartDateTime, ulong meetingId)
        {
            if (meetingsStateInfo != null)
            {
                for (int i = 0; i < meetingsStateInfo.Count; i++)
                {
                    MeetingStateInfo meetingStateInfo;
                    meetingStateInfo = (MeetingStateInfo)meetingsStateInfo[i];
                    if (meetingStateInfo.UniqueId != ""
                        && meetingStateInfo.UniqueId == uniqueId
                        && meetingStateInfo.ScheduledStartDateTime == scheduledStartDateTime
                        && meetingStateInfo.MeetingMode == enumMeetingRoomMode.Prepare)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches only on MeetingId, so an entry in any mode counts as open.
        /// </summary>
        public static bool IsMeetingOpenInConsole(ulong meetingId)
        {
            if (meetingsStateInfo != null)
            {
                for (int i = 0; i < meetingsStateInfo.Count; i++)
                {
                    if (((MeetingStateInfo)meetingsStateInfo[i]).MeetingId == meetingId)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches on MeetingId rather than UniqueId and requires MeetingRoomMode.
        /// </summary>
        public static bool IsRunningQuickMeeting(ulong meetingId)
        {
            if (meetingsStateInfo != null)
            {
                for (int i = 0; i < meetingsStateInfo.Count; i++)
                {
                    MeetingStateInfo meetingStateInfo;
                    meetingStateInfo = (MeetingStateInfo)meetingsStateInfo[i];
                    if (meetingStateInfo.MeetingId == meetingId
                        && meetingStateInfo.MeetingMode == enumMeetingRoomMode.MeetingRoomMode)
                        return true;
                }
            }
            return false;
        }

        public static void LoadAllActionItemsFromDatabase()
        {
            // The master list is assigned first so the FillActionItems calls below reuse this
            // fetch instead of loading again. If the fetch returns null, each call tries the load
            // again and its list stays null.
            actionItems = LoadActionItems();
            openActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.ActiveItemView);
            myRentaDorActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView);
            completedActionItems = FillActionItems(ActionItemType.CompletedItems, ViewType.ActiveItemView);
            allActionItems = FillActionItems(ActionItemType.AllItems, ViewType.ActiveItemView);
            myActionItems = FillActionItems(ActionItemType.MyActionItems, ViewType.ActiveItemView);

            if (SetAIReminderEvent != null)
                SetAIReminderEvent(true);
        }
        /// <summary>
        /// Re-fetches one meeting and moves it to the end of the cache. Non-positive ids are
        /// ignored. If the meeting is not cached, nothing is fetched. If the database no longer
        /// returns it, it is only removed.
        /// </summary>
        public static void ReloadParentMeeting(long meetingId)
        {
            if (meetingId <= 0)
                return;
            if (previousMeetingsCollection != null)
            {
                for (int i = 0; i < previousMeetingsCollection.Count; i++)
                {
                    MeetingEntities me = (previousMeetingsCollection[i]) as MeetingEntities;
                    if (Convert.ToInt32(me.MeetingId) == Convert.ToInt32(meetingId))
                    {
                        previousMeetingsCollection.RemoveAt(i);
                        DataManager dataManager = DataManager.GetDataManager();
                        MeetingEntities meetingEntity = dataManager.FetchMeeting(Convert.ToInt32(meetingId));
                        if (meetingEntity != null)
                            previousMeetingsCollection.Add(meetingEntity);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Ignored when the master list has not been loaded. Otherwise the item is appended, all
        /// five filtered lists are rebuilt, and both the reminder and immediate-refresh events are
        /// raised.
        /// </summary>
        public static void AddActionItemToCache(ActionEntities actionItem)
        {
            if (actionItem == null)
                return;

            if (actionItems != null)
            {
                actionItems.Add(actionItem);
                openActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.ActiveItemView);
                myRentaDorActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView);
                completedActionItems = FillActionItems(ActionItemType.CompletedItems, ViewType.ActiveItemView);
                allActionItems = FillActionItems(ActionItemType.AllItems, ViewType.ActiveItemView);
                myActionItems = FillActionItems(ActionItemType.MyActionItems, ViewType.ActiveItemView);
                if (SetAIReminderEvent != null)
                    SetAIReminderEvent(true);

                if (RefreshViewImmediatelyEvent != null)
                {
                    RefreshViewImmediatelyEvent();
                }
            }
        }

        /// <summary>
        /// Finds the first item with the given id. Deleted removes it. Any other status updates the
        /// status and the reminder flag in place. The filtered lists are rebuilt only if the item
        /// was found, because the status decides which lists it belongs to.
        /// </summary>
        public static void RefreshAllActionItems(int actionItemId, ActionItemStatus status, bool reminderStatus)
        {
            if (actionItems == null)
            {
                return;
            }

            bool refreshFlag = false;
            for (int i = 0; i < actionItems.Count; i++)
            {
                ActionEntities ae = actionItems[i] as ActionEntities;
                if (Convert.ToInt32(ae.ActionId) == actionItemId)
                {
                    if (status == ActionItemStatus.Deleted)
                        actionItems.RemoveAt(i);
                    else
                    {
                        ae.Status = status;
                        ae.IsReminderActive = reminderStatus;
                    }
                    refreshFlag = true;
                    break;
                }

            }
            if (refreshFlag == true)
            {
                openActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.ActiveItemView);
                myRentaDorActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView);
                completedActionItems = FillActionItems(ActionItemType.CompletedItems, ViewType.ActiveItemView);
                allActionItems = FillActionItems(ActionItemType.AllItems, ViewType.ActiveItemView);
                myActionItems = FillActionItems(ActionItemType.MyActionItems, ViewType.ActiveItemView);
                if (SetAIReminderEvent != null)
                    SetAIReminderEvent(true);
            }
        }

        /// <summary>
        /// Replaces the cached item with the same ActionId by the given object and moves it to the
        /// end. If no item matches, the entity is not added and nothing is rebuilt.
        /// </summary>
        public static void RefreshAllActionItems(ActionEntities actionEntity)
        {
            if (actionItems == null || actionEntity == null)
            {
                return;
            }

            bool refreshFlag = false;
            for (int i = 0; i < actionItems.Count; i++)
            {
                ActionEntities ae = actionItems[i] as ActionEntities;
                if (Convert.ToInt32(ae.ActionId) == Convert.ToInt32(actionEntity.ActionId))
                {
                    actionItems.RemoveAt(i);
                    actionItems.Add(actionEntity);
                    refreshFlag = true;
                    break;
                }

            }
            if (refreshFlag == true)
            {
                openActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.ActiveItemView);
                myRentaDorActionItems = FillActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView);
                completedActionItems = FillActionItems(ActionItemType.CompletedItems, ViewType.ActiveItemView);
                allActionItems = FillActionItems(ActionItemType.AllItems, ViewType.ActiveItemView);
                myActionItems = FillActionItems(ActionItemType.MyActionItems, ViewType.ActiveItemView);
                if (SetAIReminderEvent != null)
                    SetAIReminderEvent(true);
            }
        }

        /// <summary>
        /// Builds each filtered list lazily and returns a new ArrayList copy, so callers cannot
        /// change the cached list. Any other type returns null.
        /// </summary>
        public static ArrayList GetActionItems(ActionItemType actionItemType, ViewType viewType)
        {
            switch (actionItemType)
            {
                case ActionItemType.FutureActionItems:
                    {
                        if (viewType == ViewType.ActiveItemView)
                        {
                            if (openActionItems == null)
                            {
                                openActionItems = FillActionItems(actionItemType, ViewType.ActiveItemView);
                            }
                            return new ArrayList(openActionItems);
                        }
                        else
                        {
                            if (myRentaDorActionItems == null)
                            {
                                myRentaDorActionItems = FillActionItems(actionItemType, ViewType.MyRentaDorView);
                            }
                            return new ArrayList(myRentaDorActionItems);
                        }
                    }
                case ActionItemType.CompletedItems:
                    {
                        if (completedActionItems == null)
                        {
                            completedActionItems = FillActionItems(actionItemType, ViewType.ActiveItemView);
                        }
                        return new ArrayList(completedActionItems);
                    }
                case ActionItemType.MyActionItems:
                    {
                        if (myActionItems == null)
                        {
                            myActionItems = FillActionItems(actionItemType, ViewType.ActiveItemView);
                        }
                        return new ArrayList(myActionItems);
                    }
                case ActionItemType.AllItems:
                    {
                        if (allActionItems == null)
                        {
                            allActionItems = FillActionItems(actionItemType, ViewType.ActiveItemView);
                        }
                        return new ArrayList(allActionItems);
                    }
            }
            return null;
        }

        /// <summary>
        /// Returns every cached project whose MeetingIDs contains the id. It iterates the project
        /// cache directly, so that cache must be filled first.
        /// </summary>
        public static ArrayList GetProjectsForMeeting(ulong meetingId)
        {
            ArrayList projects = new ArrayList();

            foreach (ProjectEntities item in projectsCollection)
            {
                if (item.MeetingIDs.Contains(meetingId))
                {
                    projects.Add(item);
                }
            }

            return projects;
        }

        /// <summary>
        /// Uses only the first project with the given id and returns its meetings from the meeting
        /// cache, in cache order.
        /// </summary>
        public static ArrayList GeMeetingsForProject(ulong projectId)
        {
            ArrayList meetings = new ArrayList();

            foreach (ProjectEntities project in projectsCollection)
            {
                if (project.ProjectID == projectId)
                {
                    foreach (MeetingEntities meeting in previousMeetingsCollection)
                    {
                        if (project.MeetingIDs.Contains(meeting.MeetingId))
                        {
                            meetings.Add(meeting);
                        }
                    }

                    break;
                }
            }

            return meetings;
        }

        public static ArrayList GetProjectsForActionItem(ulong actionId)
        {
            ArrayList projects = new ArrayList();

            foreach (ProjectEntities item in projectsCollection)
            {
                if (item.ActionItemIDs.Contains(actionId))
                {
                    projects.Add(item);
                }
            }

            return projects;
        }

        /// <summary>
        /// Candidates come from allActionItems, so only items passing the AllItems filter can be
        /// returned. The local actionItems hides the static master list inside this method.
        /// </summary>
        public static ArrayList GetActionItemsForProject(ulong projectId)
        {
            ArrayList actionItems = new ArrayList();

            foreach (ProjectEntities project in projectsCollection)
            {
                if (project.ProjectID == projectId)
                {
                    foreach (ActionEntities ae in allActionItems)
                    {
                        if (project.ActionItemIDs.Contains(ae.ActionId))
                        {
                            actionItems.Add(ae);
                        }
                    }

                    break;
                }
            }

            return actionItems;
        }

        /// <summary>
        /// Removes the meeting id from project.
        /// </summary>
        /// <param name="meetingId"></param>
        public static void RemoveMeetingFromProjects(ulong meetingId)
        {
            foreach (ProjectEntities project in projectsCollection)
            {
                if (project.MeetingIDs.Contains(meetingId))
                {
                    project.MeetingIDs.Remove(meetingId);
                }
            }
        }

        /// <summary>
        /// Removes the action item from project.
        /// </summary>
        /// <param name="actionId"></param>
        public static void RemoveActionItemFromProjects(ulong actionId)
        {
            foreach (ProjectEntities project in projectsCollection)
            {
                if (project.ActionItemIDs.Contains(actionId))
                {
                    project.ActionItemIDs.Remove(actionId);
                }
            }
        }

        /// <summary>
        /// Clearing the field first is what makes the fill reload.
        /// FillProjectCollectionFromDatabase does nothing while the cache is set.
        /// </summary>
        public static void NullifyAndRefillProjectCollectionCache()
        {
            projectsCollection = null;
            FillProjectCollectionFromDatabase();
        }

        public static void FillProjectCollectionFromDatabase()
        {
            if (projectsCollection == null)
            {
                DataManager dataManager = DataManager.GetDataManager();
                projectsCollection = dataManager.LoadProjectsFromDatabase();
            }
        }

        public static ArrayList GetProjectCollection()
        {
            if (projectsCollection == null)
            {
                return null;
            }
            // Returns a copy of the list, or null when projects were never loaded.
            return new ArrayList(projectsCollection);
        }

        /// <summary>
        /// Updates the project cache, then writes the change through DataManager. A null entity is
        /// ignored. Non-Add operations are ignored, with no database write, while the cache is
        /// empty. Add on an empty cache creates it. Operations other than Add and Delete change
        /// nothing in memory but are still passed to the database.
        /// </summary>
        public static void UpdateProjects(ProjectEntities projectEntity, Operations operation)
        {
            if (projectEntity == null)
            {
                return;
            }

            if (projectsCollection == null && operation != Operations.Add)
            {
                return;
            }

            if (projectsCollection == null)
            {
                projectsCollection = new ArrayList();
            }

            DataManager dataManager = DataManager.GetDataManager();

            switch (operation)
            {
                case Operations.Add:
                    projectsCollection.Add(projectEntity);
                    break;
                case Operations.Delete:
                    // Delete clears the Project reference on every cached meeting and action item
                    // linked to the project before removing it. Both caches must be loaded for
                    // this loop to run.
                    foreach (MeetingEntities me in previousMeetingsCollection)
                    {
                        if (projectEntity.MeetingIDs.Contains(me.MeetingId))
                        {
                            me.Project = null;
                        }
                    }

                    foreach (ActionEntities ae in actionItems)
                    {
                        if (projectEntity.ActionItemIDs.Contains(ae.ActionId))
                        {
                            ae.Project = null;
                        }
                    }
                    projectsCollection.Remove(projectEntity);
                    break;
            }

            // Runs after the in-memory change, so the cache is already updated even if this call
            // fails.
            dataManager.UpdateProjects(projectEntity, operation);
        }
    }
}
#pragma warning restore 1591
