/*
 * Holds one meeting's state as a value type: its unique id string, scheduled start time, room mode
 * and numeric meeting id, each set by the constructor and exposed through a read-write property
 * without validation.
 */
#region NameSpaces
using System;
using OblaVan.RentaDor.Common;
#endregion

namespace OblaVan.RentaDor.DataManager
{
    public struct MeetingStateInfo
    {
        private string uniqueId;
        private DateTime scheduledStartDateTime;
        private enumMeetingRoomMode meetingMode;
        private ulong meetingId;

        public MeetingStateInfo(string uniqueId,
                                 DateTime scheduledStartDateTime,
                                  enumMeetingRoomMode meetingMode,
                                   ulong meetingId
                                   )
        {
            this.uniqueId = uniqueId;
            this.scheduledStartDateTime = scheduledStartDateTime;
            this.meetingMode = meetingMode;
            this.meetingId = meetingId;
        }
        /// <summary>
        /// Because this is a struct, setting a property on a copy, such as one read from a
        /// collection or returned by a method, leaves the original unchanged.
        /// </summary>
        public string UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        public DateTime ScheduledStartDateTime
        {
            get { return scheduledStartDateTime; }
            set { scheduledStartDateTime = value; }
        }

        public enumMeetingRoomMode MeetingMode
        {
            get { return meetingMode; }
            set { meetingMode = value; }
        }

        public ulong MeetingId
        {
            get { return meetingId; }
            set { meetingId = value; }

        }


    }
}
