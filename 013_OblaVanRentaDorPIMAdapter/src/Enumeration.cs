namespace OblaVan.RentaDor.PIMAdapter
{
	/// <summary>
	/// The members are not in order of severity, so comparing them numerically has no meaning.
	/// </summary>
	public enum Importance
	{
		ImportanceHigh,
		ImportanceLow,
		ImportanceNormal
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
	/// Numbering starts at 1, so TO=1, CC=2 and BCC=3, and default(RecipientType) is 0, which is
	/// not a member.
	/// </summary>
	public enum RecipientType
	{
		TO = 1,
		CC,
		BCC
	}

	public enum MeetingStatus
	{
		Meeting,
		MeetingCancelled,
		MeetingReceived,
		NonMeeting
	}

	/// <summary>
	/// Listed alphabetically, so the default value is ApptException.
	/// </summary>
	public enum RecurrenceState
	{
		ApptException,
		ApptMaster,
		ApptNotRecurring,
		ApptOccurance
	}

	public enum ResponseStatus
	{
		ResponseAccepted,
		ResponseDeclined,
		ResponseNone,
		ResponseNotResponded,
		ResponseOrganized,
		ResponseTentative
	}

	/// <summary>
	/// The values run 0 to 6 and are not bit flags, so days cannot be combined with OR despite the
	/// Mask name.
	/// </summary>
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
		ReccursYearNth
	}

	/// <summary>
	/// Holds the same members in the same order as ResponseStatus, so casting between the two keeps
	/// the meaning; keep both in step.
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
		OLE
	}

	/// <summary>
	/// UnknownError is the default for a PIMMeetingError whose ErrorType is never set.
	/// </summary>
	public enum GetMeetingError
	{
		UnknownError,
		MeetingConflict
	}
}
