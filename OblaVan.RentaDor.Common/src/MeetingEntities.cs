/*
 * Holds a meeting record, its conference details and an export wrapper as plain serializable data.
 * MeetingEntities keeps its meeting fields behind pass-through properties. Its copy constructor
 * rebuilds the participant, action and file lists from per-item copy constructors, and it orders
 * meetings by scheduled start through IComparable. AudioWebConferenceInfo carries dial-in and
 * login strings, with value equality over all of them. MeetingExportData wraps one meeting with a
 * version and a size, writes them through ISerializable, and on reading checks the version first,
 * raising ImportException when it is newer than CommonDefines.CURRENT_DATABASE_VERSION.
 */
using System;
using System.Collections;

namespace OblaVan.RentaDor.Common
{
    /// <summary>
    /// Standalone class / Poco class containing meeting information
    /// </summary>
    [Serializable]
    public class MeetingEntities : IComparable
    {
        /// <summary>
        /// Sets every string field to string.Empty and every list to a new empty ArrayList, so a
        /// fresh meeting can be read without null checks; ids, counts and bools stay zero or false,
        /// every DateTime stays DateTime.MinValue, and project stays null.
        /// </summary>
        public MeetingEntities()
        {
            this.pimItemId = string.Empty;
            this.subject = string.Empty;
            this.location = string.Empty;
            this.notes = string.Empty;
            this.goal = string.Empty;
            this.summary = string.Empty;
            this.agenda = string.Empty;
            this.meetingMinutesText = string.Empty;
            this.meetingMinutesFile = string.Empty;
            this.meetingAVFile = string.Empty;
            this.replayMeetingFile = string.Empty;
            this.fillPOD = string.Empty;
            this.globalUniqueId = string.Empty;
            this.rentaDorAddinGuid = string.Empty;
            this.organiser = string.Empty;
            this.organiserEmail = string.Empty;
            // Type and mode are the only enum fields this constructor sets, so syncStatus and
            // reminderType keep their enums' zero values.
            this.type = MeetingType.UpcomingMeeting;
            this.mode = MeetingMode.None;
            this.attachments = new ArrayList();
            this.participantList = new ArrayList();
            this.actionItems = new ArrayList();
            this.attachedFiles = new ArrayList();
            // Leaves the conference info non-null, which the copy constructor needs when it copies
            // this instance's AudioWebConferenceInfo.
            this.audioWebConferenceInfo = new AudioWebConferenceInfo();
        }

