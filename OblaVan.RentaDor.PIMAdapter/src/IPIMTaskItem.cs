/*
 * Describes a task such as the one SendActionItemMail takes: subject and body, owner name and
 * e-mail, completion flag, start, due and reminder dates, and attachments.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMTaskItem
	{
		IPIMAttachments Attachments{get;set;}
		string Body{get;set;}
		string Subject{get;set;}
		string OwnerName{get;set;}
		string OwnerEmail{get;set;}
		bool TaskCompleted{get;set;}
		Importance Importance{get;set;}
		Sensitivity Sensitivity{get;set;}
		DateTime StartDate{get;set;}
		DateTime DueDate{get;set;}	
		DateTime ReminderTime{get;set;}
	}
}
