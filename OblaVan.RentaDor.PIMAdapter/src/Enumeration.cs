/*
 * Defines the value sets that the item types use for importance, sensitivity, flags, recipients,
 * meetings, recurrence, responses, attachments and meeting errors. Many enums add alias names that
 * share a value with an earlier member, so both names compare equal and Enum.Parse accepts either,
 * while ToString on a shared value may return any one of its names.
 */
namespace OblaVan.RentaDor.PIMAdapter
{
	/// <summary>
	/// Values are ImportanceHigh 0, ImportanceLow 1 and ImportanceNormal 2, so numeric order does
	/// not rank importance, and an unset Importance field reads as ImportanceHigh.
	/// </summary>
	public enum Importance
	{
		ImportanceHigh,
		ImportanceLow,
		ImportanceNormal,
		High = ImportanceHigh,
		piImportanceHigh = ImportanceHigh,
		Low = ImportanceLow,
		LOW_IMPORTANCE = ImportanceLow,
		Normal = ImportanceNormal
	}
	
	public enum Sensitivity
	{
		Normal,
		Confidential,
		Personal,
		Private
	}
	
	public enum FlagStatus
	{
		FlagComplete,
		FlagMarked,
		NoFlag
	}

	/// <summary>
	/// Numbering starts at 1, so default(RecipientType) is 0 and matches no named member.
	/// </summary>
	public enum RecipientType
	{
		TO = 1,
		CC,
		BCC,
		To = TO,
		olTo = TO,
		olCC = CC,
		olBCC = BCC
	}

	public enum MeetingStatus
	{
		Meeting,
		MeetingCancelled,
		MeetingReceived,
		NonMeeting,
		olMeeting = Meeting,
		olMeetingCancelled = MeetingCancelled,
		olNonMeeting = NonMeeting
	}

	public enum RecurrenceState
	{
		ApptException,
		ApptMaster,
		ApptNotRecurring,
		ApptOccurance,
		Appointment = ApptNotRecurring,
		olApptNotRecurring = ApptNotRecurring,
		Master = ApptMaster,
		olApptMaster = ApptMaster,
		Exception = ApptException,
		Occurrence = ApptOccurance,
		olApptOccurrence = ApptOccurance
	}

	public enum ResponseStatus
	{
		ResponseAccepted,
		ResponseDeclined,
		ResponseNone,
		ResponseNotResponded,
		ResponseOrganized,
		ResponseTentative,
		azException = ResponseOrganized,
		azFree = ResponseNone
	}

	public enum DaysOfWeek
	{
		Sunday,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday
	}

	public enum RecurrenceType
	{
		ReccursDaily,
		ReccursMonthly,
		ReccursMonthNth,
		ReccursWeekly,
		ReccursYearly,
		ReccursYearNth,
		RecursDaily = ReccursDaily,
		RecursWeekly = ReccursWeekly,
		RecursMonthly = ReccursMonthly,
		RecursMonthNth = ReccursMonthNth,
		RecursYearly = ReccursYearly,
		RecursYearNth = ReccursYearNth
	}

	/// <summary>
	/// Members follow the order of ResponseStatus, so a cast between the two enums keeps each
	/// shared name.
	/// </summary>
	public enum MeetingResponseStatus
	{
		ResponseAccepted,
		ResponseDeclined,
		ResponseNone,
		ResponseNotResponded,
		ResponseOrganized,
		ResponseTentative
	}
	public enum AttachmentType
	{
		ByReference,
		ByValue,
		EmbeddedItem,
		OLE,
		afByReference = ByReference,
		Reference = ByReference,
		perAttached = ByValue,
		File = ByValue,
		olFileAttachment = ByValue,
		EmbeddedItemMessage = EmbeddedItem,
		OleObject = OLE
	}

	public enum GetMeetingError
	{
		UnknownError,
		MeetingConflict,
		Mapi
	}
}
