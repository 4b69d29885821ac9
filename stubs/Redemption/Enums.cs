// Stand-in for Redemption's enumerations, with MAPI's values.
namespace Redemption
{
    public enum rdoAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }
    public enum rdoDaysOfWeek { rdoSunday = 1, rdoMonday = 2, rdoTuesday = 4, rdoWednesday = 8, rdoThursday = 16, rdoFriday = 32, rdoSaturday = 64 }
    public enum rdoDefaultFolders { olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderCalendar = 9, olFolderContacts = 10, olFolderTasks = 13 }
    public enum rdoItemType { olMailItem = 0, olAppointmentItem = 1, olTaskItem = 3 }
    public enum rdoMeetingStatus { olNonMeeting = 0, olMeeting = 1, olMeetingReceived = 3, olMeetingCanceled = 5, olMeetingReceivedAndCanceled = 7 }
    public enum rdoRecurrenceState { rdoApptNotRecurring = 0, rdoApptMaster = 1, rdoApptOccurrence = 2, rdoApptException = 3 }
    public enum rdoRecurrenceType { rdoRecursDaily = 0, rdoRecursWeekly = 1, rdoRecursMonthly = 2, rdoRecursMonthNth = 3, rdoRecursYearly = 5, rdoRecursYearNth = 6 }
    public enum rdoSaveAsType { olTXT = 0, olRTF = 1, olTemplate = 2, olMSG = 3 }
    public enum rdoTaskStatus { rdoTaskNotStarted = 0, rdoTaskInProgress = 1, rdoTaskComplete = 2, rdoTaskWaiting = 3, rdoTaskDeferred = 4 }
    public enum RestrictionKind { RES_AND = 0, RES_OR = 1, RES_NOT = 2, RES_CONTENT = 3, RES_PROPERTY = 4 }
    public enum PropsRelop { RELOP_LT = 0, RELOP_LE = 1, RELOP_GT = 2, RELOP_GE = 3, RELOP_EQ = 4, RELOP_NE = 5, RELOP_RE = 6 }
}
