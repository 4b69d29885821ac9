using System;
using System.IO;

namespace OblaVan.RentaDor.Common
{
    /// <summary>
    /// Adds no members of its own; it exists so upcoming meetings have a distinct type while
    /// sharing all state and behaviour of MeetingEntities.
    /// </summary>
    public class UpcomingMeetingEntities : MeetingEntities
    {
        /// <summary>
        /// Does nothing beyond calling the base constructor.
        /// </summary>
        public UpcomingMeetingEntities()
            : base()
        {
          
        }
    }

    /// <summary>
    /// Attachment File Type
    /// </summary>
    public enum AttachmentFileType
    {
        /// <summary>
        /// UpcomingMeetingAttachment
        /// </summary>
        UpcomingMeetingAttachment = 0,
        /// <summary>
        /// PreviousNonMSMeetingAttachment
        /// </summary>
        PreviousNonMSMeetingAttachment = 1,
        /// <summary>
        /// PreviousMSMeetingAttachment
        /// </summary>
        PreviousMSMeetingAttachment = 2,
    }
}
