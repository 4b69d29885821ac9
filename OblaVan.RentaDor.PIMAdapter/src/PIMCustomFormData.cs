/*
 * In-memory IPIMCustomFormData in which each property reads and writes one field, with no parsing
 * of LastUpdated and no validation of numbers or URLs. All string fields start as null rather than
 * empty.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMCustomFormData : IPIMCustomFormData
	{
		public PIMCustomFormData()
		{
		}

		#region IPIMCustomFormData Members
		string lastUpdated;
		string agendaItems;
		/// <summary>
		/// IsWebConferenceMeeting is declared here but not in IPIMCustomFormData. Code holding only
		/// the interface cannot read or set it, so it stays false unless set through the concrete
		/// type.
		/// </summary>
		bool isWebConferenceMeeting;
		string meetingRoomURL;
		string dialInNumber;
		string participantCode;
		string internationalNumber;
		string hashCode;
		string webLogin;
		string webPassword;
	
		public string LastUpdated
		{
			get{return lastUpdated;}
			set{lastUpdated = value;}
		}

		public string AgendaItems
		{
			get{return agendaItems;}
			set{agendaItems = value;}
		}

		public bool IsWebConferenceMeeting
		{
			get{return isWebConferenceMeeting;}
			set{isWebConferenceMeeting = value;}
		}

		public string MeetingRoomURL
		{
			get{return meetingRoomURL;}
			set{meetingRoomURL = value;}
		}

		public string DialInNumber
		{
			get{return dialInNumber;}
			set{dialInNumber = value;}
		}

		public string ParticipantCode
		{
			get{return participantCode;}
			set{participantCode = value;}
		}

		public string InternationalNumber
		{
			get{return internationalNumber;}
			set{internationalNumber = value;}
		}

		public string HashCode
		{
			get{return hashCode;}
			set{hashCode = value;}
		}

		public string WebLogin
		{
			get{return webLogin;}
			set{webLogin = value;}
		}

		public string WebPassword
		{
			get{return webPassword;}
			set{webPassword = value;}
		}
		#endregion
	}
}
