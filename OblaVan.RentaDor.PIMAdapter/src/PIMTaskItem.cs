/*
 * In-memory IPIMTaskItem; every property reads and writes one field, and TaskCompleted is backed
 * by isTaskCompleted.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMTaskItem : IPIMTaskItem
	{
		public PIMTaskItem()
		{
		}

		#region IPIMTaskItem Members
		/// <summary>
		/// Starts as null, so Attachments returns null until a collection is assigned.
		/// </summary>
		IPIMAttachments attachments;
		string body;
		string subject;
		string ownerName;
		string ownerEmail;
		/// <summary>
		/// Starts as false, so a new task reads as not completed.
		/// </summary>
		bool isTaskCompleted;
		/// <summary>
		/// Enum fields start at 0: importance is ImportanceHigh and sensitivity is Normal until
		/// set.
		/// </summary>
		Importance importance;
		Sensitivity sensitivity;
		/// <summary>
		/// startDate, dueDate and reminderTime start at DateTime.MinValue and are not ordered
		/// against each other, so a due date earlier than the start date is stored as given.
		/// </summary>
		System.DateTime startDate;
		System.DateTime dueDate;
		System.DateTime reminderTime;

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

		public string OwnerName
		{
			get{return ownerName;}
			set{ownerName = value;}
		}

		public string OwnerEmail
		{
			get{return ownerEmail;}
			set{ownerEmail = value;}
		}

		public string Subject
		{
			get{return subject;}
			set{subject = value;}
		}

		public bool TaskCompleted
		{
			get{return isTaskCompleted;}
			set{isTaskCompleted = value;}
		}

		public Importance Importance
		{
			get{return importance;}
			set{importance = value;}
		}

		public Sensitivity Sensitivity
		{
			get{return sensitivity;}
			set{sensitivity = value;}
		}

		public System.DateTime StartDate
		{
			get{return startDate;}
			set{startDate = value;}
		}

		public System.DateTime DueDate
		{
			get{return dueDate;}
			set{dueDate = value;}
		}

		public System.DateTime ReminderTime
		{
			get{return reminderTime;}
			set{reminderTime = value;}
		}
		#endregion
	}
}