        // Copy Constructor
        public MeetingEntities(MeetingEntities meetingEntities)
        {
            // A null source returns before any field is set, so the result has null strings and
            // null lists instead of the empty ones the default constructor gives, and Type is not
            // set to UpcomingMeeting.
            if (meetingEntities == null)
                return;

            // prevMeetingId, pimItemId, ownerId, isEmpty, rentaDorAddinGuid, isMyMeeting, project
            // and attachments are [NonSerialized], yet all are copied here, so an in-memory copy
            // keeps values that a serialized round trip would drop.
            this.meetingId = meetingEntities.MeetingId;
            this.prevMeetingId = meetingEntities.prevMeetingId;
            this.serverMeetingId = meetingEntities.serverMeetingId;
            this.pimItemId = meetingEntities.PimItemId;
            this.pimType = meetingEntities.PIMType;
            this.ownerId = meetingEntities.OwnerId;
            this.subject = meetingEntities.Subject;
            this.location = meetingEntities.Location;
            this.notes = meetingEntities.Notes;
            this.scheduledStartDateTime = meetingEntities.ScheduledStartDateTime;
            this.scheduledEndDateTime = meetingEntities.ScheduledEndDateTime;
            this.startDateTime = meetingEntities.StartDateTime;
            this.endDateTime = meetingEntities.EndDateTime;
            this.lastUpdatedTime = meetingEntities.LastUpdatedTime;
            
            this.lastEmailUpdateTime = meetingEntities.LastEmailUpdateTime;
            
            this.type = meetingEntities.Type;
            this.goal = meetingEntities.Goal;
            this.agenda = meetingEntities.Agenda;
            this.summary = meetingEntities.Summary;
            this.meetingMinutesText = meetingEntities.MeetingMinutesText;
            this.isEmpty = meetingEntities.IsEmpty;
            this.meetingMinutesFile = meetingEntities.MeetingMinutesFile;
            this.meetingAVFile = meetingEntities.MeetingAVFile;
            this.isQuickMeeting = meetingEntities.IsQuickMeeting;
            // The IsMSMeeting property reads and writes the isCapeTownMeeting field, so this
            // copies that field despite the different names.
            this.isCapeTownMeeting = meetingEntities.IsMSMeeting;
            this.isRecurringMeeting = meetingEntities.IsRecurringMeeting;
            this.isPrivateMeeting = meetingEntities.IsPrivateMeeting;
            this.syncStatus = meetingEntities.SyncStatus;
            // The Total counts are copied as stored and are not recomputed from the lists copied
            // below; a count of 5 with 3 participants stays 5 in the copy.
            this.totalAgendaItems = meetingEntities.TotalAgendaItems;
            this.totalSummaryPoints = meetingEntities.TotalSummaryPoints;
            this.totalAttachments = meetingEntities.TotalAttachments;
            this.totalActionItems = meetingEntities.TotalActionItems;
            this.totalParticipants = meetingEntities.TotalParticipants;
            this.replayMeetingFile = meetingEntities.ReplayMeetingFile;
            this.isMasterRecurringMeeting = meetingEntities.IsMasterRecurringMeeting;
            this.isConductedInMS = meetingEntities.IsConductedInMS;
            this.fillPOD = meetingEntities.FillPOD;
            this.globalUniqueId = meetingEntities.GlobalUniqueId;
            this.rentaDorAddinGuid = meetingEntities.RentaDorAddinGuid;
            this.organiser = meetingEntities.Organiser;
            this.organiserEmail = meetingEntities.OrganiserEmail;
            this.isMyMeeting = meetingEntities.IsMyMeeting;
            // Project is assigned as the same reference, not passed through a copy constructor as
            // the list items below are.
            this.project = meetingEntities.Project;

            // Builds a separate AudioWebConferenceInfo through its copy constructor, which reads
            // the argument without a null check, so the source's conference info must be non-null,
            // as the default constructor leaves it.
            this.audioWebConferenceInfo = new AudioWebConferenceInfo(meetingEntities.AudioWebConferenceInfo);

            this.participantList = new ArrayList();

            // foreach over an untyped ArrayList casts each element to Participant, so an element
            // of another type throws InvalidCastException and a null source list throws
            // NullReferenceException; each item becomes a new Participant object, so the two lists
            // hold different instances.
            foreach (Participant item in meetingEntities.ParticipantList)
            {
                Participant participant = new Participant(item);
                this.participantList.Add(participant);
            }

            this.actionItems = new ArrayList();

            // Same per-item copy as for participants, with ActionEntities as the element type
            // every item must have.
            foreach (ActionEntities item in meetingEntities.ActionItems)
            {
                ActionEntities actionEntities = new ActionEntities(item);
                this.actionItems.Add(actionEntities);
            }

            this.attachedFiles = new ArrayList();

            // Same per-item copy again, with MeetingFiles as the required element type.
            foreach (MeetingFiles item in meetingEntities.AttachedFiles)
            {
                MeetingFiles meetingFiles = new MeetingFiles(item);
                this.attachedFiles.Add(meetingFiles);
            }

            // ArrayList(ICollection) copies element references, not elements, so both meetings
            // share the attachment objects, but adding to or removing from one list leaves the
            // other unchanged; a null source Attachments throws ArgumentNullException.
            this.attachments = new ArrayList(meetingEntities.Attachments);
        }

        // meetingId is meeting primary key
        ulong meetingId;

        /// <summary>
        /// The binary formatter skips [NonSerialized] fields and runs no constructor when it
        /// rebuilds this class, so such fields come back as zero, false or null, not as
        /// string.Empty or an empty list.
        /// </summary>
        [NonSerialized]
        ulong prevMeetingId;

        // serverMeetingId is meeting primary key on the server
        ulong serverMeetingId;

        /// <summary>
        /// The default constructor sets this to string.Empty, but after deserialization it is null
        /// because it is [NonSerialized].
        /// </summary>
        [NonSerialized]
        string pimItemId;

        int pimType;

        [NonSerialized]
        int ownerId;

        string subject;

        string location;

        string notes;

        /// <summary>
        /// Sort key used by IComparable.CompareTo. The scheduled pair is kept apart from the
        /// startDateTime and endDateTime below, and nothing here checks that a start precedes its
        /// end.
        /// </summary>
        DateTime scheduledStartDateTime;

        DateTime scheduledEndDateTime;

        DateTime startDateTime;

        DateTime endDateTime;

        DateTime lastUpdatedTime;

