/*
 * Describes one file attached to a meeting or action item. Its name, path, numeric size and index
 * are serialized, while the display size, type, meeting details, DB status and parent meeting
 * exist only in memory. The class does not override Equals, so ActionEntities.Equals matches
 * attachments by instance and not by content.
 */
using System;

namespace OblaVan.RentaDor.Common
{
    [Serializable]
    public class MeetingFiles
    {
        /// <summary>
        /// These four fields are written during serialization; the others below are not.
        /// </summary>
        private string fileName;
        private string filePath;
        private int fileSizeNumber;
        private int fileIndex;

        //not be used all the time

        [NonSerialized]
        private string fileSize;
        /// <summary>
        /// After deserialization these fields are null or default, not string.Empty, because the
        /// constructor does not run.
        /// </summary>
        [NonSerialized]
        private string fileType;
        [NonSerialized]
        private string meetingName;
        [NonSerialized]
        private DateTime meetingDateTime;
        [NonSerialized]
        private enumDBStatus dbStatus;
        [NonSerialized]
        private MeetingEntities parentMeeting;
     
        /// <summary>
        /// filePath is left null while the other strings start empty, and the numbers stay 0.
        /// </summary>
        public MeetingFiles()
        {
            fileName = string.Empty;
            fileSize = string.Empty;
            fileType = string.Empty;
            meetingName = string.Empty;
        }
        /// <summary>
        /// Copies every field, including the non-serialized ones, and shares the same parent
        /// meeting object with the source.
        /// </summary>
        public MeetingFiles(MeetingFiles meetingFiles)
        {
            fileName = meetingFiles.FileName;
            filePath = meetingFiles.FilePath;
            fileSizeNumber = meetingFiles.FileSizeNumber;
            fileIndex = meetingFiles.FileIndex;

            fileSize = meetingFiles.FileSize;
            fileType = meetingFiles.FileType;
            meetingName = meetingFiles.MeetingName;
            meetingDateTime = meetingFiles.MeetingDateTime;
            dbStatus = meetingFiles.DBStatus;
            parentMeeting = meetingFiles.ParentMeeting;            	
        }
        public MeetingEntities ParentMeeting
        {
            get { return this.parentMeeting; }
            set { this.parentMeeting = value; }
        }
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }
        public int FileSizeNumber
        {
            get { return this.fileSizeNumber; }
            set { this.fileSizeNumber = value; }
        }
        public string FileSize
        {
            get { return this.fileSize; }
            set { this.fileSize = value; }
        }
        public string FileType
        {
            get { return this.fileType; }
            set { this.fileType = value; }
        }
        public string MeetingName
        {
            get { return this.meetingName; }
            set { this.meetingName = value; }
        }
        public DateTime MeetingDateTime
        {
            get { return this.meetingDateTime; }
            set { this.meetingDateTime = value; }
        }
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        public int FileIndex
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }
        public enumDBStatus DBStatus
        {
            get { return this.dbStatus; }
            set { this.dbStatus = value; }
        }
    }
}
