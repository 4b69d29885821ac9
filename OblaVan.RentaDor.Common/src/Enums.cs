/*
 * Declares the shared enumerations for meetings, action items, PIM clients and database state.
 * Many members are aliases that reuse another member's number, so differently named values compare
 * equal and cannot be told apart once stored or cast. A member with no explicit value takes the
 * previous member's value plus one, even when that previous member is an alias. When several names
 * share a value, Enum.ToString returns one of them with no fixed choice, so code should compare
 * values, not names.
 */
using System;

namespace OblaVan.RentaDor.Common
{
	public enum AIDialogInvokeLocation
	{
		Dashboard,
		Console,
		ConsolePast,
		InvokedFromOutsideMeeting,
		/// <summary>
		/// MeetingRoom and MeetingRoomActionItems are both 1, the value of Console, so a switch on
		/// this enum cannot tell them apart; PastMeetingRoom is 2 and SingleUser is 0.
		/// </summary>
		MeetingRoom = Console,
		PastMeetingRoom = ConsolePast,
		SingleUser = Dashboard,
		MeetingRoomActionItems = Console
	}

	public enum ActionItemAction
	{
		Email,
		Print,
		Edit,
		Delete,
		RequestUpdate,
		EditMeeting
	}

	public enum ActionItemReminderSatus
	{
		Active,
		Inactive
	}

	public enum ActionItemStatus
	{
		Open,
		Completed,
		Deleted
	}

	public enum ActionItemType
	{
		OpenActionItem,
		ClosedActionItem,
		AllActionItems,
		MyActionItems,
		/// <summary>
		/// Every alias below equals one of the four base values 0 to 3; for example, MyAIOverdue
		/// equals ClosedActionItem (1) and Rollover equals MyActionItems (3).
		/// </summary>
		Open = OpenActionItem,
		AI_OPEN = OpenActionItem,
		FutureActionItems = OpenActionItem,
		RecentMeeting = OpenActionItem,
		MyAIInProgress = OpenActionItem,
		Closed = ClosedActionItem,
		AI_COMPLETED = ClosedActionItem,
		CompletedItems = ClosedActionItem,
		LiveMeeting = ClosedActionItem,
		MyAIOverdue = ClosedActionItem,
		AI_ALL = AllActionItems,
		AllItems = AllActionItems,
		AllActionItem = AllActionItems,
		MyAIThisWeek = AllActionItems,
		MyMeetingsActionItems = MyActionItems,
		AI_MYMeetings = MyActionItems,
		Rollover = MyActionItems,
		AllAIPastMonth = MyActionItems
	}

	public enum MSTMeetingType
	{
		UpcomingMeeting,
		PreviousMeeting,
		ImmediateNextMeeting
	}

	public enum MeetingAction
	{
		PrepareMeeting,
		StartMeeting,
		EditMeeting,
		ReviewMeeting,
		DeleteMeeting,
		Email,
		Print,
		OpenPreviousMeeting,
		ExportMeeting,
		Prepare = PrepareMeeting,
		Start = StartMeeting,
		Edit = EditMeeting,
		Review = ReviewMeeting,
		Delete = DeleteMeeting,
		Replay = OpenPreviousMeeting,
		/// <summary>
		/// PrepareMeeting through ExportMeeting take 0 to 8, so None at 9 is one past the last
		/// action and shares no value with any of them.
		/// </summary>
		None = 9
	}

	public enum MeetingFilesCategory
	{
		All,
		LastWeek,
		AllMeetingFiles = All,
		LastWeeksMeetingFiles = LastWeek
	}

	public enum MeetingMode
	{
		None,
		Prepared,
		Conducted,
		QuickMeeting,
		PREPARED = Prepared,
		DashBoard = None,
		/// <summary>
		/// MEETINGMODE_LIVE is 4, a distinct value after QuickMeeting (3) and not an alias;
		/// DashBoard is 0 and equals None.
		/// </summary>
		MEETINGMODE_LIVE = 4
	}

	/// <summary>
	/// Values are explicit and not contiguous, so code that stores or casts them depends on these
	/// numbers; Custom is 10, not 6.
	/// </summary>
	public enum MeetingRoomLayout
	{
		Audio = 0,
		Basic = 1,
		Discussion = 2,
		NoteTaker = 3,
		Presenter = 4,
		Standard = 5,
		Custom = 10,
		UMRecorderLayout = Audio,
		UMBasicLayout = Basic,
		UMDiscussionLayout = Discussion,
		UMNotetakerLayout = NoteTaker,
		UMPresenterLayout = Presenter,
		UMStandardLayout = Standard,
		UMCustomLayout = Custom
	}

