/*
 * Plain in-memory implementation of IPIMAppointment, in which every property reads and writes one
 * private field with no checks, conversion or notification. Nothing is derived, so StartTime,
 * EndTime and Duration, or IsRecurring, RecurrenceState and RecurrencePattern, agree only if the
 * caller sets them together. Reference-typed properties return the stored object itself, so
 * changes made through Attachments or Recipients affect every holder of that collection.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMAppointment : IPIMAppointment
	{
		public PIMAppointment()
		{
		}

		#region IPIMAppointment Members

		/// <summary>
		/// The reference fields recurrencePattern, attachments, recipients and customFormData start
		/// as null, so code reading a new instance must assign them before dereferencing.
		/// </summary>
		IPIMRecurrencePattern recurrencePattern;
		bool allDayEvent;
		IPIMAttachments attachments;
		string body;
		int duration;
		/// <summary>
		/// endTime, lastModificationTime and startTime start at DateTime.MinValue.
		/// </summary>
		System.DateTime endTime;
		string pimItemID;
		string uniqueID;
		/// <summary>
		/// Enum fields start at value 0: importance is ImportanceHigh, meetingStatus is Meeting,
		/// recurrenceState is ApptException, responseStatus is ResponseAccepted and sensitivity is
		/// Normal until set.
		/// </summary>
		Importance importance;
		bool isRecurring;
		System.DateTime lastModificationTime;
		string location;
		MeetingStatus meetingStatus;
		string organizer;
		IPIMRecipients recipients;
		RecurrenceState recurrenceState;
		/// <summary>
		/// The value is stored as given; zero or negative values are not rejected.
		/// </summary>
		int reminderMinutesBeforeStart;
		string requiredAttendees;
		bool responseRequested;
		ResponseStatus responseStatus;
		Sensitivity sensitivity;
		System.DateTime startTime;
		string subject;
		bool unRead;
		IPIMCustomFormData customFormData;

		public IPIMRecurrencePattern RecurrencePattern
		{
			get{return recurrencePattern;}
			set{recurrencePattern = value;}
		}

		public bool AllDayEvent
		{
			get{return allDayEvent;}
			set{allDayEvent = value;}
		}

		public IPIMAttachments Attachments
		{
			get{return attachments;}
			set{attachments = value;}
		}

		public string Body
		{
			get{return body;}
			set{body = value;}
		}

		/// <summary>
		/// Duration is stored independently: setting StartTime to 09:00 and Duration to 60 leaves
		/// EndTime at DateTime.MinValue until EndTime is set as well.
		/// </summary>
		public int Duration
		{
			get{return duration;}
			set{duration = value;}
		}

		public System.DateTime EndTime
		{
			get{return endTime;}
			set{endTime = value;}
		}

		public string PIMItemID
		{
			get{return pimItemID;}
			set{pimItemID = value;}
		}

		public string UniqueId
		{
			get{return uniqueID;}
			set{uniqueID = value;}
		}

		public Importance Importance
		{
			get{return importance;}
			set{importance = value;}
		}

		public bool IsRecurring
		{
			get{return isRecurring;}
			set{isRecurring = value;}
		}

		public System.DateTime LastModificationTime
		{
			get{return lastModificationTime;}
			set{lastModificationTime = value;}
		}

		public string Location
		{
			get{return location;}
			set{location = value;}
		}

		public MeetingStatus MeetingStatus
		{
			get{return meetingStatus;}
			set{meetingStatus = value;}
		}

		public string Organizer
		{
			get{return organizer;}
			set{organizer = value;}
		}

		public IPIMRecipients Recipients
		{
			get{return recipients;}
			set{recipients = value;}
		}

		public RecurrenceState RecurrenceState
		{
			get{return recurrenceState;}
			set{recurrenceState = value;}
		}

		public int ReminderMinutesBeforeStart
		{
			get{return reminderMinutesBeforeStart;}
			set{reminderMinutesBeforeStart = value;}
		}

		public string RequiredAttendees
		{
			get{return requiredAttendees;}
			set{requiredAttendees = value;}
		}

		public bool ResponseRequested
		{
			get{return responseRequested;}
			set{responseRequested = value;}
		}

		public ResponseStatus ResponseStatus
		{
			get{return responseStatus;}
			set{responseStatus = value;}
		}

		public Sensitivity Sensitivity
		{
			get{return sensitivity;}
			set{sensitivity = value;}
		}

		public System.DateTime StartTime
		{
			get{return startTime;}
			set{startTime = value;}
		}

		public string Subject
		{
			get{return subject;}
			set{subject = value;}
		}

		public bool UnRead
		{
			get{return unRead;}
			set{unRead = value;}
		}

		public IPIMCustomFormData CustomFormData
		{
			get{return customFormData;}
			set{customFormData = value;}
		}
		#endregion
	}
}
