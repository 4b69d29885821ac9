/*
 * Holds meeting participants and a typed list of them, each marked with a database status. The
 * list can report how many entries are not marked deleted.
 */
using System;
using System.Collections;
using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.PIMAdapter.Services;

namespace OblaVan.RentaDor.MeetingRoom
{
	public class Participant
	{
		private System.String name;
		private System.Boolean isOrganizer;
		private System.String email;
		private UInt64 userID;
		/// <summary>
		/// Starts as None, so a new participant counts toward ValidCount until its status is set to
		/// Deleted.
		/// </summary>
		private enumDBStatus dbStatus = enumDBStatus.None;


		public Participant()
		{
		}

		public System.String Name
		{
			get{	return name;	}
			set{	name = value;	}
		}

		public System.Boolean IsOrganizer
		{
			get{	return isOrganizer;	}
			set{	isOrganizer = value;	}
		}

		public System.String Email
		{
			get{	return email;	}
			set{	email = value;	}
		}

		public enumDBStatus DBStatus
		{
			get{	return dbStatus;	}
			set{	dbStatus = value;	}
		}

		public UInt64 UserID
		{
			get{	return userID;	}
			set{	userID = value;	}
		}


	}

	/// <summary>
	///  Colleciton of Participant
	/// </summary>
	public class Participants : System.Collections.CollectionBase
	{
		public Participants()
		{
		}
		/// <summary>
		/// Adds the same Participant objects, not copies, so a status change on one is seen through
		/// both collections.
		/// </summary>
		public Participants( Participants participants )
		{
			for( int i = 0; i < participants.Count; i++ )
			{
				Participant participant = participants[i];
				Add( participant );
			}
		}
		public void Add( Participant participant )
		{
			List.Add( participant );
		}
		public void Remove( int index )
		{
			List.RemoveAt( index );
		}
		public int Count
		{
			get{	return List.Count;	}
		}
		public Participant this[ int index ]
		{
			get{	return (Participant)List[index];	}
		}
		/// <summary>
		/// Counts every entry whose status is anything but Deleted. For example, three participants
		/// with one Deleted gives 2, while Count still gives 3.
		/// </summary>
		public int ValidCount
		{
			get{
				int count = 0;
				foreach( Participant attendee in this )
				{
					if ( enumDBStatus.Deleted != attendee.DBStatus )
						count++;
				}
				return count;
			}
				
		}
	}
}