        DateTime lastEmailUpdateTime;        

        MeetingType type;

        MeetingMode mode;

        string goal;

        string agenda;

        string summary;

        string meetingMinutesText;

        /// <summary>
        /// Not serialized, so a deserialized meeting reads IsEmpty as false whatever value was set
        /// before export.
        /// </summary>
        [NonSerialized]
        bool isEmpty;

        string meetingMinutesFile;

        string meetingAVFile;

        // For Office Live Meeting, Bloomberg etc.
        bool isQuickMeeting;

        /// <summary>
        /// Exposed through the IsMSMeeting property, not a property named after this field.
        /// </summary>
        bool isCapeTownMeeting;

        // Value 1 if the meetings is Recurring
        bool isRecurringMeeting;

        // This refers to the privacy setting of the meeting
        // Value 1 if the meeting is set as Private
        bool isPrivateMeeting;

        SyncStatus syncStatus;

        // During sync find the count while fetching meetings, agenda summary etc 
        int totalAgendaItems;

        /// <summary>
        /// Like totalAgendaItems, these are stored numbers that do not depend on the lengths of
        /// participantList, actionItems or attachedFiles.
        /// </summary>
        int totalSummaryPoints;

        int totalAttachments;

        int totalActionItems;

        int totalParticipants;

        String replayMeetingFile;

        // The variable will contain the field value 1 if the outlook meeting is a master recurring meeting
        // This variable is further used while saving the meeting info
        bool isMasterRecurringMeeting;

        //  This will contain the indicator value is meeting held outside M2-S(Migration).This indicator indicates whether the meeting is held in OLM or M2-S
        bool isConductedInMS;

        //  This will contain the indicator value whether POD has been filled up or not
        string fillPOD;

        /// <summary>
        /// Serialized, unlike rentaDorAddinGuid below, so it survives an export while that id does
        /// not.
        /// </summary>
        string globalUniqueId;

        [NonSerialized]
        string rentaDorAddinGuid;

        string organiser;

        string organiserEmail;

        [NonSerialized]
        bool isMyMeeting;

        /// <summary>
        /// Holds Participant objects, since the copy constructor casts every element to that type;
        /// actionItems holds ActionEntities and attachedFiles holds MeetingFiles in the same way.
        /// </summary>
        ArrayList participantList;

        ArrayList actionItems;

        ArrayList attachedFiles;

        /// <summary>
        /// The only list marked [NonSerialized], so after deserialization Attachments is null while
        /// the other three lists come back with their contents.
        /// </summary>
        [NonSerialized]
        ArrayList attachments;

        /// <summary>
        /// Serialized with the meeting, so its dial-in and login strings travel inside an export.
        /// </summary>
        AudioWebConferenceInfo audioWebConferenceInfo;

        /// <summary>
        /// The default constructor leaves this and isReminderShown at the enum's zero value and
        /// false.
        /// </summary>
        ReminderType reminderType;

        bool isReminderShown;

        /// <summary>
        /// Not serialized, so a deserialized meeting has a null Project.
        /// </summary>
        [NonSerialized]
        ProjectEntities project;

        /// <summary>
        /// Each property below returns and stores its field unchanged, with no null or range check
        /// and no change notification.
        /// </summary>
        public ulong MeetingId
        {
            get
            {
                return meetingId;
            }
            set
            {
                meetingId = value;
            }
        }

        public ulong PrevMeetingId
        {
            get
            {
                return prevMeetingId;
            }
            set
            {
                prevMeetingId = value;
            }
        }

        public ulong ServerMeetingId
        {
            get
            {
                return serverMeetingId;
            }
            set
            {
                serverMeetingId = value;
            }
        }

        public string PimItemId
        {
            get
            {
                return pimItemId;
            }
            set
            {
                pimItemId = value;
            }
        }

        public int PIMType
        {
            get
            {
                return pimType;
            }
            set
            {
                pimType = value;
            }
        }

        public int OwnerId
        {
            get
            {
                return ownerId;
            }
            set
            {
                ownerId = value;
            }
        }

        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }

        public DateTime ScheduledStartDateTime
        {
            get
            {
                return scheduledStartDateTime;
            }
            set
            {
                scheduledStartDateTime = value;
            }
        }

        public DateTime ScheduledEndDateTime
        {
            get
            {
                return scheduledEndDateTime;
            }
            set
            {
                scheduledEndDateTime = value;
            }
        }

