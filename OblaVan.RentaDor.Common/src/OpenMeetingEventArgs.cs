using System;

namespace OblaVan.RentaDor.Common
{
	/// <summary>
	/// A request to open a meeting in the meeting console: the meeting and the mode its room
	/// opens in. The dashboard and the meeting rooms raise it; the main window opens the room.
	/// </summary>
	public class OpenMeetingEventArgs : EventArgs
	{
		private MeetingEntities meetingEntities;
		private enumMeetingRoomMode meetingRoomMode;

		public OpenMeetingEventArgs(MeetingEntities meetingEntities, enumMeetingRoomMode meetingRoomMode)
		{
			this.meetingEntities = meetingEntities;
			this.meetingRoomMode = meetingRoomMode;
		}

		public MeetingEntities MeetingEntities
		{
			get { return meetingEntities; }
		}

		public enumMeetingRoomMode MeetingRoomMode
		{
			get { return meetingRoomMode; }
		}
	}
}
