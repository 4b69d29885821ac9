/*
 * In-memory IPIMRecurrencePattern: every property stores its value unchanged, and no field is
 * checked against RecurrenceType or against any other field.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMRecurrencePattern : IPIMRecurrencePattern
	{
		public PIMRecurrencePattern()
		{
		}

		#region IPIMRecurrencePattern Members
		int dayOfMonth;
		/// <summary>
		/// DaysOfWeek values run from 0 for Sunday to 6 for Saturday, so a stored value of 3 reads
		/// as Wednesday, and an unset field reads as Sunday.
		/// </summary>
		DaysOfWeek dayOfWeekMask;
		int duration;
		System.DateTime endTime;
		int interval;
		int monthOfYear;
		/// <summary>
		/// noEndDate, occurences and patternEndDate are independent; for example, setting NoEndDate
		/// to true leaves any Occurences count and PatternEndDate in place.
		/// </summary>
		bool noEndDate;
		int occurences;
		System.DateTime patternEndDate;
		System.DateTime patternStartDate;
		/// <summary>
		/// Starts as ReccursDaily, value 0, and interval and the other int fields start at 0, until
		/// assigned.
		/// </summary>
		RecurrenceType recurrenceType;
		System.DateTime startTime;


		public int DayOfMonth
		{
			get{return dayOfMonth;}
			set{dayOfMonth = value;}
		}

		public DaysOfWeek DayOfWeekMask
		{
			get{return dayOfWeekMask;}
			set{dayOfWeekMask = value;}
		}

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

		public int Interval
		{
			get{return interval;}
			set{interval = value;}
		}

		public int MonthOfYear
		{
			get{return monthOfYear;}
			set{monthOfYear = value;}
		}

		public bool NoEndDate
		{
			get{return noEndDate;}
			set{noEndDate = value;}
		}

		public int Occurences
		{
			get{return occurences;}
			set{occurences = value;}
		}

		public System.DateTime PatternEndDate
		{
			get{return patternEndDate;}
			set{patternEndDate = value;}
		}

		public System.DateTime PatternStartDate
		{
			get{return patternStartDate;}
			set{patternStartDate = value;}
		}

		public RecurrenceType RecurrenceType
		{
			get{return recurrenceType;}
			set{recurrenceType = value;}
		}

		public System.DateTime StartTime
		{
			get{return startTime;}
			set{startTime = value;}
		}

		#endregion
	}
}