	public enum MeetingType
	{
		UpcomingMeeting,
		PreviousMeeting,
		AllMeeting,
		UPCOMING = UpcomingMeeting,
		Upcoming = UpcomingMeeting,
		/// <summary>
		/// Prepared here is 0, the same as UpcomingMeeting, while MeetingMode.Prepared is 1; the
		/// two enums are separate types with separate numbers.
		/// </summary>
		Prepared = UpcomingMeeting,
		PREVIOUS = PreviousMeeting,
		Previous = PreviousMeeting,
		Conducted = PreviousMeeting,
		ALL = AllMeeting,
		All = AllMeeting
	}

	public enum Operations
	{
		ProjectAdd,
		ProjectEdit,
		ProjectDelete,
		Add = ProjectAdd,
		Delete = ProjectDelete
	}

	public enum PIMClient
	{
		Outlook,
		Outlook2000,
		LotusNotes,
		Others,
		OUTLOOK = Outlook,
		OUTLOOL_2000 = Outlook2000,
		LOTUSCLIENT = LotusNotes
	}

	public enum PIMCreationResult
	{
		Success,
		Failure,
		OutlookClosed,
		ProfileMismatch
	}

	/// <summary>
	/// Only the values 0 and 2 are defined, so casting 1 gives an unnamed value.
	/// </summary>
	public enum PIMType
	{
		None = 0,
		Outlook = 2
	}

	public enum RegistryAction
	{
		Add,
		Delete
	}

	public enum ReminderType
	{
		None,
		TwoMinutesReminder,
		ImmediateReminder
	}

	public enum SaveMeetingError
	{
		None,
		AttachmentSaveError
	}

	public enum SyncStatus
	{
		NoSync,
		SyncSuccess,
		SyncFailure
	}

	public enum ViewType
	{
		MyRentaDorView,
		AIView,
		ActiveItemView = AIView,
		AllActionItem = AIView
	}

	/// <summary>
	/// Tracks pending database changes; the fields that hold it are NonSerialized and reset to None
	/// after deserialization.
	/// </summary>
	public enum enumDBStatus
	{
		None,
		Deleted,
		Added,
		Modified,
		OutlookAdded,
		READONLY = None,
		Existing = None,
		NEW = Added,
		/// <summary>
		/// New is 3 and equals Modified, while NEW is 2 and equals Added, so the two spellings name
		/// different states.
		/// </summary>
		New = Modified,
		AddedNew = Added,
		WRITABLE = Modified,
		Edited = Modified,
		Update = Modified,
		DELETED = Deleted,
		Removed = Deleted,
		/// <summary>
		/// NotOpened is set to 5, one past OutlookAdded (4), and AddedNewRemoved follows it as 6.
		/// </summary>
		NotOpened = 5,
		AddedNewRemoved
	}

	public enum enumImportException
	{
		FutureVersion,
		Future_Version_Support = FutureVersion
	}

	public enum enumMeetingRoomMode
	{
		NoMeetingMode,
		PrepareMode,
		RecordingMode,
		EditMode,
		MRMM_Dashboard = NoMeetingMode,
		Prepare = PrepareMode,
		MRMM_Record = PrepareMode,
		OpenedInPreparationMode = PrepareMode,
		scheduleMode = PrepareMode,
		Starting = PrepareMode,
		Record = RecordingMode,
		MRMM_Recording = RecordingMode,
		Default = RecordingMode,
		inProgressMode = RecordingMode,
		MeetingRoomMode = RecordingMode,
		enumMeetingRoomMode_Recording = RecordingMode,
		Chairman = RecordingMode,
		Active = RecordingMode,
		enumMeetingRoomMode_StartMeetingConferenceCall = RecordingMode,
		Edit = EditMode,
		MRMM_Edit = EditMode,
		EditingMode = EditMode,
		OpenedInAlreadyStartedMode = EditMode,
		/// <summary>
		/// These four members come after the alias OpenedInAlreadyStartedMode, whose value is
		/// EditMode (3), so they take 4, 5, 6 and 7.
		/// </summary>
		enumMeetingRoomMode_Break,
		enumMeetingRoomMode_TakingNotes,
		NoteTaker,
		Participant
	}
}
