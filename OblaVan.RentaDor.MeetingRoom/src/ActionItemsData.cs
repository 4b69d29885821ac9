/*
 * Holds one action item: subject, owner name and email, due date, notes and a list of file
 * attachments, plus an id, a database status, a session flag and a last-update time. The
 * constructor creates an empty attachment list. AddAttachment, the indexer and RemoveAttachment
 * all work on that list directly. Equality compares only the item's content.
 */
using System;
namespace OblaVan.RentaDor.MeetingRoom
{
	/// <summary>
	/// Summary description for ActionItemsData.
	/// </summary>
	[Serializable]
	public class ActionItemsData
	{
		private string subject;
		private string ownerName;
		private string ownerEmail;
		private DateTime dueDate;
		private Attachments attachments;
		private string notes;
		private ulong actionId = 0;
		private enumDBStatus dbStatus = enumDBStatus.None;
		private bool addedInSession = false;
		private DateTime lastUpdatedTime = DateTime.MinValue;


		public ActionItemsData()
		{
			// Created here so the attachment helpers start with a list instead of null, though the
			// Attachments setter can still replace it.
			attachments = new Attachments();
		}
		public ulong ActionId
		{
			get{return actionId;}
			set{ actionId = value;}
		}
		public DateTime LastUpdatedTime
		{
			get{return lastUpdatedTime;}
			set{ lastUpdatedTime = value;}
		}
		public bool AddedInSession
		{
			get{return addedInSession;}
			set{ addedInSession = value;}
		}

		#region Accessors
		public string Subject
		{
			get{return subject;}
			set{ subject = value;}
		}
		public string OwnerName
		{
			get{return ownerName;}
			set{ ownerName = value;}
		}
		public string OwnerEmail
		{
			get{return ownerEmail;}
			set{ ownerEmail = value;}
		}
		public DateTime DueDate
		{
			get{return dueDate;}
			set{ dueDate = value;}
		}
		public string Notes
		{
			get{return notes;}
			set{ notes = value;}
		}
		public Attachments Attachments
		{
			get{return attachments;}
			set{attachments = value;}
		}
		public enumDBStatus DBStatus
		{
			get{return dbStatus;}
			set{ dbStatus = value;}
		}
		#endregion
		/// <summary>
		/// Wraps the three strings in a new Attachment, whose DBStatus starts at None, and appends
		/// it to the end of the list.
		/// </summary>
		public void AddAttachment(string fileName,string filePath ,string fileSize)
		{
			Attachment attachmentObj = new Attachment();
			attachmentObj.FileName = fileName;
			attachmentObj.FilePath = filePath;
			attachmentObj.FileSize = fileSize;
			attachments.Add(attachmentObj);
		}
		/// <summary>
		/// Indexer for the Attachments Collection
		/// </summary>
		public object this[int index] {get{return attachments[index];}}

		/// <summary>
		/// Removes the entry outright instead of marking it Deleted, and returns false instead of
		/// throwing when the index is out of range: with two attachments, index 2 or -1 gives false
		/// and leaves the list unchanged.
		/// </summary>
		public bool RemoveAttachment(int index)
		{
			bool retValue = false;
			if (index >= 0 && index < attachments.Count)
			{
				attachments.RemoveAt(index);
				retValue = true;
			}
			return retValue;
		}

		//utility functions
		public override bool Equals(object obj)
		{
			ActionItemsData otherActionItem = obj as ActionItemsData;
			if(otherActionItem == null)
			{
				return false;
			}
			// ActionId, DBStatus, AddedInSession and LastUpdatedTime are left out, and attachments
			// are compared with Attachments.Equals, which ignores their order.
			return subject == otherActionItem.Subject && 
				ownerName == otherActionItem.OwnerName &&
				ownerEmail == otherActionItem.OwnerEmail &&
				dueDate == otherActionItem.DueDate &&
				attachments.Equals(otherActionItem.Attachments) &&
				notes == otherActionItem.Notes;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}


	}
}
