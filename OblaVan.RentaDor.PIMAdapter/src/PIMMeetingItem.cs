/*
 * In-memory IPIMMeetingItem: each property reads and writes one field, and nothing is derived or
 * validated between the fields.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMMeetingItem : IPIMMeetingItem
	{
		public PIMMeetingItem()
		{
		}

		#region IPIMMeetingItem Members
		/// <summary>
		/// Enum fields start at value 0, so flagStatus reads FlagComplete, importance reads
		/// ImportanceHigh and sensitivity reads Normal until set.
		/// </summary>
		FlagStatus flagStatus;
		Importance importance;
		Sensitivity sensitivity;
		string uniqueID;
		/// <summary>
		/// expiryTime, lastModificationTime and reminderTime start at DateTime.MinValue.
		/// </summary>
		System.DateTime expiryTime;
		System.DateTime lastModificationTime;
		/// <summary>
		/// Starts as null; the Receipients property hands back this same reference, so edits made
		/// through it change the stored collection.
		/// </summary>
		IPIMRecipients receipients;
		/// <summary>
		/// reminderSet and reminderTime are not linked: setting ReminderTime does not turn
		/// ReminderSet on, and clearing ReminderSet keeps the stored time.
		/// </summary>
		bool reminderSet;
		System.DateTime reminderTime;
		string senderEmailAddress;
		string senderName;
		bool sent;
		bool unRead;

		public FlagStatus FlagStatus
		{
			get{return flagStatus;}
			set{flagStatus = value;}
		}

		public Importance Importance
		{
			get{return importance;}
			set{importance = value;}
		}

		public string UniqueId
		{
			get{return uniqueID;}
			set{uniqueID = value;}
		}

		public System.DateTime ExpiryTime
		{
			get{return expiryTime;}
			set{expiryTime = value;}
		}

		public System.DateTime LastModificationTime
		{
			get{return lastModificationTime;}
			set{lastModificationTime = value;}
		}

		public IPIMRecipients Receipients
		{
			get{return receipients;}
			set{receipients = value;}
		}

		public bool ReminderSet
		{
			get{return reminderSet;}
			set{reminderSet = value;}
		}

		public System.DateTime ReminderTime
		{
			get{return reminderTime;}
			set{reminderTime = value;}
		}

		public string SenderEmailAddress
		{
			get{return senderEmailAddress;}
			set{senderEmailAddress = value;}
		}

		public string SenderName
		{
			get{return senderName;}
			set{senderName = value;}
		}

		public Sensitivity Sensitivity
		{
			get{return sensitivity;}
			set{sensitivity = value;}
		}

		public bool Sent
		{
			get{return sent;}
			set{sent = value;}
		}

		public bool UnRead
		{
			get{return unRead;}
			set{unRead = value;}
		}

		#endregion
	}
}
