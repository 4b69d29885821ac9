/*
 * Defines a file attachment record and a typed collection of them built on CollectionBase. Each
 * Attachment holds a name, a path, a size string and a database status. The collection adds,
 * removes and indexes them, counts those not marked Deleted, and compares two collections by
 * content regardless of order.
 */
using System;
using System.Collections;

namespace OblaVan.RentaDor.MeetingRoom
{
	/// <summary>
	/// Summary description for Attachment.
	/// </summary>
	//Attachment
	[Serializable]
	public class Attachment
	{
		private string fileName;
		private string filePath;
		private string fileSize;
		private enumDBStatus dbStatus = enumDBStatus.None;

		public Attachment()
		{
		}
		#region Accessors
		public string FileName
		{
			get{return fileName ;}
			set{fileName = value;}
		}

		public string FilePath
		{
			get{return filePath;}
			set{filePath = value;}
		}

		public string FileSize
		{
			get{return fileSize;}
			set{fileSize = value;}
		}
		public enumDBStatus DBStatus
		{
			get{return dbStatus;}
			set{ dbStatus = value;}
		}
		#endregion


		//utility functions
		public override bool Equals(object obj)
		{
			Attachment otherAttachment = obj as Attachment;
			if(otherAttachment == null)
			{
				return false;
			}
			// Two attachments match on name and path alone, so ones that differ only in FileSize
			// or DBStatus still compare equal.
			return  fileName == otherAttachment.FileName &&
					filePath == otherAttachment.FilePath ;
		}

		//   Returns a hash code.
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
	
	//Attachments
	[Serializable]
	public class Attachments : CollectionBase
	{
		public Attachments()
		{
		}
		/// <summary>
		/// Copies the references into a new list, so later adds or removals on either collection
		/// don't affect the other, but both share the same Attachment objects.
		/// </summary>
		public Attachments(Attachments attachments)
		{
			for(int i =0; i < attachments.Count;++i)
			{
				Attachment attachmentObj = attachments[i];
				Add(attachmentObj);
			}
		}

		#region Collection functions
		public void Add(Attachment attachment)
		{
			List.Add(attachment);
		}
		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		/// <summary>
		/// Get the couunt of the Attchment objects in the collection.
		/// </summary>
		public int Count{get{return List.Count;}}

		/// <summary>
		/// Indexer fot the Attachments collection
		/// </summary>
		public Attachment this[int index] {get{return (Attachment)List[index];}}



		/// <summary>
		/// Current number of Attachment Objects
		/// </summary>
		public int ValidCount
		{	
			get
			{
				int count = 0;
				foreach(Attachment attachment in this)
				{	
					// Entries marked Deleted stay in the list until removed, so ValidCount can be
					// lower than Count: three entries with one Deleted give 2.
					if(enumDBStatus.Deleted != attachment.DBStatus )
					{
						++count;
					}
				}
				return count;
			}
		}
		#endregion


		//utility functions
		public override bool Equals(object obj)
		{
			Attachments attachments = obj as Attachments;
			if(attachments ==  null)
			{
				return false;
			}
			// Equal counts are checked first, then each element of obj must match some element
			// here; a matched element is not used up, so order is ignored and repeated entries in
			// obj can pair with the same element here.
			if (Count != attachments.Count)
			{
				return false;
			}
			foreach(Attachment newAttach in attachments)
			{
				bool found = false;
				foreach(Attachment attach in this )
				{
					if(newAttach.Equals(attach))
					{
						found = true;
						break;
					}
				}
				if(found == false)
				{
					return false;
				}
			}
			return true;
		}
		//   Returns a hash code.
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
