/*
 * Groups extra meeting details, agenda, dial-in and web-login fields, all held as strings, that an
 * appointment carries through its CustomFormData property.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMCustomFormData
	{
		string LastUpdated{get;set;}
		string AgendaItems{get;set;}
		string MeetingRoomURL{get;set;}
		string DialInNumber{get;set;}
		string ParticipantCode{get;set;}
		string InternationalNumber{get;set;}
		string HashCode{get;set;}
		string WebLogin{get;set;}
		string WebPassword{get;set;}
	}
}
