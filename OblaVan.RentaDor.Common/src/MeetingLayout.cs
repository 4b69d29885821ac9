/*
 * Holds one meeting's data (entities, minutes in two formats, lists, durations and user details)
 * behind plain get/set properties. The only behaviour is a private scratch directory. The
 * constructor creates a uniquely named folder under the temp path and stores it in
 * EmbeddingImageFolder. That property's setter deletes the previously stored folder, with all its
 * contents, before taking a new value. The finalizer assigns an empty string, which removes the
 * folder when the object is collected.
 */
namespace OblaVan.RentaDor.Common
{
    using System.Collections;
    using System.IO;

    public class MeetingLayout
    {
        #region Private members

        private MeetingEntities meetingEntities = new MeetingEntities();
        private string meetingMinutesAsRtf = string.Empty;
        private string meetingMinutesAsHtml = string.Empty;
        private ArrayList summaryPoints = new ArrayList();      // of type _summaryPointInfo
        private ArrayList agendaItems = new ArrayList();        // of type _agendaItemInfo   
        private string meetingOrganizer = string.Empty;
        private int scheduledDuration = 0;
        private int meetingDuration = 0;        // actual duration
        private bool sendEmailUpdate = false;
        private string currentUserName = string.Empty;
        private string currentUserEmail = string.Empty;
        private ArrayList pastMeetingList = new ArrayList();
        private string embeddingImageFolder = string.Empty;

        #endregion

        #region Constructor
        
		public MeetingLayout()
		{
            // Assigned through the property rather than the field. The field is still empty at
            // this point, so the setter has nothing to delete.
            EmbeddingImageFolder = GetTempFolder();
		}

		/// <summary>
		/// Runs on the finalizer thread at an unpredictable time after the object becomes
		/// unreachable. Going through the setter deletes the temp folder and ignores any error.
		/// </summary>
		~MeetingLayout()
		{
            EmbeddingImageFolder = string.Empty;
		}

        #endregion
        #region Private Methods
        private string GetTempFolder()
        {
            // GetTempFileName creates an empty file with a unique name. Deleting that file and
            // creating a directory at the same path turns the unique name into a folder.
            string fileP = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(fileP);
            System.IO.Directory.CreateDirectory(fileP);
            return fileP;
        }

        #endregion
        #region Access methods
        public MeetingEntities MeetingEntities
        {
            set
            {
                this.meetingEntities = value;
            }
            get
            {
                return meetingEntities;
            }
        }

        public string MeetingMinutesAsRtf
        {
            set
            {
                this.meetingMinutesAsRtf = value;
            }
            get
            {
                return meetingMinutesAsRtf;
            }
        }

        public string MeetingMinutesAsHtml
        {
            set
            {
                meetingMinutesAsHtml = value;
            }
            get
            {
                return meetingMinutesAsHtml;
            }
        }

        public ArrayList SummaryPoints
        {
            set
            {
                this.summaryPoints = value;
            }
            get
            {
                return summaryPoints;
            }
        }

        public ArrayList AgendaItems
        {
            set
            {
                this.agendaItems = value;
            }
            get
            {
                return agendaItems;
            }
        }

        public string MeetingOrganizer
        {
            set
            {
                this.meetingOrganizer = value;
            }
            get
            {
                return meetingOrganizer;
            }
        }

        public int ScheduledDuration
        {
            set
            {
                this.scheduledDuration = value;
            }
            get
            {
                return scheduledDuration;
            }
        }

        public int MeetingDuration
        {
            set
            {
                this.meetingDuration = value;
            }
            get
            {
                return meetingDuration;
            }
        }

        public bool SendEmailUpdate
        {
            set
            {
                this.sendEmailUpdate = value;
            }
            get
            {
                return sendEmailUpdate;
            }
        }

        public string CurrentUserName
        {
            set
            {
                this.currentUserName = value;
            }
            get
            {
                return currentUserName;
            }
        }

        public string CurrentUserEmail
        {
            set
            {
                this.currentUserEmail = value;
            }
            get
            {
                return currentUserEmail;
            }
        }

        public ArrayList PastMeeetingList
        {
            set
            {
                this.pastMeetingList = value;
            }
            get
            {
                return pastMeetingList;
            }
        }

        public string EmbeddingImageFolder
        {
            set
            {
                // An empty value means no folder is held yet. Any assignment deletes the current
                // folder recursively first, even one of the same path, so assigning the current
                // value again leaves the property naming a folder that no longer exists.
                if (embeddingImageFolder != string.Empty)
                {
                    try
                    {
                        // Errors such as a folder in use or already gone are swallowed. The new
                        // value is stored even when deletion fails, and the old folder may then
                        // stay on disk.
                        System.IO.Directory.Delete(embeddingImageFolder, true);
                    }
                    catch
                    {
                    }
                }
                this.embeddingImageFolder = value;
            }
            get
            {
                return embeddingImageFolder;
            }
        }
        #endregion
    }
}