        public DateTime StartDateTime
        {
            get
            {
                return startDateTime;
            }
            set
            {
                startDateTime = value;
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                return endDateTime;
            }
            set
            {
                endDateTime = value;
            }
        }

        public DateTime LastUpdatedTime
        {
            get
            {
                return lastUpdatedTime;
            }
            set
            {
                lastUpdatedTime = value;
            }
        }

        public DateTime LastEmailUpdateTime
        {
            get
            {
                return lastEmailUpdateTime;
            }
            set
            {
                lastEmailUpdateTime = value;
            }
        }

        public MeetingType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public MeetingMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        public string Goal
        {
            get
            {
                return goal;
            }
            set
            {
                goal = value;
            }
        }

        public string Agenda
        {
            get
            {
                return agenda;
            }
            set
            {
                agenda = value;
            }
        }

        public string Summary
        {
            get
            {
                return summary;
            }
            set
            {
                summary = value;
            }
        }
        public string MeetingMinutesText
        {
            get
            {
                return meetingMinutesText;
            }
            set
            {
                meetingMinutesText = value;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return isEmpty;
            }
            set
            {
                isEmpty = value;
            }
        }

        public string MeetingMinutesFile
        {
            get
            {
                return meetingMinutesFile;
            }
            set
            {
                meetingMinutesFile = value;
            }
        }

        public string MeetingAVFile
        {
            get
            {
                return meetingAVFile;
            }
            set
            {
                meetingAVFile = value;
            }
        }

        public bool IsQuickMeeting
        {
            get
            {
                return isQuickMeeting;
            }
            set
            {
                isQuickMeeting = value;
            }
        }

        /// <summary>
        /// Backed by isCapeTownMeeting; the property and field names differ but hold the same
        /// value.
        /// </summary>
        public bool IsMSMeeting
        {
            get
            {
                return isCapeTownMeeting;
            }
            set
            {
                isCapeTownMeeting = value;
            }
        }

        public bool IsRecurringMeeting
        {
            get
            {
                return isRecurringMeeting;
            }
            set
            {
                isRecurringMeeting = value;
            }
        }

        public bool IsPrivateMeeting
        {
            get
            {
                return isPrivateMeeting;
            }
            set
            {
                isPrivateMeeting = value;
            }
        }

        public SyncStatus SyncStatus
        {
            get
            {
                return syncStatus;
            }
            set
            {
                syncStatus = value;
            }
        }

        public int TotalAgendaItems
        {
            get
            {
                return totalAgendaItems;
            }
            set
            {
                totalAgendaItems = value;
            }
        }

        public int TotalSummaryPoints
        {
            get
            {
                return totalSummaryPoints;
            }
            set
            {
                totalSummaryPoints = value;
            }
        }

        public int TotalAttachments
        {
            get
            {
                return totalAttachments;
            }
            set
            {
                totalAttachments = value;
            }
        }

        public int TotalActionItems
        {
            get
            {
                return totalActionItems;
            }
            set
            {
                totalActionItems = value;
            }
        }

        public int TotalParticipants
        {
            get
            {
                return totalParticipants;
            }
            set
            {
                totalParticipants = value;
            }
        }

        public String ReplayMeetingFile
        {
            get
            {
                return replayMeetingFile;
            }
            set
            {
                replayMeetingFile = value;
            }
        }

        public bool IsMasterRecurringMeeting
        {
            get
            {
                return isMasterRecurringMeeting;
            }
            set
            {
                isMasterRecurringMeeting = value;
            }
        }

        public bool IsConductedInMS
        {
            get
            {
                return isConductedInMS;
            }
            set
            {
                isConductedInMS = value;
            }
        }

        public string FillPOD
        {
            get
            {
                return fillPOD;
            }
            set
            {
                fillPOD = value;
            }
        }

        public string GlobalUniqueId
        {
            get
            {
                return globalUniqueId;
            }
            set
            {
                globalUniqueId = value;
            }
        }

        // This is named GUID because the following field can contain both guid or outlook invitation id
        public string RentaDorAddinGuid
        {
            get
            {
                return rentaDorAddinGuid;
            }
            set
            {
                rentaDorAddinGuid = value;
            }
        }

        public string OrganiserEmail
        {
            get
            {
                return organiserEmail;
            }
            set
            {
                organiserEmail = value;
            }
        }

        public string Organiser
        {
            get
            {
                return organiser;
            }
            set
            {
                organiser = value;
            }
        }

