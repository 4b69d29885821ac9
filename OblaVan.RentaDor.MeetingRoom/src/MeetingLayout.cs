/*
 * Carries the data for one meeting as plain get/set properties: layout choice, participants,
 * minutes in RTF, text and HTML, lists of action items, summary points and agenda items,
 * attachments, timing, dial-in details, owner and user fields, and stored totals. No member does
 * more than store and return a value, so every rule about how the fields relate lives in the
 * callers. Lists are handed out and replaced by reference, which lets any holder of the object
 * change them in place.
 */
using System;
using System.Collections;

using C3.Services;
using C3.Utils;

namespace OblaVan.RentaDor.MeetingRoom
{
	public class MeetingLayout
	{
		/// <summary>
		/// Default is the first member, value 0, and is also the initial value of layoutType.
		/// </summary>
		public enum LayoutType
		{
			Default,
			QuickMeeting,
			BusinessMeeting,
			LectureMeeting
		}
		private LayoutType layoutType = LayoutType.Default;

        /// <summary>
        /// Starts null, unlike the list fields below, until a caller assigns it.
        /// </summary>
        private Participants participants;

		/// <summary>
		/// The three minute formats are stored separately and start empty; setting one does not
		/// update the others.
		/// </summary>
		private string meetingMinutesAsRtf = string.Empty;
		private string meetingMinutesAsText = string.Empty;
		private string meetingMinutesAsHtml = string.Empty;

        /// <summary>
        /// Untyped ArrayLists, so element types are not enforced here; they start empty rather than
        /// null, but their setters accept any list, null included.
        /// </summary>
        private ArrayList actionItemsData = new ArrayList();
		private ArrayList summaryPoints = new ArrayList();
		private ArrayList agendaItems = new ArrayList();
		private Attachments attachments = new Attachments();

		private string meetingTitle = string.Empty;

		/// <summary>
		/// Both read the clock at construction, each in its own initializer, so the two values are
		/// equal or a few ticks apart until set.
		/// </summary>
		private DateTime meetingStartDateTime = DateTime.Now;
		private DateTime meetingEndDateTime = DateTime.Now;

		/// <summary>
		/// Kept apart from isMSMeeting; nothing here keeps the two flags in agreement.
		/// </summary>
		private bool isConductedInMS = false;

		private string meetingReplayText = string.Empty;
		private string meetingReplayLink = string.Empty;

		private string meetingOrganizer = string.Empty;

		private string currentUserName = string.Empty;
        private string currentUserEmail = string.Empty;

		/// <summary>
		/// Unlike the string fields above, this and the string fields after it start null rather
		/// than empty.
		/// </summary>
		private string uniqueId;

		private string globalUniqueId;

		private int pimType;

		private ulong ownerId;

		private string meetingLocation;

		private string meetingNotes;

		/// <summary>
		/// Starts at DateTime.MinValue, the default for DateTime, unlike the start and end times,
		/// which take the clock reading.
		/// </summary>
		private DateTime scheduledStartDateTime;

		private int scheduledDuration;

		/// <summary>
		/// Stored on its own, not computed from the start and end times, so callers must keep it in
		/// step.
		/// </summary>
		private int meetingDuration;

		private int meetingType;

		private string meetingMinutesFile;

		private string audioVideoFile;

		private bool isQuickMeeting;

		private bool isMSMeeting;

		private bool isRecurringMeeting;

		private bool isPrivateMeeting;

		/// <summary>
		/// These totals are separate counters, not read from the lists; adding to AgendaItems or
		/// Attachments leaves them unchanged.
		/// </summary>
		private int totalAgendaItems = 0;

		private int totalSummaryPoints = 0;

		private int totalAttachmentCount = 0;

		private int totalActionItems = 0;

		private int totalMeetingParticipants = 0;

		private bool sendEmailUpdate = false;

		/// <summary>
		/// Holds DateTime.MinValue until a caller records an update.
		/// </summary>
		private DateTime lastEmailUpdateTime = DateTime.MinValue;

		private bool customDataAvailable = false;

		private string meetingURL;

		private string dialInNumber;

		private string participantAccessCode;

		private string internationalNumber;

		private string hostCode;

		/// <summary>
		/// A plain int alongside the LayoutType property; the class does no conversion between the
		/// two.
		/// </summary>
		private int meetingRoomLayout;

		private string podFillSite;

		private string meetingAgenda;

		private string meetingSummary;

		private string summaryMailSectionOrder;

		public MeetingLayout()
		{
		}
        
		#region Accessors
		public LayoutType MeetingRoomLayoutType
		{
			get{return layoutType;}
			set{layoutType = value;}
		}

        public Participants Participants
        {
            get { return participants; }
            set { participants = value; }
        }

		public string MeetingMinutesAsRtf
		{
			get{return meetingMinutesAsRtf;}
			set{meetingMinutesAsRtf = value;}
		}
		
		public string MeetingMinutesAsText
		{
			get{return meetingMinutesAsText;}
			set{meetingMinutesAsText = value;}
		}
		
		public string MeetingMinutesAsHtml
		{
			get{return meetingMinutesAsHtml;}
			set{meetingMinutesAsHtml = value;}
		}

        public ArrayList ActionItemsData
        {
            // Returns the live list, so items a caller adds here are visible to every other holder
            // of this object.
            get { return actionItemsData; }
            set { actionItemsData = value; }
        }
		
		public ArrayList SummaryPoints
		{
			get{return summaryPoints;}
			set{summaryPoints = value;}
		}
		
		public ArrayList AgendaItems
		{
			get{return agendaItems;}
			set{agendaItems = value;}
		}
		
		public Attachments Attachments
		{
			get{return attachments;}
			set{attachments = value;}
		}

