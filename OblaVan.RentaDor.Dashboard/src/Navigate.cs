/*
 * Lists the targets that can be chosen in the dashboard tree view, numbered 0 to 14. Several names
 * are aliases that share a value with an earlier member, so they can't be told apart at run time.
 */
#region System Using Directives
#endregion

namespace OblaVan.RentaDor.Dashboard
{
	/// <summary>
	/// Enumeration for dialog boxes available in the tree view
	/// </summary>
	public enum Navigate
	{
		ScheduleMeeting		= 0,
		QuickMeeting		= 1,
		MyCapeTown		= 2,
		HelpAndDemos		= 3,
		PreparedMeetings	= 4,
		ConductedMeetings	= 5,
		AllMeetings			= 6,
		OpenActionItems		= 7,
		CompletedActionItems	= 8,
		MyMeetingsActionItems   = 9,
		AllActionItems      = 10,
        Report              = 11,
        AllMeetingFiles     = 12,
        LastWeeksFiles      = 13,
		/// <summary>
		/// Each alias equals its target, so a switch cannot have cases for both, and ToString on
		/// such a value can return either name.
		/// </summary>
		CreateNewMeeting = ScheduleMeeting,
		CapeTown = MyCapeTown,
		MyRentaDor = MyCapeTown,
		MyMeetings = MyMeetingsActionItems,
		ClosedActionItems = CompletedActionItems,
		LastWeekMeetingFiles = LastWeeksFiles,
		ViewPreparedMeetings = PreparedMeetings,
		ViewConductedMeetings = ConductedMeetings,
		ViewAllMeetings = AllMeetings,
		ViewMyOpenActionItems = OpenActionItems,
		ViewMyCompletedActionItems = CompletedActionItems,
		ViewAllMyActionItems = AllActionItems,
		ViewActionItemsByMeeting = MyMeetingsActionItems,
		ViewMyMeetingFiles = AllMeetingFiles,
		ViewMyRecentMeetingFiles = LastWeeksFiles,
		Activated = 14
	}
}
