/*
 * Carries one project's identity, name, description and owner, plus lists of related meetings and
 * action items. All are exposed as simple properties whose defaults are set where the fields are
 * declared.
 */
namespace OblaVan.RentaDor.Common
{
    using System.Collections;
    
    public class ProjectEntities
    {
        #region Private members
        private ulong projectID = 0;
        /// <summary>
        /// The ProjectName setter does not check this limit; it accepts a string of any length.
        /// </summary>
        private string projectName = string.Empty;      // max length 255 chars
        private string projectDescription = string.Empty;   // max length 2^31 chars
        /// <summary>
        /// Defaults to 1, unlike projectID which starts at 0, so a new object reports OwnerID 1
        /// until it is set.
        /// </summary>
        private ulong ownerID = 1;
        private string ownerName = string.Empty;        // from the user table
        private ArrayList meetingIDs = new ArrayList();                 // meeting of type _meetingInfo from the meeting table
        private ArrayList actionItemIDs = new ArrayList();              // action item of type _actionItemInfo from the action_item table
        #endregion

        #region Constructor
        
        public ProjectEntities()
        {
        }
        #endregion

        #region Access methods

        public ulong ProjectID
        {
            get
            {
                return this.projectID;
            }
            set
            {
                this.projectID = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return this.projectName;
            }
            set
            {
                this.projectName = value;
            }
        }

        public string ProjectDescription
        {
            get
            {
                return this.projectDescription;
            }
            set
            {
                this.projectDescription = value;
            }
        }

        public ulong OwnerID
        {
            get
            {
                return this.ownerID;
            }
            set
            {
                this.ownerID = value;
            }
        }

        public string OwnerName
        {
            get
            {
                return this.ownerName;
            }
            set
            {
                this.ownerName = value;
            }
        }

        /// <summary>
        /// Getter only: the list is created with the object and cannot be replaced. Callers add and
        /// remove entries through the returned reference, and it starts empty.
        /// </summary>
        public ArrayList MeetingIDs
        {
            get
            {
                return this.meetingIDs;
            }
            
        }

        /// <summary>
        /// Same getter-only pattern as MeetingIDs: one list per instance, starting empty and filled
        /// through the returned reference.
        /// </summary>
        public ArrayList ActionItemIDs
        {
            get
            {
                return this.actionItemIDs;
            }
            
        }
        #endregion

        
    }
}
