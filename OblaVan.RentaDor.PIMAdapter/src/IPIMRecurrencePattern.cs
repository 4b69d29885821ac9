/*
 * Describes how an appointment repeats: RecurrenceType, the day, weekday, month and interval
 * fields, the pattern's start and end dates, an occurrence count and a NoEndDate flag.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMRecurrencePattern
	{
		int DayOfMonth{get;set;}
		DaysOfWeek DayOfWeekMask{get;set;}
		int Duration{get;set;}
		DateTime EndTime{get;set;}
		int Interval{get;set;}
		int MonthOfYear{get;set;}
		bool NoEndDate{get;set;}
		int Occurences{get;set;}
		DateTime PatternEndDate{get;set;}
		DateTime PatternStartDate{get;set;}
		RecurrenceType RecurrenceType{get;set;}
		DateTime StartTime{get;set;}
	}
}
