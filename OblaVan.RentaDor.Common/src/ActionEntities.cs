/*
 * Models an action item with title, owner, dates, notes, status, reminder settings, file
 * attachments and links to a meeting and project, and only some of its fields survive
 * serialization. It offers two orderings: IComparable sorts by reminder time, while
 * SortActionItems uses the shared OwnerComparer to sort by owner and then due date. Equals judges
 * sameness from a subset of fields plus attachment identity and project ID. The copy constructor
 * and Copy both move every field across, sharing the attachment list and related objects with the
 * source.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;


namespace OblaVan.RentaDor.Common
{
	/// <summary>
	/// Summary description for ActionEntities.
	/// </summary>
	[Serializable]	
	public class ActionEntities : System.IComparable
	{
		#region Member Variables 

		/// <summary>
		/// NonSerialized fields (IDs, owner ID, type, parent meeting, DB status, project) are
		/// skipped by the formatter. After deserialization they hold default values, null for
		/// references, because constructors and field initializers do not run then.
		/// </summary>
		[NonSerialized]
		private	ulong			actionId;
		[NonSerialized]
		private long			meetingID;
		private	string			title;
		[NonSerialized]
		private	string			ownerId;
		private	DateTime		assignedDateTime;
		private DateTime		startDateTime;
		private DateTime		lastUpdatedTime = DateTime.MinValue;
		private	DateTime		dueDateTime;
		private	DateTime		completedDateTime;
		private string 			notes;
		private ActionItemStatus status;
		private int				totalAttachments;
		private bool			isReminderActive;
		private DateTime		reminderDateTime;

		//version2 
		[OptionalField(VersionAdded=2)]
		private	ulong			completedMeetingID;
		/// <summary>
		/// Only completedMeetingID carries OptionalField, so an older stream without it still loads
		/// with that field at 0. Owner, ownerEmail and attachments are ordinary serialized fields.
		/// </summary>
		private string			owner;
		private string			ownerEmail;
		[NonSerialized]
		private ActionItemType	type;
		//sorting for owner per the request
		private	ArrayList		attachments;
		/// <summary>
		/// Static, so one comparer instance serves every sort and is never serialized.
		/// </summary>
		static	IComparer		ownerComparer = new OwnerComparer();
		[NonSerialized]
		private MeetingEntities parentMeeting = new MeetingEntities();
		[NonSerialized]
		private	enumDBStatus	dbStatus;		
		[NonSerialized]
		private ProjectEntities project; 

		#endregion

		#region Constructors

		/// <summary>
		/// Strings start empty and attachments starts as an empty list, so AddAttachment and Equals
		/// can use them at once. ownerId stays null and the dates stay DateTime.MinValue.
		/// </summary>
		public ActionEntities()
		{
			attachments		= new ArrayList();
			title			= string.Empty;
			owner			= string.Empty;
			ownerEmail		= string.Empty;
			notes			= string.Empty;
		}

		/// <summary>
		/// Reads the source through its properties. The ArrayList is assigned by reference, so both
		/// objects share one list, and a file added to either appears in both.
		/// </summary>
		public ActionEntities(ActionEntities actionEntities)
		{
			actionId		= actionEntities.ActionId;
			completedMeetingID = actionEntities.CompletedMeetingID;
			meetingID		= actionEntities.MeetingId;
			title			= actionEntities.Title;
			ownerId			= actionEntities.OwnerId;
			assignedDateTime= actionEntities.AssignedDateTime;
			startDateTime	= actionEntities.StartDateTime;
			dueDateTime		= actionEntities.DueDateTime;
			completedDateTime=actionEntities.CompletedDateTime;
			notes			= actionEntities.Notes;
			status			= actionEntities.Status;
			totalAttachments= actionEntities.TotalAttachments;
			lastUpdatedTime	= actionEntities.LastUpdatedTime;
			isReminderActive= actionEntities.IsReminderActive;
			reminderDateTime= actionEntities.ReminderDateTime;
			owner = actionEntities.Owner;
			ownerEmail = actionEntities.OwnerEmail;
			type = actionEntities.Type;
			attachments = actionEntities.Attachments;
			parentMeeting = actionEntities.ParentMeeting;
			dbStatus = actionEntities.DBStatus;
			project = actionEntities.Project;
		}
	
		#endregion
		#region IComparable Members
		/// <summary>
		/// This is an explicit implementation, so it is reached only through IComparable, for
		/// example by ArrayList.Sort with no comparer. It orders by ReminderDateTime ascending: an
		/// earlier reminder returns -1 against a later one, and equal times return 0 whatever the
		/// other fields hold.
		/// </summary>
		int System.IComparable.CompareTo(object obj)
		{
			ActionEntities aeObj=obj as ActionEntities;
			if(this.ReminderDateTime > aeObj.ReminderDateTime)
			{
				return 1;
			}
			else if(this.ReminderDateTime <aeObj.ReminderDateTime)
			{
				return -1;
			}
			return 0;
		}

		#endregion
		#region Property Methods

		public ulong ActionId
		{
			get { return actionId; }
			set { actionId = value; }
		}
		public long MeetingId
		{
			get { return  meetingID; }
			set { meetingID = value; }
		}

		public string Title
		{
			get { return  title; }
			set { title = value; }
		}

		public string OwnerId
		{
			get { return  ownerId; }
			set { ownerId = value; }
		}

		public DateTime AssignedDateTime
		{
			get { return  assignedDateTime; }
			set { assignedDateTime = value; }
		}

		public DateTime StartDateTime
		{
			get { return  startDateTime; }
			set { startDateTime = value; }
		}

		public DateTime DueDateTime
		{
			get { return  dueDateTime; }
			set { dueDateTime = value; }
		}

		public DateTime CompletedDateTime
		{
			get { return  completedDateTime; }
			set { completedDateTime = value; }
		}

		public string Notes
		{
			get { return  notes; }
			set { notes = value; }
		}

		public ActionItemStatus Status
		{
			get { return  status; }
			set { status = value; }
		}

		public int TotalAttachments
		{
			get { return  totalAttachments; }
			set { totalAttachments = value; }
		}

		public DateTime LastUpdatedTime
		{
			get { return  lastUpdatedTime; }
			set { lastUpdatedTime = value; }
		}

		public DateTime ReminderDateTime
		{
			get { return  reminderDateTime; }
			set { reminderDateTime = value; }
		}

		public ulong CompletedMeetingID
		{
			get{return this.completedMeetingID;}
			set{this.completedMeetingID = value;}
		}

		public bool IsReminderActive
		{
			get{return this.isReminderActive;}
			set{this.isReminderActive = value;}
		}

		public ActionItemType Type
		{
			get { return  this.type; }
			set { this.type = value; }
		}
		public string OwnerEmail
		{
			get{return this.ownerEmail;}
			set{this.ownerEmail = value;}
		}

		public string Owner
		{
			get{return this.owner;}
			set{this.owner = value;}
		}

		public ArrayList Attachments
		{
			get{return this.attachments;}
			set{this.attachments = value;}
		}

		public MeetingEntities ParentMeeting
		{
			get{return this.parentMeeting;}
			set{this.parentMeeting = value;}
		}

		public enumDBStatus DBStatus
		{
			get{return this.dbStatus;}
			set{this.dbStatus = value;}
		}

		public ProjectEntities Project
		{
			get{return this.project;}
			set{this.project = value;}
		}

		#endregion
		
		#region "Utility Methods"



		/// <summary>
		/// A null list is left untouched. Otherwise the list is sorted in place by the shared
		/// comparer, and ArrayList.Sort does not keep the original order of entries that compare
		/// equal.
		/// </summary>
		public static void SortActionItems(ArrayList actionItems)
		{
			if(actionItems != null)
			{
				actionItems.Sort(ownerComparer);
			}
		}
		

		/// <summary>
		/// Sets only name, path and display size on the new file. FileSizeNumber and FileIndex stay
		/// 0, and totalAttachments is not changed.
		/// </summary>
		public void AddAttachment(string fileName, string filePath, string fileSize)
		{
			MeetingFiles meetingFiles=new MeetingFiles();
			meetingFiles.FileName=fileName;
			meetingFiles.FilePath=filePath;
			meetingFiles.FileSize=fileSize;
			this.attachments.Add(meetingFiles);
		}

		/// <summary>
		/// Compares title, owner, owner email, due date, notes, status and reminder settings, plus
		/// attachments and project. IDs, owner ID, the assigned, start, completed and update times,
		/// type, count and DB status are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			ActionEntities actionToCompare = obj as ActionEntities;
			if (actionToCompare == null)
			{
				return false;
			}
			
			// check for attachment

			bool attachmentEquals = false;

			// MeetingFiles does not override Equals, so a match means the same instance, and two
			// separate files with equal names do not match. Order is ignored and matches are not
			// paired off, so an other list [A, A] matches this list [A, B].
			if (this.attachments.Count == actionToCompare.Attachments.Count)
			{
				attachmentEquals = true;

				foreach (MeetingFiles fileIn in actionToCompare.Attachments)
				{
					bool found = false;
					foreach (MeetingFiles fileToCompare in this.attachments)
					{
						if (fileIn.Equals(fileToCompare))
						{
							found = true;
							break;
						}
					}

					if (!found)
					{
						attachmentEquals = false;
						break;
					}
				}
			}

			//VERSION3:check for project equality
			if(actionToCompare.project==null && this.project!=null || actionToCompare.project!=null && this.project==null)
				return false;

			// The one-null case has already returned false. When both are set only ProjectID
			// decides, and when both are null this check passes.
			if(actionToCompare.project!=null && this.project!=null)
			{
				if(actionToCompare.project.ProjectID != this.project.ProjectID)
					return false; 

			}

		   // DateTime equality compares ticks only, so the same instant with a different Kind
		   // still counts as equal.
		   if (attachmentEquals &&
				this.title == actionToCompare.Title &&
				this.owner == actionToCompare.Owner &&
				this.ownerEmail == actionToCompare.OwnerEmail &&				
				this.dueDateTime.Equals(actionToCompare.DueDateTime) &&
				this.notes == actionToCompare.Notes &&
				this.status == actionToCompare.Status &&
				this.reminderDateTime==actionToCompare.ReminderDateTime &&
				this.isReminderActive==actionToCompare.IsReminderActive)
			    
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()		
		{
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Overwrites every field of this existing instance in the same way as the copy
		/// constructor, so afterwards this instance shares the attachment list with the source.
		/// </summary>
		public void Copy(ActionEntities actionEntities)
		{
			actionId		= actionEntities.ActionId;
			completedMeetingID = actionEntities.CompletedMeetingID;
			meetingID		= actionEntities.MeetingId;
			title			= actionEntities.Title;
			ownerId			= actionEntities.OwnerId;
			assignedDateTime= actionEntities.AssignedDateTime;
			startDateTime	= actionEntities.StartDateTime;
			dueDateTime		= actionEntities.DueDateTime;
			completedDateTime=actionEntities.CompletedDateTime;
			notes			= actionEntities.Notes;
			status			= actionEntities.Status;
			totalAttachments= actionEntities.TotalAttachments;
			lastUpdatedTime	= actionEntities.LastUpdatedTime;
			isReminderActive= actionEntities.IsReminderActive;
			reminderDateTime= actionEntities.ReminderDateTime;
			owner = actionEntities.Owner;
			ownerEmail = actionEntities.OwnerEmail;
			type = actionEntities.Type;
			attachments = actionEntities.Attachments;
			parentMeeting = actionEntities.ParentMeeting;
			dbStatus = actionEntities.DBStatus;
			project = actionEntities.Project;
		}

		#endregion //"Utility Methods"
	}
	#region "IComparer for sorting"
	/// <summary>
	/// Compares Owner with the current culture's string comparison and breaks ties with the earlier
	/// DueDateTime. For example, "Ann" sorts before "Bob", and two items both owned by Ann fall
	/// back to their due dates. A pair in which either argument is not an ActionEntities counts as
	/// equal.
	/// </summary>
	public class OwnerComparer: IComparer 
	{
		public int Compare(object x, object y) 
		{
			if(x is ActionEntities && y is ActionEntities)
			{
				int retVal = (x as ActionEntities).Owner.CompareTo((y as ActionEntities).Owner);

				if(retVal == 0)
				{
					retVal= (x as ActionEntities).DueDateTime.CompareTo((y as ActionEntities).DueDateTime);
				}

				return retVal;
			}
			return 0;
		}
	}
	#endregion
}