		public string MeetingTitle
		{
			get{return meetingTitle;}
			set{meetingTitle = value;}
		}
		
		public DateTime MeetingStartDateTime
		{
			get{return meetingStartDateTime;}
			set{meetingStartDateTime = value;}
		}
		
		public DateTime MeetingEndDateTime
		{
			get{return meetingEndDateTime;}
			set{meetingEndDateTime = value;}
		}
		
		public bool IsConductedInMS
		{
			get{return isConductedInMS;}
			set{isConductedInMS = value;}
		}
		
		public string MeetingReplayText
		{
			get{return meetingReplayText;}
			set{meetingReplayText = value;}
		}
		
		public string MeetingReplayLink
		{
			get{return meetingReplayLink;}
			set{meetingReplayLink = value;}
		}
		
		public string MeetingOrganizer
		{
			get{return meetingOrganizer;}
			set{meetingOrganizer = value;}
		}
		
		/// <summary>
		/// Both ids are kept exactly as given; nothing here checks their form or uniqueness.
		/// </summary>
		public string UniqueId
		{
			get{return uniqueId;}
			set{uniqueId = value;}
		}
		
		public string GlobalUniqueId
		{
			get{return globalUniqueId;}
			set{globalUniqueId = value;}
		}
		
		public int PIMType
		{
			get{return pimType;}
			set{pimType = value;}
		}
		
		public ulong OwnerId
		{
			get{return ownerId;}
			set{ownerId = value;}
		}
		
		public string MeetingLocation
		{
			get{return meetingLocation;}
			set{meetingLocation = value;}
		}
		
		public string MeetingNotes
		{
			get{return meetingNotes;}
			set{meetingNotes = value;}
		}
		
		public DateTime ScheduledStartDateTime
		{
			get{return scheduledStartDateTime;}
			set{scheduledStartDateTime = value;}
		}
		
		public int ScheduledDuration
		{
			get{return scheduledDuration;}
			set{scheduledDuration = value;}
		}
		
		public int MeetingDuration
		{
			get{return meetingDuration;}
			set{meetingDuration = value;}
		}
		
		public int MeetingType
		{
			get{return meetingType;}
			set{meetingType = value;}
		}
		
		public string MeetingMinutesFile
		{
			get{return meetingMinutesFile;}
			set{meetingMinutesFile = value;}
		}
		
		public string AudioVideoFile
		{
			get{return audioVideoFile;}
			set{audioVideoFile = value;}
		}
		
		public bool IsQuickMeeting
		{
			get{return isQuickMeeting;}
			set{isQuickMeeting = value;}
		}
		
		public bool IsMSMeeting
		{
			get{return isMSMeeting;}
			set{isMSMeeting = value;}
		}
		
		public bool IsRecurringMeeting
		{
			get{return isRecurringMeeting;}
			set{isRecurringMeeting = value;}
		}
		
		public bool IsPrivateMeeting
		{
			get{return isPrivateMeeting;}
			set{isPrivateMeeting = value;}
		}
		
		
		public int TotalAgendaItems
		{
			get{return totalAgendaItems;}
			set{totalAgendaItems = value;}
		}
		
		public int TotalSummaryPoints
		{
			get{return totalSummaryPoints;}
			set{totalSummaryPoints = value;}
		}
		
		public int TotalAttachmentCount
		{
			get{return totalAttachmentCount;}
			set{totalAttachmentCount = value;}
		}
		
		public int TotalActionItems
		{
			get{return totalActionItems;}
			set{totalActionItems = value;}
		}
		
		public int TotalMeetingParticipants
		{
			get{return totalMeetingParticipants;}
			set{totalMeetingParticipants = value;}
		}

		public DateTime LastEmailUpdateTime
		{
			get{return lastEmailUpdateTime;}
			set{lastEmailUpdateTime = value;}
		}
		
		public bool SendEmailUpdate
		{
			get{return sendEmailUpdate;}
			set{sendEmailUpdate = value;}
		}
		
		public bool CustomDataAvailable
		{
			get{return customDataAvailable;}
			set{customDataAvailable = value;}
		}
		
		/// <summary>
		/// The dial-in and access fields are plain strings with no format checks.
		/// </summary>
		public string MeetingURL
		{
			get{return meetingURL;}
			set{meetingURL = value;}
		}
		
		public string DialInNumber
		{
			get{return dialInNumber;}
			set{dialInNumber = value;}
		}
		
		public string ParticipantAccessCode
		{
			get{return participantAccessCode;}
			set{participantAccessCode = value;}
		}
		
		public string InternationalNumber
		{
			get{return internationalNumber;}
			set{internationalNumber = value;}
		}
		
		public string HostCode
		{
			get{return hostCode;}
			set{hostCode = value;}
		}
		
		public string MeetingAgenda
		{
			get{return meetingAgenda;}
			set{meetingAgenda = value;}
		}
		
		public string MeetingSummary
		{
			get{return meetingSummary;}
			set{meetingSummary = value;}
		}

		public string CurrentUserName
		{
			get{return currentUserName;}
			set{currentUserName = value;}
		}
		public string CurrentUserEmail
		{
			get{return currentUserEmail;}
			set{currentUserEmail = value;}
		}

		public int MeetingRoomLayout
		{
			get{return meetingRoomLayout;}
			set{meetingRoomLayout = value;}
		}
		
		public string PodFillSite
		{
			get{return podFillSite;}
			set{podFillSite = value;}
		}
		
		/// <summary>
		/// Stored as one string; its format is not checked here.
		/// </summary>
		public string SummaryMailSectionOrder
		{
			get{return summaryMailSectionOrder;}
			set{summaryMailSectionOrder = value;}
		}	
		#endregion
	}
}
