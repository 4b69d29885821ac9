/*
 * Describes one calendar entry as read-write properties, including nested recurrence, attachment,
 * recipient and custom-form objects, so that adapters and callers can exchange appointments
 * through this shape.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMAppointment
	{
		
		#region Properties
		
		IPIMRecurrencePattern RecurrencePattern{get;set;}
		bool AllDayEvent{get;set;}
		IPIMAttachments Attachments{get;set;}
		string Body{get;set;}
		int Duration{get;set;}
		DateTime EndTime{get;set;}
		/// <summary>
		/// Two identifiers are carried, PIMItemID and UniqueId, matching the two ID parameters of
		/// the adapter's GetMeetingItem overloads.
		/// </summary>
		string PIMItemID{get;set;}
		string UniqueId{get;set;}
		Importance Importance{get;set;}
		bool IsRecurring{get;set;}
		DateTime LastModificationTime{get;set;}
		string Location{get;set;}
		MeetingStatus MeetingStatus{get;set;}
		string Organizer{get;set;}
		IPIMRecipients Recipients{get;set;}
		RecurrenceState RecurrenceState{get;set;}
		int ReminderMinutesBeforeStart{get;set;}
		string RequiredAttendees{get;set;}
		bool ResponseRequested{get;set;}
		ResponseStatus ResponseStatus{get;set;}
		Sensitivity Sensitivity{get;set;}
		DateTime StartTime{get;set;}
		string Subject{get;set;}
		bool UnRead{get;set;}
		IPIMCustomFormData CustomFormData{get;set;}
		
		#endregion

	}
}
