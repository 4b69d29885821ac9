/*
 * Carries one meeting's identifiers, title and start time as plain get/set properties, plus a
 * getter-only list of action item data.
 */
namespace OblaVan.RentaDor.Common
{
    using System;
    using System.Collections;

    public class RecurrenceEntities
    {
        #region Private members

        private ulong meetingId = 0;
        /// <summary>
        /// Unlike the string fields in ProjectEntities and MeetingLayout, meetingTitle, uniqueId
        /// and globalUniqueId have no initializer, so each is null until its setter is called.
        /// </summary>
        private string meetingTitle;
        private bool isMSMeeting;
        private string uniqueId;
        private string globalUniqueId;
        private ArrayList actionData = new ArrayList(); //holds _actionItemInfo entities

	/// <summary>
	/// Until it is set, this holds default(DateTime), which is DateTime.MinValue.
	/// </summary>
	private DateTime meetingStartTime;

        #endregion

        #region Constructor
        public RecurrenceEntities()
        {
        }

        #endregion

        #region Access methods

        public ulong MeetingId
        {
            set
            {
                this.meetingId = value;
            }
            get
            {
                return meetingId;
            }
        }

        public string MeetingTitle
        {
            set
            {
                this.meetingTitle = value;
            }
            get
            {
                return meetingTitle;
            }
        }

	public DateTime MeetingStartTime
	{
		set
		{
			this.meetingStartTime = value;
		}
		get
		{
			return meetingStartTime;
		}
	}

        /// <summary>
        /// Getter only: the list is fixed for each instance and starts empty, and callers fill it
        /// through the returned reference.
        /// </summary>
        public ArrayList ActionData
        {
            get
            {
                return this.actionData;
            }
        }

        public bool IsMSMeeting
        {
            set
            {
                isMSMeeting = value;
            }
            get
            {
                return isMSMeeting;
            }
        }

        public string UniqueId
        {
            set
            {
                this.uniqueId = value;
            }
            get
            {
                return uniqueId;
            }
        }
        /// <summary>
        /// Independent of UniqueId; nothing in this class links or checks the two strings against
        /// each other.
        /// </summary>
        public string GlobalUniqueId
        {
            set
            {
                this.globalUniqueId = value;
            }
            get
            {
                return globalUniqueId;
            }
        }
        #endregion
    }
}
