/*
 * Holds export settings as a plain mutable bag: a file name, three on/off flags for audio data,
 * attachments and emailing, and a float size, with no checks or logic.
 */
namespace OblaVan.RentaDor.Application
{
    public class ExportInfo
    {
        /// <summary>
        /// Starts as an empty string rather than null, so the name reads non-null until a caller
        /// assigns null.
        /// </summary>
        private string exportFileName = string.Empty;
        private bool exportAudioData;
        private bool exportAttachments;
        private bool exportAndEmail;
        private float meetingSize;

        public string ExportFileName
        {
            get { return exportFileName; }
            // Stores any value as given, including null or empty.
            set { exportFileName = value; }
        }

        public bool ExportAudioData
        {
            get { return exportAudioData; }
            set { exportAudioData = value; }
        }

        public bool ExportAttachments
        {
            get { return exportAttachments; }
            set { exportAttachments = value; }
        }

        public bool ExportAndEmail
        {
            get { return exportAndEmail; }
            set { exportAndEmail = value; }
        }

        public float MeetingSize
        {
            get { return meetingSize; }
            set { meetingSize = value; }
        }
    }
}
