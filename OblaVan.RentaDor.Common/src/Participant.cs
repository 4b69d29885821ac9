namespace OblaVan.RentaDor.Common {
	using System;
    using System.Runtime.Serialization;

	/// <summary>
	/// Only name, email and isAbsent travel through binary serialization; the other fields come
	/// back as their defaults after a round trip.
	/// </summary>
	[Serializable()]
	public class Participant {

		#region Private members

        /*** The following member variables will be serialized afterwards **/
        
		private string name;
		private string email;
        /// <summary>
        /// Marked optional so data written before this field existed still deserializes;
        /// SetDefaultValues then leaves it false.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool isAbsent;
        
        /*** The following member variables will be skipped during serialize **/
        
        [NonSerialized]
        private ulong userID;
		[NonSerialized]
		private bool isOrganizer;
		[NonSerialized]
		private enumDBStatus dbStatus;

		#endregion

		#region Constructors
		
		public Participant(){
		}
        /// <summary>
        /// Copies every field, including the non-serialized ones, so the copy keeps database state
        /// and organizer flag. Throws if participant is null.
        /// </summary>
        public Participant(Participant participant)
        {
            this.name = participant.Name;
            this.email = participant.Email;
            this.userID = participant.UserID;
            this.isOrganizer = participant.IsOrganizer;
            this.dbStatus = participant.DBStatus;
            this.isAbsent = participant.isAbsent;

        }

		#endregion

		#region Access methods

		public string Name{
			set{
				this.name = value;
			}
			get{
				return name;
			}
		}

		public bool IsOrganizer{
			set{
				this.isOrganizer = value;
			}
			get{
				return isOrganizer;
			}
		}
		
		public string Email{
			set{
				this.email = value;
			}
			get{
				return email;
			}
		}


		public enumDBStatus DBStatus{
			set{
				this.dbStatus = value;
			}
			get{
				return dbStatus;
			}
		}

		public ulong UserID{
			set{
				this.userID = value;
			}
			get{
				return userID;
			}
		}

        public bool IsAbsent
        {
            set
            {
                this.isAbsent = value;
            }
            get
            {
                return isAbsent;
            }
        }
		#endregion

        /// <summary>
        /// This function gets called when the deserialization process is about to start.
        /// So, whatever member variables of this class is missing from the serialized data
        /// will be set with the init values in this method.
        /// 
        /// Say for example, the object is serialized when the Participant class is of
        /// version 9.4, and we just added another member var (say created_date) when
        /// releasing version 9.5. Assuming that upgrade is required and the new
        /// version of the solution tries to read data previoulsy serialized (from version 9.4),
        /// it would fail because the member var created_date does not exist in the serialized data.
        /// To fix that we mark the member var as "OptionalField" (See member defn.) _and_
        /// set the member var created_date to DateTime.Now here. 
        /// 
        /// note that the order in which this class's methods are called is as following, when
        /// we are Deserializing (after the constructor()):
        /// 
        /// OnDeserializing
        /// OnDeserialized
        /// 
        /// OnDeserializing → called when the deserialization process begins, but before the first 
        /// field has been deserialized.
        /// OnDeserialized → called after the deserialization.
        /// </summary>
        [OnDeserializing]
        private void SetDefaultValues(StreamingContext sc)
        {
            // Runs before any field is read, so data that does carry isAbsent overwrites this
            // default.
            this.isAbsent = false;
        }

	}
}
