using System;

namespace OblaVan.RentaDor.Common
{
	public enum AIDialogInvokeLocation
	{
		Dashboard,
		Console,
		ConsolePast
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
		MyActionItems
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
		ExportMeeting
	}

	public enum MeetingFilesCategory
	{
		All,
		LastWeek
	}

	public enum MeetingMode
	{
		None,
		Prepared,
		Conducted,
		QuickMeeting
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
		Custom = 10
	}

	public enum MeetingType
	{
		UpcomingMeeting,
		PreviousMeeting,
		AllMeeting
	}

	public enum Operations
	{
		ProjectAdd,
		ProjectEdit,
		ProjectDelete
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
		AIView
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
		OutlookAdded
	}

	public enum enumImportException
	{
		FutureVersion
	}

	public enum enumMeetingRoomMode
	{
		NoMeetingMode,
		PrepareMode,
		RecordingMode,
		EditMode
	}
}
