/*
 * Holds the item ID, subject, start time and GetMeetingError category that describe one
 * meeting-retrieval error.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMMeetingError
	{
		/// <summary>
		/// Unlike the other item classes, the strings here start as string.Empty and startTime as
		/// DateTime.MinValue, while errorType starts at UnknownError, value 0.
		/// </summary>
		private string pimItemId = string.Empty;
		private string subject = string.Empty;
		private DateTime startTime = DateTime.MinValue;
		private GetMeetingError errorType;

		public string PIMItemId
		{
			get{ return this.pimItemId;}
			set{this.pimItemId = value;}
		}
		
		public string Subject
		{
			get{return this.subject;}
			set{this.subject = value;}
		}

		public DateTime StartTime
		{
			get{return this.startTime;}
			set{this.startTime = value;}
		}

		public GetMeetingError ErrorType
		{
			get{return this.errorType;}
			set{this.errorType = value;}
		}
		
		public PIMMeetingError()
		{
		}
	}
}