        public bool IsMyMeeting
        {
            get
            {
                return isMyMeeting;
            }
            set
            {
                isMyMeeting = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove items change this
        /// meeting; the setter accepts null.
        /// </summary>
        public ArrayList Attachments
        {
            get
            {
                return attachments;
            }
            set
            {
                attachments = value;
            }
        }
        
        /// <summary>
        /// Same live-list behaviour; if null is set here or on ActionItems or AttachedFiles, the
        /// copy constructor's foreach throws when this meeting is copied.
        /// </summary>
        public ArrayList ParticipantList
        {
            get
            {
                return participantList;
            }
            set
            {
                participantList = value;
            }
        }

        public ArrayList ActionItems
        {
            get
            {
                return actionItems;
            }
            set
            {
                actionItems = value;
            }
        }

        public ArrayList AttachedFiles
        {
            get
            {
                return attachedFiles;
            }
            set
            {
                attachedFiles = value;
            }
        }
        
        public AudioWebConferenceInfo AudioWebConferenceInfo
        {
            get
            {
                return audioWebConferenceInfo;
            }
            set
            {
                audioWebConferenceInfo = value;
            }
        }

        /// <summary>
        /// Named TypeOfReminder but backed by the reminderType field.
        /// </summary>
        public ReminderType TypeOfReminder
        {
            get
            {
                return reminderType;
            }
            set
            {
                reminderType = value;
            }
        }

        public bool IsReminderShown
        {
            get
            {
                return isReminderShown;
            }
            set
            {
                isReminderShown = value;
            }
        }

        public ProjectEntities Project
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }
        }

        #region IComparable Members
        //This method is used to sort meeting on the basis of scheduledStartDateTime.    
        int IComparable.CompareTo(Object obj)
        {
            MeetingEntities meetingEntities = obj as MeetingEntities;
            // Orders by ScheduledStartDateTime alone, so ArrayList.Sort with the default comparer
            // puts meetings in ascending start order: a 09:00 meeting against a 10:00 one gives
            // -1; equal starts give 0, and the relative order of such meetings after the sort is
            // not fixed.
            if (this.ScheduledStartDateTime > meetingEntities.ScheduledStartDateTime)
                return 1;
            else if (this.ScheduledStartDateTime < meetingEntities.ScheduledStartDateTime)
                return -1;
            else
                return 0;
        }

