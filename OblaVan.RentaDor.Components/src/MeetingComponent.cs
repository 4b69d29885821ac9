using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// The parts of the program that keep files in the user's data folder; FileManager.GetFolder
	/// gives each its folder.
	/// </summary>
	public enum MeetingComponent
	{
		None,
		Meetings,
		MeetingFile,
		MeetingRoom,
		Notes,
		CustomTemplates
	}
}
