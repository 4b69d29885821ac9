/*
 * Builds a MeetingEntities and a meeting room mode from one byte message by reading fields in a
 * fixed order through a single offset cursor that every read advances. Integers take 4 bytes,
 * dates are 8-byte doubles, and each string is a 4-byte length followed by that many bytes. The
 * attachment field is a list of file paths; ParseAndAddAttachments copies those files into a
 * per-message temp folder and records them on the meeting. The read order must match the sender's
 * write order exactly, because one misplaced field shifts every field after it.
 */
using System;
using System.IO;
using System.Text;
using System.IO.Pipes;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using CoreObjects.C3.Services;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Application
{
    class NamedPipeParser
    {
        /// <summary>
        /// A static logger object that is used throughout the class
        /// </summary>
        static ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(NamedPipeParser));

        /// <summary>
        /// Both outputs are always assigned, starting from a new entity and Starting, so an unknown
        /// mode value still yields a usable result.
        /// </summary>
        public void MakeEntityFromByteStream(byte[] msgBytes,
            out MeetingEntities meetingEntities,
            out enumMeetingRoomMode mode)
        {
            meetingEntities = new MeetingEntities();
            mode = enumMeetingRoomMode.Starting;

            int offset = 0;
            int nModeValue = BitConverter.ToInt32(msgBytes, offset);
            // 1 selects Active and 2 selects Starting; any other value is only logged and leaves
            // the default Starting.
            switch (nModeValue)
            {
                case 1:
                    mode = enumMeetingRoomMode.Active;
                    break;
                case 2:
                    mode = enumMeetingRoomMode.Starting;
                    break;
                default:
                    logger.Error("ParseBytes: Incorrect value for meeting mode - " + nModeValue);
                    break;
            }
            // The mode takes four bytes, so the first length prefix is read at offset 4; with a
            // five-byte location, the organiser's length is then read at 4 + 4 + 5 = 13.
            offset += 4;

            meetingEntities.Location = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.Organiser = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.Subject = GetNextBlobAsString(msgBytes, ref offset);

            int lenParticipants;
            // A count of zero adds no participants; each participant is a name string followed by
            // an email string.
            lenParticipants = BitConverter.ToInt32(msgBytes, offset);
            offset += 4;
            for (int i = 0; i < lenParticipants; i++)
            {
                Participant participant = new Participant();
                participant.Name = GetNextBlobAsString(msgBytes, ref offset);
                participant.Email = GetNextBlobAsString(msgBytes, ref offset);
                // The flag comes from an exact, case-sensitive match with the organiser string
                // read above, so Organiser must be parsed before this loop.
                participant.IsOrganizer = (participant.Name == meetingEntities.Organiser);
                meetingEntities.ParticipantList.Add(participant);
            }

            int nRecurringStatusValue;
            nRecurringStatusValue = BitConverter.ToInt32(msgBytes, offset);
            // Any nonzero value counts as recurring.
            meetingEntities.IsRecurringMeeting = ((nRecurringStatusValue == 0) ? false : true);
            offset += 4;

            double dblScheduledStartDateTimeOle;
            // Read as an OLE Automation date, whose whole part counts days and whose fraction is
            // the time of day, so a fraction of .25 means 6:00.
            dblScheduledStartDateTimeOle = BitConverter.ToDouble(msgBytes, offset);
            offset += 8; //offset for double = 8 bytes
            meetingEntities.ScheduledStartDateTime = 
                DateTime.FromOADate(dblScheduledStartDateTimeOle);

            double dblScheduledEndDateTimeOle;
            dblScheduledEndDateTimeOle = BitConverter.ToDouble(msgBytes, offset);
            offset += 8; //offset for double = 8 bytes
            meetingEntities.ScheduledEndDateTime = 
                DateTime.FromOADate(dblScheduledEndDateTimeOle);

            meetingEntities.PimItemId = GetNextBlobAsString(msgBytes, ref offset);

            meetingEntities.Notes = GetNextBlobAsString(msgBytes, ref offset);

            // The attachment blob is always read here, between Notes and Agenda, even when it
            // names no files, so the cursor stays aligned.
            string attachmentString = GetNextBlobAsString(msgBytes, ref offset);
            ParseAndAddAttachments(meetingEntities, attachmentString);

            meetingEntities.Agenda = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.DialInNumber = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.ParticipantCode = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.InternationalDialInNumber = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.HashCode = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.MeetingRoomURL = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.Login = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.AudioWebConferenceInfo.Password = GetNextBlobAsString(msgBytes, ref offset);

            meetingEntities.GlobalUniqueId = GetNextBlobAsString(msgBytes, ref offset);
            meetingEntities.RentaDorAddinGuid = GetNextBlobAsString(msgBytes, ref offset);
        }

        /// <summary>
        /// Splits the string on ':' and handles only entries that name existing files, so an empty
        /// string or a missing path adds nothing.
        /// </summary>
        private void ParseAndAddAttachments(MeetingEntities meetingEntities, string attachmentString)
        {
            string[] attachments = attachmentString.Split(':');
            int i = 0;
            string tempFile = FileManager.TemporaryFile;
            string tempFolder = String.Empty;

            try
            {
                // The file at FileManager.TemporaryFile is deleted and only its name is kept, as a
                // subfolder under the application-data Temp folder: a name of tmp1A.tmp gives
                // ...\Temp\tmp1A.tmp\, and the trailing separator lets file names be appended
                // directly.
                File.Delete(tempFile);
                tempFolder = tempFile.Substring(tempFile.LastIndexOf("\\") + 1);
                tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                         "\\OblaVan\\RentaDor\\Temp\\" + tempFolder + "\\";

                if (!Directory.Exists(tempFolder))
                    Directory.CreateDirectory(tempFolder);
            }
            catch (IOException ex)
            {
                logger.Error("Cannot create temp folder", ex);
                tempFolder = FileManager.TemporaryFolder;
            }

            foreach (string attachment in attachments)
            {
                if (File.Exists(attachment))
                {
                    FileInfo file = new FileInfo(attachment);
                    meetingEntities.Attachments.Add(file.Name);

                    string fileName = tempFolder + file.Name;

                    try
                    {
                        // The copy overwrites an existing file. FileNotFoundException is caught
                        // before its base IOException, and in both cases the entry keeps pointing
                        // at the original path.
                        File.Copy(attachment, fileName, true);
                    }
                    catch (FileNotFoundException ex)
                    {
                        logger.Error("Cannot find the specified file: " + attachment, ex);
                        fileName = attachment;
                    }
                    catch (IOException ex)
                    {
                        logger.Error("Destination file already exists: " + attachment, ex);
                        fileName = attachment;
                    }

                    MeetingFiles meetingFile = new MeetingFiles();
                    meetingFile.FilePath = fileName;
                    meetingFile.FileName = file.Name;
                    meetingFile.FileSizeNumber = (int)file.Length;
                    meetingFile.FileSize = CommonDefines.GetSizeInKiloBytes((int)file.Length);
                    meetingFile.MeetingName = meetingEntities.Subject;
                    meetingFile.MeetingDateTime = meetingEntities.StartDateTime;
                    // i counts only the files that were added, so their indexes run 0, 1, 2
                    // without gaps.
                    meetingFile.FileIndex = i++;
                    meetingFile.DBStatus = enumDBStatus.New;
                    meetingFile.ParentMeeting = meetingEntities;

                    meetingEntities.AttachedFiles.Add(meetingFile);
                }
            }
        }

        /// <summary>
        /// Reads the 4-byte length at the cursor and moves the cursor past it.
        /// </summary>
        private int GetNextBlobLen(byte[] bytes,
            ref int CurrOffset)
        {
            int len = BitConverter.ToInt32(bytes, CurrOffset);
            CurrOffset += 4;
            return len;
        }

        private string GetNextBlobAsString(byte[] bytes,
            ref int offset)
        {
            int len = GetNextBlobLen(bytes, ref offset);
            // Decoded with the system default encoding; a length of zero yields an empty string,
            // and the cursor then moves past the string's bytes.
            string op = Encoding.Default.GetString(bytes, offset, len);
            offset += len;
            return op;
        }
    }
}