        #endregion
    }

    /// <summary>
    /// Serializable holder of audio and web conference access strings, compared by value across all
    /// seven fields.
    /// </summary>
    [Serializable]
    public class AudioWebConferenceInfo
    {
        /// <summary>
        /// Starts all seven strings as string.Empty, so two freshly built instances are Equal.
        /// </summary>
        public AudioWebConferenceInfo()
        {
            this.meetingRoomURL = string.Empty;
            this.dialInNumber = string.Empty;
            this.internationalDialInNumber = string.Empty;
            this.participantCode = string.Empty;
            this.hashCode = string.Empty;
            this.login = string.Empty;
            this.password = string.Empty;
        }

        // Copy Constructor
        public AudioWebConferenceInfo(AudioWebConferenceInfo audioWebConferenceInfo)
        {
            // Copies each string reference; strings are immutable, so later sets on either
            // instance do not affect the other. The argument is dereferenced without a null check
            // and must be non-null.
            this.meetingRoomURL = audioWebConferenceInfo.MeetingRoomURL;
            this.dialInNumber = audioWebConferenceInfo.DialInNumber;
            this.internationalDialInNumber = audioWebConferenceInfo.InternationalDialInNumber;
            this.participantCode = audioWebConferenceInfo.ParticipantCode;
            this.hashCode = audioWebConferenceInfo.HashCode;
            this.login = audioWebConferenceInfo.Login;
            this.password = audioWebConferenceInfo.Password;
        }

        string meetingRoomURL;

        String dialInNumber;

        String internationalDialInNumber;

        String participantCode;

        String hashCode;

        /// <summary>
        /// OptionalField lets a stream written before login and password existed deserialize
        /// without them; both fields are then left null, not string.Empty, because no constructor
        /// runs.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2)]
        string login;

        [System.Runtime.Serialization.OptionalField(VersionAdded = 2)]
        string password;

        public String MeetingRoomURL
        {
            get
            {
                return meetingRoomURL;
            }
            set
            {
                meetingRoomURL = value;
            }
        }

        public String DialInNumber
        {
            get
            {
                return dialInNumber;
            }
            set
            {
                dialInNumber = value;
            }
        }

        public String InternationalDialInNumber
        {
            get
            {
                return internationalDialInNumber;
            }
            set
            {
                internationalDialInNumber = value;
            }
        }

        public String ParticipantCode
        {
            get
            {
                return participantCode;
            }
            set
            {
                participantCode = value;
            }
        }

        public String HashCode
        {
            get
            {
                return hashCode;
            }
            set
            {
                hashCode = value;
            }
        }

        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        
        /// <summary>
        /// Returns true only when the argument is an AudioWebConferenceInfo and all seven fields
        /// match.
        /// </summary>
        public override bool Equals(object obj)
        {
            AudioWebConferenceInfo audioWebConferenceInfo = obj as AudioWebConferenceInfo;

            // A null argument or one of any other type gives false instead of throwing.
            if (audioWebConferenceInfo == null)
                return false;

            // String == compares content ordinally and treats two nulls as equal, so an old
            // deserialized instance with a null login differs from a fresh one whose login is
            // string.Empty.
            return ((this.meetingRoomURL == audioWebConferenceInfo.meetingRoomURL)
                && (this.dialInNumber == audioWebConferenceInfo.dialInNumber)
                && (this.internationalDialInNumber == audioWebConferenceInfo.internationalDialInNumber)
                && (this.participantCode == audioWebConferenceInfo.participantCode)
                && (this.hashCode == audioWebConferenceInfo.hashCode)
                && (this.login == audioWebConferenceInfo.login)
                && (this.password == audioWebConferenceInfo.password));
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    // This class has been introduced to be used while exporting/importing meetings
    // This should NOT be as a 'plugged-in' class within the normal use of MeetingEntities
    [Serializable]
    public class MeetingExportData : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Format version written with the export and checked before anything else on import.
        /// </summary>
        float version;

        /// <summary>
        /// Written and read back as a float; nothing in this class computes or checks it.
        /// </summary>
        float meetingSize;

        MeetingEntities meetingEntities;
        
        public float Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        public float MeetingSize
        {
            get
            {
                return meetingSize;
            }
            set
            {
                meetingSize = value;
            }
        }

        public MeetingEntities MeetingEntities
        {
            get
            {
                return meetingEntities;
            }
            set
            {
                meetingEntities = value;
            }
        }

        /// <summary>
        /// Leaves version and meetingSize at 0 and MeetingEntities null; GetObjectData writes
        /// whatever is set, including a null meeting.
        /// </summary>
        public MeetingExportData()
        {
        }

        #region GetObjectData
        /// <summary>
        /// Because the class implements ISerializable, the formatter stores only the three named
        /// values written here, and the protected constructor below must read back the same names.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // These keys must match the ones read in the deserialization constructor; if one side
            // is renamed, GetSingle or GetValue throws SerializationException on import.
            info.AddValue("version", version);
            info.AddValue("meetingSize", meetingSize);
            // The meeting is stored with the declared type MeetingEntities, so its [NonSerialized]
            // fields (prevMeetingId, pimItemId, ownerId, isEmpty, rentaDorAddinGuid,
            // isMyMeeting, attachments, project) are not carried in an export and come back as
            // default values, null for the references.
            info.AddValue("meetingEntities", meetingEntities, typeof(MeetingEntities));
        }
        #endregion

        // Used for importing a meeting (version checking)
        protected MeetingExportData(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
        {
            // Version is read first, so a newer export is rejected before meetingSize and the
            // meeting are read.
            version = si.GetSingle("version");

            // Only a strictly greater version is rejected: with a current version of 2, an export
            // marked 2 or 1.5 loads, while one marked 2.5 throws ImportException with
            // FutureVersion.
            if (version > CommonDefines.CURRENT_DATABASE_VERSION)
            {
                throw new ImportException(enumImportException.FutureVersion);
            }
            
            meetingSize = si.GetSingle("meetingSize");
            // The cast expects a MeetingEntities, matching the declared type GetObjectData uses
            // when it writes this value.
            meetingEntities = (MeetingEntities)si.GetValue("meetingEntities", typeof(MeetingEntities));
        }
    }

    /// <summary>
    /// Carries an enumImportException code, such as the FutureVersion raised by the import
    /// constructor above; it passes no message to the base Exception, so the code is the only
    /// detail it holds.
    /// </summary>
    public class ImportException : Exception
    {
        private enumImportException importExceptionType;
        
        public ImportException(enumImportException exceptionType)
        {
            importExceptionType = exceptionType;
        }
        public enumImportException ImportExceptionType
        {
            get
            {
                return importExceptionType;
            }
        }
    }
}
