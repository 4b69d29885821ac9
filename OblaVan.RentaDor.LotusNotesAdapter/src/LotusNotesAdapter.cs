/*
 * Implements the IPIMAdapter contract over the Domino COM objects: it opens a Notes session, reads
 * calendar documents from the user's mail database into PIMAppointment objects, resolves names to
 * mail addresses through the local and server address books, and sends HTML summary mail with file
 * attachments. InitializeAdapter must run first, because every member that reaches the library
 * goes through the session field s. The mail and address-book databases are opened lazily from
 * that session and cached in fields until UnInitializeAdapter clears them. Appointment reading
 * runs from a calendar view lookup, through PopulatePIMApptFromLNAppt, into small helpers that
 * each read the first value of one document item. Many public members rethrow library failures
 * wrapped in PIMAdapterException, and several interface members are fixed stubs that return null,
 * false, true or nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Domino;  

using System.Text;
using CoreObjects.C3.Services;
using System.Diagnostics;

namespace OblaVan.RentaDor.PIMAdapter
{
	/// <summary>
	/// Contains implementation that accesses Lotus Notes' COM API to populate PIMAppointment 
	/// and PIMRecipient instances	
	/// </summary>
	  public class LotusNotesAdapter : IPIMAdapter
    {

        #region Private Variables

	
		/// <summary>
		/// One logger per adapter instance, taken from the shared logging service; the mail path
		/// writes many "LOTUSNOTES" trace lines through it so each step of a send can be followed
		/// in the log.
		/// </summary>
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(LotusNotesAdapter));
      
            private const string MEETING_TYPE = "MeetingType";
            private const string RENTADOR_MEETING = "RentaDorMeeting";
            private const int MAX_RECURRENCES = 15;


            /// <summary>
            /// Session created and initialized by InitializeAdapter and set to null by
            /// UnInitializeAdapter. Every member that reads environment strings, opens databases,
            /// creates names or streams dereferences it, so those members need a successful
            /// InitializeAdapter call first.
            /// </summary>
            private NotesSession s;
            /// <summary>
            /// Lazily opened mail database, filled by GetCalendarDB on first use and reused
            /// afterwards; it serves both calendar lookups and the creation of outgoing mail
            /// documents.
            /// </summary>
            private NotesDatabase CalendarDB; 
            /// <summary>
            /// Address-book databases cached by GetLocalNABDatabase and GetServerNABDatabase; both
            /// are reset to null in UnInitializeAdapter so a later session reopens them instead of
            /// using handles from the old one.
            /// </summary>
            private NotesDatabase LocalNABDB ;
            private NotesDatabase ServerNABDB  ;
            
            
            //Lotus notes add-in custom fields
            private const string ADD_PARTICIPANTS = "Add Participants";
            private const string MS_MEETING_TYPE = "MSMEETINGTYPE";
            private const string MS_WEB_MEETING_TYPE = "MSWEBMEETINGTYPE";
            private const string MS_AGENDA_ITEMS = "MSAGENDAITEMS";
            private const string MS_MEETING_URL = "MSMEETINGURL";
            private const string MS_DIAL_NUMBER = "MSDIALNUMBER";
            private const string MS_PARTICIPANT_CODE = "MSPARTICIPANTCODE";
            private const string MS_INTL_NUMBER = "MSINTLNUMBER";
            private const string MS_HOST_CODE ="MSHOSTCODE";
            private const int PR_SMTP_ADDRESS = 972947486;



        #endregion

        #region Constructors

            /// <summary>
            /// Does no work: the session and databases stay null until InitializeAdapter runs.
            /// </summary>
            public LotusNotesAdapter()
		    {
            }

        #endregion

        #region Properties

		  /// <summary>
		  /// Reports the library's version string from the session. If the session is not yet
		  /// created, the resulting NullReferenceException is caught by the general handler and
		  /// surfaces as a PIMAdapterException like any library failure.
		  /// </summary>
		  public string PIMVersion 
		  {
			  get 
              {
				  try 
				  {
					  return s.NotesVersion;
				  }	
				  catch (Exception exception)
				  {
					  PIMAdapterException appException = new PIMAdapterException("Exception while getting PIM Version.", exception);
					  throw appException;
				  }
			  }
		  }

		  /// <summary>
		  /// Fixed identifier for this adapter kind; it does not depend on the session and works
		  /// before initialization.
		  /// </summary>
		  public string PIMType
          {
			get 
            {
				return "LotusNotes";
			}
		}

  
		/// <summary>
		/// Window ownership is ignored here: the getter always returns null and the setter discards
		/// its value.
		/// </summary>
		public object ParentWindow
		{
			get { return null; }
			set { }
		}

		/// <summary>
		/// Always reports the store as online; no connection check is made.
		/// </summary>
		public bool IsStoreOnline 
		{
			get 
			{ 
				return true; 
			}
		}

		/// <summary>
		/// Reads the "Location" system environment variable through the session and returns it as
		/// the profile name; any failure, including an uninitialized session, is rethrown wrapped
		/// in PIMAdapterException.
		/// </summary>
		public string ProfileName
		{ 
			get 
			{
				string profileName = String.Empty;
          
				try
				{
				profileName = s.GetEnvironmentString("Location", true);
				}
				catch (Exception exception)
				{
					PIMAdapterException appException = new PIMAdapterException("Exception while getting Lotus Notes Profile Name.", exception);
					throw appException;
				}
          
				return (profileName);
			}
		}

        #endregion

        #region Methods

            #region PIM Methods

            /// <summary>
            /// Finds the calendar document by uniqueID and writes its attachment at position
            /// attachmentIndex to pathToSave. Only uniqueID and attachmentIndex drive the lookup;
            /// startTime and endTime take no part. Returns false when the document or the indexed
            /// attachment is missing, true after extraction, and wraps any library error in
            /// PIMAdapterException.
            /// </summary>
            public bool SaveAttachmentAs(string uniqueID, DateTime startTime, DateTime endTime, int attachmentIndex, string pathToSave)
		    {
                try
                {

                    NotesDocument LNAppointmentDocument = GetLNAppointmentByKey(uniqueID);
                    if (LNAppointmentDocument == null) return false;

                    // attachmentIndex counts only file attachments in the Body rich-text item,
                    // zero-based, which matches the order of the Attachments collection built by
                    // PopulateAttachments for the same document.
                    NotesEmbeddedObject LNAttachment = GetLNAttachment(LNAppointmentDocument, attachmentIndex);
                    if (LNAttachment == null) return false;

                    LNAttachment.ExtractFile(pathToSave);
                    return true;
                }
                catch (Exception e)
                {
                    throw new PIMAdapterException("Cannot save Lotus Notes Attachment", e);
                }
		    }

            /// <summary>
            /// Creates a new session, asks the user for a password through a modal dialog, and
            /// initializes the session with it. Returns false when the initialized session reports
            /// an empty user name, true once MIME conversion is switched on, and wraps any other
            /// failure in PIMAdapterException. Calling it again replaces the session but leaves the
            /// cached database fields as they were.
            /// </summary>
            public bool InitializeAdapter()
            {
                try
                {
                    s = new NotesSessionClass();
                    // The dialog is shown before Initialize, and its Password value is read only
                    // after ShowDialog returns, so initialization waits on the user closing the
                    // dialog.
                    PasswordCollector pcollector = new PasswordCollector();
                    logger.Info("------- LOTUSNOTES: Password dialog shown -------");
                    pcollector.ShowDialog();
                    try
                    {
                        logger.Info("------- LOTUSNOTES: Password used to initialize adapter -------");
                        // If Initialize throws with the collected password, the inner catch
                        // swallows that error and retries once with an empty string; only a
                        // failure of that retry reaches the outer handler.
                        s.Initialize(pcollector.Password);
                    }
                    catch
                    {
                        logger.Info("------- LOTUSNOTES: Problem using the passoword; Using empty password -------");
                        s.Initialize("");
                    }

                    // An empty user name is treated as a failed logon and reported by returning
                    // false rather than by throwing.
                    if (s.UserName.Equals("") == true)
                    {
                        return false;
                    }

                    // Turns on the session's MIME conversion; SendSummaryMail sets it back to
                    // false after a successful send, so it stays off until the next
                    // InitializeAdapter call.
                    s.ConvertMime = true;
                    return true;
                 
                }
                catch (Exception exception)
                {
                    PIMAdapterException appException = new PIMAdapterException("Exception while initializing Lotus Notes Session.", exception);
                    throw appException;
                }
            }

            /// <summary>
            /// Logon by profile name is not performed by this adapter: the call returns false
            /// without creating a session, and callers use the parameterless overload.
            /// </summary>
            public bool InitializeAdapter(string profileNameToLogon)
            {
                return false;
            }

            /// <summary>
            /// Drops the session and all cached database handles; any later member that needs the
            /// session must be preceded by another InitializeAdapter call.
            /// </summary>
            public void UnInitializeAdapter()
            {
                ServerNABDB = null;
                LocalNABDB = null;
                CalendarDB = null;
                s = null;
            }

            /// <summary>
            /// Looks up one calendar document by uniqueID and maps it to an IPIMAppointment, or
            /// returns null when no document matches; pimItemID takes no part in the lookup.
            /// </summary>
            public IPIMAppointment GetMeetingItem(string pimItemID, string uniqueID)
            {
                IPIMAppointment appt = null;

                try
                {
                    NotesDocument LNAppointmentDocument = GetLNAppointmentByKey(uniqueID);
                    if (LNAppointmentDocument != null)
                    {
                        // Start and end come from the document's StartDateTime and EndDateTime
                        // items, whereas GetMeetings derives them from the view entry, so the two
                        // paths can report different times for the same recurring document.
                        appt = PopulatePIMApptFromLNAppt(LNAppointmentDocument, GetLNDocumentItemValueDateTime(LNAppointmentDocument, "StartDateTime"), GetLNDocumentItemValueDateTime(LNAppointmentDocument, "EndDateTime"));
                    }

                }
                catch (Exception exception)
                {
                    PIMAdapterException appException = new PIMAdapterException("Exception while getting Lotus Notes Meeting Item.", exception);
                    throw appException;
                }

                return (appt);
            }


            /// <summary>
            /// Reads calendar view entries in the date range and turns the qualifying ones into
            /// appointments, one per view entry, so each occurrence of a repeating meeting can
            /// appear separately with its own start and end. compareStartDate and
            /// excludeAppointments take no part in the selection. Any library error is rethrown as
            /// PIMAdapterException.
            /// </summary>
            public IPIMAppointments GetMeetings(DateTime startDate, DateTime endDate, bool compareStartDate, bool excludeAppointments, out System.Collections.ArrayList errorList)
            {
                // Assigned before the try block so the out parameter is set on every return path;
                // the method adds no entries to it.
                errorList = new System.Collections.ArrayList();

                PIMAppointments pimAppointments = null;
                String LNAppointmentType;
                NotesViewEntry LNViewEntry;
                NotesDocument LNAppointmentDocument;
                System.Array LNViewValues;
                DateTime recurrenceNextStartDate;
                DateTime recurrenceNextEndDate;
                DateTime meetingStartTime;
                DateTime meetingEndTime;


                try
                {
                    pimAppointments = new PIMAppointments();

                    // The range is built from calendar days only (see getAllLNAppointments), so
                    // times of day in startDate and endDate do not narrow the result.
                    NotesViewEntryCollection LNAppointmentEntryCollection = getAllLNAppointments(startDate, endDate);
                    int LNAppointmentListCount = LNAppointmentEntryCollection.Count;
                    // The collection is walked as a linked list with GetFirstEntry/GetNextEntry,
                    // bounded by the count taken once above, rather than by index.
                    LNViewEntry = LNAppointmentEntryCollection.GetFirstEntry();

                    for (int i = 0; i < LNAppointmentListCount; i++)
                    {
                        LNAppointmentDocument = LNViewEntry.Document;
                        LNAppointmentType = GetLNDocumentItemValueString(LNAppointmentDocument, "AppointmentType");


                        // Only entries whose AppointmentType item equals "3" become appointments;
                        // every other entry is skipped, but the cursor still advances at the
                        // bottom of the loop.
                        if (LNAppointmentType.Equals("3"))
                        {
                            // The first column value of the view entry gives the occurrence's date
                            // and time; both start and end begin from it, and the end is then
                            // shifted by the document's own duration.
                            LNViewValues = (System.Array)LNViewEntry.ColumnValues;
                            recurrenceNextStartDate = (DateTime)LNViewValues.GetValue(0);
                            recurrenceNextEndDate = (DateTime)LNViewValues.GetValue(0);


                            meetingStartTime = GetLNDocumentItemValueDateTime(LNAppointmentDocument, "startTime");
                            meetingEndTime = GetLNDocumentItemValueDateTime(LNAppointmentDocument, "endTime");
                            // Duration is taken from the document's startTime and endTime items,
                            // the same for every occurrence of that document.
                            TimeSpan TimeDiff = meetingEndTime.Subtract(meetingStartTime);

                            // Example: a first column value of 09:00 on the occurrence day, with
                            // startTime 09:00 and endTime 10:30, gives TimeDiff of 1.5 hours, so
                            // the end becomes 10:30 on that same day.
                            recurrenceNextEndDate = recurrenceNextEndDate.AddHours(TimeDiff.TotalHours);

                            pimAppointments.Add(PopulatePIMApptFromLNAppt(LNAppointmentDocument, recurrenceNextStartDate, recurrenceNextEndDate));

                        }
                        // Advancing here, outside the if, keeps the walk in step with the loop
                        // counter even for skipped entries.
                        LNViewEntry = LNAppointmentEntryCollection.GetNextEntry(LNViewEntry);
                    }

                }


                catch (Exception exception)
                {
                    PIMAdapterException appException = new PIMAdapterException("Exception while getting Lotus Notes Meetings.", exception);
                    throw appException;
                }

                return (pimAppointments);
            }


            /// <summary>
            /// This overload does not query the calendar; it always returns null whatever arguments
            /// are given.
            /// </summary>
            public IPIMAppointments GetMeetingItem(string pimItemID, string uniqueID, DateTime startDate, DateTime endDate)
            {
                return null;
            }


            /// <summary>
            /// Accepts the task item and does nothing; the four-argument SendActionItemMail
            /// overload is the one that sends mail.
            /// </summary>
            public void SendActionItemMail(IPIMTaskItem taskItem)
            {
                
            }

            /// <summary>
            /// Always reports the add-in as loaded; no check is performed.
            /// </summary>
            public bool IsAddinLoaded()
            {
                return true;
            }
        

            #endregion

            #region Mail Methods

            private string[] GetRecipients(string addresses)
	        {
		        if (addresses == null)
			        return new string[]{string.Empty};
		
		        string [] recipient = addresses.Split(';');
		        for (int i=0; i<recipient.Length; i++)
		        {
			        recipient[i] = recipient[i].Replace(" ", "");
		        }
		        return recipient;
	        }

            /// <summary>
            /// Builds a Memo document in the mail database whose Body is a MIME tree: a root entity
            /// with one text/html child for the body and one child per file attachment, then sends
            /// it and keeps a copy. Null To, CC, BCC, Subject and HTMLBody are replaced with empty
            /// strings on the caller's own mailItem before use. Returns false only for a null
            /// mailItem; library errors are logged with their inner exception and rethrown as
            /// PIMAdapterException.
            /// </summary>
            public bool SendSummaryMail(IPIMMailItem mailItem)
            {
                try
                {

                        logger.Info("------- LOTUSNOTES: TRY 6 --------");

                    if (mailItem == null) { logger.Info("------- LOTUSNOTES: mailItem is null --------"); return false; }
                    if (mailItem.To == null) { mailItem.To = string.Empty; logger.Info("------- LOTUSNOTES: mailItem.To is null --------"); }
                    if (mailItem.CC == null) { mailItem.CC = string.Empty; logger.Info("------- LOTUSNOTES: mailItem.CC is null --------"); }
                    if (mailItem.BCC == null) { mailItem.BCC = string.Empty; logger.Info("------- LOTUSNOTES: mailItem.BCC is null --------"); }
                    if (mailItem.Subject == null) { mailItem.Subject = string.Empty; logger.Info("------- LOTUSNOTES: mailItem.Subject is null --------"); }
                    if (mailItem.HTMLBody == null) { mailItem.HTMLBody = string.Empty; logger.Info("------- LOTUSNOTES: mailItem.HTMLBody is null --------"); }

                    // The mail document is created in the user's mail database, the same cached
                    // database used for calendar reads.
                    NotesDatabase notesDb = GetCalendarDB();
                    if (notesDb == null) { logger.Info("------- LOTUSNOTES: notesDb is null --------"); }
                    NotesDocument mimeDoc = notesDb.CreateDocument();
                    if (mimeDoc == null) { logger.Info("------- LOTUSNOTES: mimeDoc is null --------"); }
                    string[] To = GetRecipients(mailItem.To);
                    string[] Cc = GetRecipients(mailItem.CC);
                    string[] Bcc = GetRecipients(mailItem.BCC);


                    // The "Memo" form plus the SendTo, CopyTo and BlindCopyTo items written here
                    // carry the addressing used by Send at the end of the method.
                    mimeDoc.ReplaceItemValue("Form", "Memo");
                    mimeDoc.ReplaceItemValue("Subject", mailItem.Subject);
                    mimeDoc.ReplaceItemValue("SendTo", To);
                    mimeDoc.ReplaceItemValue("CopyTo", Cc);
                    mimeDoc.ReplaceItemValue("BlindCopyTo", Bcc);

                    // Creating the MIME entity named "Body" makes the document's body MIME content
                    // rather than rich text; the children added below hang under this root.
                    NotesMIMEEntity mimeRoot = mimeDoc.CreateMIMEEntity("Body");
                    if (mimeRoot == null) { logger.Info("------- LOTUSNOTES: mimeRoot is null --------"); }
                    // The HTML text is written into a session stream first because
                    // SetContentFromText takes its content from a stream, not from a string.
                    NotesStream stream = s.CreateStream();
                    if (stream != null)
                    {
                        stream.WriteText(mailItem.HTMLBody, EOL_TYPE.EOL_NONE);
                    }
                    else { logger.Info("------- LOTUSNOTES: stream is null --------"); }
                    
                    // The body child is created before any attachment child, so the HTML part
                    // comes first in the multipart content.
                    NotesMIMEEntity mimeBodyChild = mimeRoot.CreateChildEntity();
                    if (mimeBodyChild != null)
                    {
                        // ENC_NONE leaves the HTML text unencoded inside the part.
                        mimeBodyChild.SetContentFromText(stream, "text/html", MIME_ENCODING.ENC_NONE);
                    }
                    else { logger.Info("------- LOTUSNOTES: mimeBodyChild is null --------"); }
                    // Attachments must be a PIMAttachments instance or null; the cast throws for
                    // any other implementation of the interface, and that exception goes to the
                    // outer handler.
                    PIMAttachments atts = (PIMAttachments)mailItem.Attachments;

                    if (atts != null)
                    {
                        foreach (PIMAttachment att in atts)
                        {
                            string name = att.DisplayName;
                            string path = att.PathName;
                            // An attachment missing its display name or its file path is skipped
                            // with a log line and adds no part to the message.
                            if ((name == null) || (path == null))
                            {
                                logger.Info("------- LOTUSNOTES: File Name / Path Name is null -------");
                            }
                            else
                            {
                                logger.Info("------- LOTUSNOTES: File Name: " + name);
                                logger.Info("------- LOTUSNOTES: Path Name: " + path);
                                // Each attachment gets its own child of the root entity, after the
                                // HTML child, in the order of the attachments collection.
                                NotesMIMEEntity mimeEntityChild = mimeRoot.CreateChildEntity();

                                NotesMIMEHeader mimeHeader = null;
                                // Three headers are set per part: Content-Type,
                                // Content-Disposition with the file name as parameter, and
                                // Content-ID, whose value is finally overwritten with the bare
                                // display name.
                                mimeHeader = mimeEntityChild.CreateHeader("Content-Type");
                                if (mimeHeader == null) { logger.Info("------- LOTUSNOTES: header is null --------"); }
                                mimeHeader.SetHeaderVal("application/octet-stream");
                                mimeHeader = mimeEntityChild.CreateHeader("Content-Disposition");
                                mimeHeader.SetHeaderValAndParams(
                                String.Format("attachment; filename={0}", name));
                                mimeHeader = mimeEntityChild.CreateHeader("Content-ID");
                                mimeHeader.SetHeaderValAndParams(
                                String.Format("attachment; filename={0}", name));
                                mimeHeader.SetHeaderVal(name);
                                // A fresh stream is opened per attachment so each part reads only
                                // its own file.
                                NotesStream attStream = s.CreateStream();
                                try
                                {
                                    if (attStream != null)
                                    {
                                        // The file at PathName is opened in binary mode so its
                                        // bytes are copied without text conversion.
                                        attStream.Open(path, "binary");
                                        logger.Info("------- LOTUSNOTES: Stream Opened -------");
                                    }

                                    // Every attachment is labelled application/octet-stream,
                                    // whatever the file actually is.
                                    mimeEntityChild.SetContentFromBytes(attStream, "application/octet-stream", MIME_ENCODING.ENC_IDENTITY_BINARY);

                                }
                                catch (Exception e)
                                {
                                    // A failure while reading one attachment is logged and
                                    // swallowed, so the mail is still sent with the remaining
                                    // parts.
                                    logger.Error("------- LOTUSNOTES: SetContentFromBytes -------", e);
                                }
                                finally
                                {
                                    // The per-attachment stream is closed in finally whether or
                                    // not content was set from it.
                                    if (attStream != null) { attStream.Close(); }
                                }

                            }
                        }
                    }

                    // The body stream is closed only after every MIME part has been built.
                    if (stream != null) { stream.Close(); }

                    // An empty recipients argument is passed to Send, leaving the SendTo, CopyTo
                    // and BlindCopyTo items written earlier as the addressing.
                    object toStatic = string.Empty;
                    mimeDoc.SaveMessageOnSend = true;
                    // SaveMessageOnSend, set just before, makes the send also store the message in
                    // the mail database; the false argument means the form is not attached.
                    mimeDoc.Send(false, ref toStatic);
                    logger.Info("------- LOTUSNOTES: Mail successfully sent! -------");
                    // Reached only after a successful send; on the exception path MIME conversion
                    // stays as InitializeAdapter left it.
                    s.ConvertMime = false;
                }
                catch (Exception exception)
                {
                    // The outer exception and, when present, its inner exception are logged
                    // separately before being wrapped, so library detail hidden in the inner
                    // exception still reaches the log.
                    logger.Error("SendSummaryMail", exception);
                    
                    if (exception.InnerException != null)
                    {
                        logger.Error("SendSummaryMail: InnerException", exception.InnerException);
                    }
                    PIMAdapterException appException = new PIMAdapterException("Exception while sending Lotus Notes Summary Meeting.", exception);
                    throw appException;
                }

                return true;
            }


            /// <summary>
            /// Sends the mail with a rich-text Body instead of MIME: it writes subject, addresses,
            /// importance and sensitivity items, rebuilds the address items from the Recipients
            /// collection when there is one, embeds each attachment file and sends. Any failure is
            /// wrapped in PIMAdapterException; on success it returns true.
            /// </summary>
            private bool SendSummaryMailInPlainText(IPIMMailItem mailItem)
            {
                try
                {

                    // This local variable hides the CalendarDB field; GetCalendarDB still fills
                    // and caches the field itself.
                    NotesDatabase CalendarDB = GetCalendarDB();
                    NotesDocument newMailDoc = CalendarDB.CreateDocument();
                    newMailDoc.ReplaceItemValue("Form", "Memo");
                    newMailDoc.ReplaceItemValue("Subject", mailItem.Subject);
                    // These raw string addresses are overwritten below whenever
                    // mailItem.Recipients is non-null.
                    newMailDoc.ReplaceItemValue("SendTo", mailItem.To);
                    newMailDoc.ReplaceItemValue("CopyTo", mailItem.CC);
                    newMailDoc.ReplaceItemValue("BlindCopyTo", mailItem.BCC);
                    // The plain-text body is appended to a rich-text Body item, which also
                    // receives the embedded attachment files further down.
                    NotesRichTextItem rtItem = newMailDoc.CreateRichTextItem("Body");
                    rtItem.AppendText(mailItem.Body);

                    // Importance is written as a digit string: High gives "1", Normal "2", Low
                    // "3", and any other value falls back to "2".
                    switch (mailItem.Importance)
                    {
                        case OblaVan.RentaDor.PIMAdapter.Importance.High:
                            newMailDoc.ReplaceItemValue("Importance", "1");
                            break;
                        case OblaVan.RentaDor.PIMAdapter.Importance.Low:
                            newMailDoc.ReplaceItemValue("Importance", "3");
                            break;
                        case OblaVan.RentaDor.PIMAdapter.Importance.Normal:
                            newMailDoc.ReplaceItemValue("Importance", "2");
                            break;
                        default:
                            newMailDoc.ReplaceItemValue("Importance", "2");
                            break;
                    }
                    // Each sensitivity writes a one-letter mood code and, for most cases, an icon
                    // number and a $Moods item as well; an unlisted sensitivity writes only the
                    // "N" mood code.
                    switch (mailItem.Sensitivity)
                    {
                        case OblaVan.RentaDor.PIMAdapter.Sensitivity.Normal:
                            newMailDoc.ReplaceItemValue("$devopt_basic_moods", "N");
                            newMailDoc.ReplaceItemValue("$Moods", "N");
                            newMailDoc.ReplaceItemValue("_ViewIcon", 0);
                            break;
                        case OblaVan.RentaDor.PIMAdapter.Sensitivity.Private:
                            newMailDoc.ReplaceItemValue("$devopt_basic_moods", "P");
                            newMailDoc.ReplaceItemValue("_ViewIcon", 170);
                            break;
                        case OblaVan.RentaDor.PIMAdapter.Sensitivity.Confidential:
                            newMailDoc.ReplaceItemValue("$devopt_basic_moods", "C");
                            newMailDoc.ReplaceItemValue("$Moods", "C");
                            newMailDoc.ReplaceItemValue("_ViewIcon", 169);
                            break;
                        case OblaVan.RentaDor.PIMAdapter.Sensitivity.Personal:
                            newMailDoc.ReplaceItemValue("$devopt_basic_moods", "R");
                            newMailDoc.ReplaceItemValue("$Moods", "R");
                            newMailDoc.ReplaceItemValue("_ViewIcon", 163);
                            break;
                        default:
                            newMailDoc.ReplaceItemValue("$devopt_basic_moods","N");
                            break;
                    }

                    // The cast requires a PIMRecipients instance or null; with null, the SendTo,
                    // CopyTo and BlindCopyTo values written from the plain address strings stay in
                    // place.
                    PIMRecipients mainRecipients = (PIMRecipients)mailItem.Recipients;
                    StringBuilder sbTo = new StringBuilder(100);
                    StringBuilder sbCC = new StringBuilder(100);
                    StringBuilder sbBCC = new StringBuilder(100);
                    string recipSeparator = ", ";
                    string sendTo = "";
                    string cc = "";
                    string bcc = "";
                    object toStatic = null;

                    if (mainRecipients != null)
                    {
                        // Recipients are grouped by type into three comma-separated lists; any
                        // type other than To, CC or BCC is added to the To list.
                        for (int i = 0; i < mainRecipients.Count; i++)
                        {
                            PIMRecipient recipient = (PIMRecipient)mainRecipients[i];
                            if (recipient.Type == RecipientType.olTo)
                            {
                                sbTo.Append(recipient.Address);
                                sbTo.Append(recipSeparator);
                            }
                            else if (recipient.Type == RecipientType.olCC)
                            {
                                sbCC.Append(recipient.Address);
                                sbCC.Append(recipSeparator);
                            }
                            else if (recipient.Type == RecipientType.olBCC)
                            {
                                sbBCC.Append(recipient.Address);
                                sbBCC.Append(recipSeparator);
                            }
                            else
                            {
                                sbTo.Append(recipient.Address);
                                sbTo.Append(recipSeparator);
                            }
                        }
                        sendTo = sbTo.ToString();
                        cc = sbCC.ToString();
                        bcc = sbBCC.ToString();
                        // Trailing ", " is removed by trimming whitespace and then commas: "a, b,
                        // " becomes "a, b". Trim also strips leading whitespace from the list.
                        if (sendTo.EndsWith(recipSeparator))
                        {
                            sendTo = sendTo.Trim();
                            sendTo = sendTo.TrimEnd(new char[] { ',' });
                        }
                        if (cc.EndsWith(recipSeparator))
                        {
                            cc = cc.Trim();
                            cc = cc.TrimEnd(new char[] { ',' });
                        }
                        if (bcc.EndsWith(recipSeparator))
                        {
                            bcc = bcc.Trim();
                            bcc = bcc.TrimEnd(new char[] { ',' });
                        }

                        newMailDoc.ReplaceItemValue("SendTo", sendTo);
                        newMailDoc.ReplaceItemValue("CopyTo", cc);
                        newMailDoc.ReplaceItemValue("BlindCopyTo", bcc);
                        // The joined To list is also passed to Send as its recipients argument.
                        toStatic = sendTo;
                    }

                    // Without a Recipients collection, an empty string is passed to Send instead
                    // of null.
                    if (toStatic == null)
                    {
                        toStatic = "";
                    }

                    //Adding attachments in case there are any..
                    PIMAttachments attachments = (PIMAttachments)mailItem.Attachments;
                    if (attachments != null)
                    {
                        foreach (PIMAttachment attachment in attachments)
                        {
                            // Each attachment is embedded by file path into the Body rich-text
                            // item, after the body text.
                            rtItem.EmbedObject(EMBED_TYPE.EMBED_ATTACHMENT, "", attachment.PathName, "");
                        }
                    }

                    newMailDoc.SaveMessageOnSend = true;
                    newMailDoc.Send(false, ref toStatic);
                }
                catch (Exception exception)
                {

                    PIMAdapterException appException = new PIMAdapterException("Exception while sending Lotus Notes Summary Meeting.", exception);
                    throw appException;
                }
                return true;
            }




            /// <summary>
            /// No window is opened; the call returns immediately.
            /// </summary>
            public void DisplayNewMailWindow(object modal, IPIMMailItem mailItem)
            {

            }

            /// <summary>
            /// This overload does not resolve anything and always returns an empty string; the
            /// single-argument overload performs the lookup.
            /// </summary>
            public string GetEmailAddressByResolving(object modal, string shortName)
            {
                return ("");
            }

            /// <summary>
            /// Resolves a name to a mail address by looking in the local address book first and the
            /// server address book second. A local match returns its InternetAddress, or its
            /// MailAddress when that is empty; the server book is consulted only when no local
            /// document matches, and there only InternetAddress is read. An empty string means
            /// nothing was found. Library errors are wrapped in PIMAdapterException.
            /// </summary>
            public string GetEmailAddressByResolving(string shortName)
            {
                string SMTPAddress = "";


                // Non-empty names are lowercased before being used as a view key.
                if (!shortName.Equals("")) shortName = shortName.ToLower();

                try
                {
                    
                    NotesDocument LNContactDocument = GetLNContactByKey(shortName);

                    if (LNContactDocument != null)
                    {
                        SMTPAddress = GetLNDocumentItemValueString(LNContactDocument, "InternetAddress");
                        // When the local document is found but both fields are empty, the result
                        // stays empty; the server address book is not tried in that case.
                        if (SMTPAddress.Equals("") == true)
                            SMTPAddress = GetLNDocumentItemValueString(LNContactDocument, "MailAddress"); 
                    }
                    else
                    {
                        NotesDocument LNPersonDocument = GetLNPersonByKey(shortName);

                        if (LNPersonDocument != null)
                        {
                            SMTPAddress = GetLNDocumentItemValueString(LNPersonDocument, "InternetAddress");
                        }
                        else
                        {
                            SMTPAddress = string.Empty;
                        }
                    }


                }
                catch (Exception exception)
                {
                    PIMAdapterException appException = new PIMAdapterException("Exception while getting Email Address By Resolving.", exception);
                    throw appException;
                }

                return (SMTPAddress);
            }


            /// <summary>
            /// Name lookup into recipients is not done by this adapter; the call always returns
            /// null.
            /// </summary>
            public IPIMRecipients GetRecipientFromName(object owner, string shortName)
            {
                return null;
            }

            /// <summary>
            /// Returns a new, empty PIMRecipient; no user data is read from the session.
            /// </summary>
            public IPIMRecipient GetCurrentUser()
            {
                IPIMRecipient recipient = null;

                try
                {
                    recipient = new PIMRecipient();

                    return (recipient);
                }
                catch (Exception exception)
                {
                    PIMAdapterException appException = new PIMAdapterException("Exception while getting the current user.", exception);
                    throw appException;
                }
            }

            /// <summary>
            /// No address book is shown; the call always returns null, in line with
            /// CanDisplayAddressBook being false.
            /// </summary>
            public IPIMRecipients DisplayAddressBook(object owner, string shortName, params string[] buttons)
            {
                return null;
            }

            /// <summary>
            /// Returns a new, empty PIMMailItem for the caller to fill before passing it to
            /// SendSummaryMail.
            /// </summary>
            public IPIMMailItem GetMailItemObject()
            {

                IPIMMailItem mailItem = null;
                try
                {
                    mailItem = new PIMMailItem();
                }
                catch (Exception e)
                {
                    throw new PIMAdapterException("Cannot create Lotus Notes Mail Object", e);
                }

                return mailItem;

            }






            #endregion

            #region LN Access Methods
        
            /// <summary>
            /// Opens the user's mail database once and caches it. The server and file come from the
            /// MailServer and MailFile system environment variables; if opening on that server
            /// gives null, a second attempt opens the same file name locally. The cached handle is
            /// reused until UnInitializeAdapter clears it.
            /// </summary>
            private Domino.NotesDatabase GetCalendarDB()
            {
                if (CalendarDB == null)
                {
                    string Server = s.GetEnvironmentString("MailServer", true);
                    string Mailfile = s.GetEnvironmentString("MailFile", true);

                    CalendarDB = s.GetDatabase(Server, Mailfile, false);
                    if (CalendarDB == null)
                    {
                        CalendarDB = s.GetDatabase("", Mailfile, false);
                    }

                }

                return CalendarDB;
            }

            /// <summary>
            /// Opens the address book named by the NAMES environment variable from the local
            /// machine and caches it in LocalNABDB.
            /// </summary>
            private Domino.NotesDatabase GetLocalNABDatabase()
            {
                if (LocalNABDB == null)
                {
                    string NAMESFile = s.GetEnvironmentString("NAMES", true);
                    LocalNABDB = s.GetDatabase("", NAMESFile, false);
                }
                return LocalNABDB;
            }

            /// <summary>
            /// Opens the same NAMES file on the mail server and caches it in ServerNABDB; the
            /// server version is used for person lookups after the local book has no match.
            /// </summary>
            private Domino.NotesDatabase GetServerNABDatabase()
            {
                if (ServerNABDB == null)
                {
                    string Server = s.GetEnvironmentString("MailServer", true);
                    string NAMESFile = s.GetEnvironmentString("NAMES", true);
                    ServerNABDB = s.GetDatabase(Server, NAMESFile, false);
                }


                return ServerNABDB;
            }

            /// <summary>
            /// Returns the Calendar view entries whose key falls in the date range. Both bounds are
            /// cut to calendar days, so time of day is dropped.
            /// </summary>
            private Domino.NotesViewEntryCollection getAllLNAppointments(DateTime startDate, DateTime endDate)
            {
                // The "/" in this custom format is the current culture's date separator, and the
                // text is then parsed back by the session's CreateDateTime.
                string startDateText = startDate.ToString("MM/dd/yyyy");
                string endDateText = endDate.ToString("MM/dd/yyyy");
                NotesDateTime LNStartDateTime = s.CreateDateTime(startDateText);
                NotesDateTime LNEndDateTime = s.CreateDateTime(endDateText);
                NotesDateRange LNDateRange = s.CreateDateRange();
                LNDateRange.StartDateTime = LNStartDateTime;
                LNDateRange.EndDateTime = LNEndDateTime;
                 

                NotesView LNCalendarView = GetCalendarDB().GetView("Calendar");
                // The false argument asks for non-exact key matching against the date range.
                return LNCalendarView.GetAllEntriesByKey(LNDateRange, false);


            }

            /// <summary>
            /// Finds a calendar document through the "($ApptUNID)" view, keyed by the appointment's
            /// unique ID. Returns null when the database or view cannot be opened or no document
            /// matches.
            /// </summary>
            private Domino.NotesDocument GetLNAppointmentByKey(string uniqueID)
            {

                Domino.NotesDatabase CalendarDB = GetCalendarDB();
                if (CalendarDB != null)
                {
                    Domino.NotesView CalendarView = CalendarDB.GetView("($ApptUNID)");
                    if (CalendarView != null)
                    {
                        // The key is trimmed and matched exactly, so surrounding whitespace in
                        // uniqueID does not matter but any other difference does.
                        return CalendarView.GetDocumentByKey(uniqueID.Trim(), true);
                    }
                }
                return null;
            }


            /// <summary>
            /// Looks the name up in the server address book's "($Users)" view; returns null when
            /// the database, view or document is not found.
            /// </summary>
            private Domino.NotesDocument GetLNPersonByKey(string shortName)
            {
                Domino.NotesDocument LNPerson = null;

                Domino.NotesDatabase PersonsDB = GetServerNABDatabase();
                if (PersonsDB != null)
                {
                    Domino.NotesView PersonsView = PersonsDB.GetView("($Users)");
                    if (PersonsView != null)
                    {
                        // Matching is not exact, so a key can select a document whose view key
                        // only starts with it.
                        LNPerson = PersonsView.GetDocumentByKey(shortName, false);
                    }
                }
                return LNPerson;
            }

            /// <summary>
            /// Same lookup as GetLNPersonByKey but against the local address book, which
            /// GetEmailAddressByResolving tries first.
            /// </summary>
            private Domino.NotesDocument GetLNContactByKey(string shortName)
            {
                Domino.NotesDocument LNContact = null;

                Domino.NotesDatabase ContactsDB = GetLocalNABDatabase();
                if (ContactsDB != null)
                {
                    Domino.NotesView ContactsView = ContactsDB.GetView("($Users)");
                    if (ContactsView != null)
                    {
                        LNContact = ContactsView.GetDocumentByKey(shortName, false);
                    }
                }
                return LNContact;
            }














            #endregion

            #region Helper Functions


            /// <summary>
            /// Copies one calendar document into a new PIMAppointment, taking start and end from
            /// the arguments and every other property from the document. Because of this split,
            /// GetMeetings can produce one appointment per occurrence of the same document, each
            /// with its own times. Recipient population resolves every address through the address
            /// books, so this call performs several database lookups per recipient.
            /// </summary>
            private IPIMAppointment PopulatePIMApptFromLNAppt(Domino.NotesDocument LNAppointmentDocument, DateTime startTime, DateTime endTime)
            {

                IPIMAppointment appt = new PIMAppointment();
           
                DateTime initialStartTime = startTime;
                DateTime initialEndTime = endTime;
                // Duration is stored in whole minutes, with any fraction truncated by the cast:
                // 09:00 to 10:30 gives 90.
                TimeSpan ts = initialEndTime.Subtract(initialStartTime);
                int persistedDuration = (int)ts.TotalMinutes;

                appt.Body = GetLNDocumentItemValueString(LNAppointmentDocument, "Body");              
                appt.Duration = persistedDuration;                      
                appt.EndTime= initialEndTime;
                appt.Importance = GetDeliveryPriority(LNAppointmentDocument);
                appt.IsRecurring = IsRecurring(LNAppointmentDocument);
                appt.LastModificationTime = (DateTime)LNAppointmentDocument.LastModified;
                appt.Location = GetLNDocumentItemValueString(LNAppointmentDocument, "Location");
                appt.MeetingStatus = GetMeetingStatus(LNAppointmentDocument);
                appt.Organizer = FormatLNName(GetLNDocumentItemValueString(LNAppointmentDocument, "Principal"));                
                // The stored alarm offset is negated, so a stored -15 becomes 15 minutes before
                // start.
                appt.ReminderMinutesBeforeStart = -GetLNDocumentItemValueInt(LNAppointmentDocument, "$AlarmOffset");
                appt.RequiredAttendees = GetLNDocumentItemValueFormattedNameList(LNAppointmentDocument, "RequiredAttendees");
                appt.ResponseRequested = ResponseRequested(LNAppointmentDocument);            
                appt.StartTime = initialStartTime;
                appt.Subject = GetLNDocumentItemValueString(LNAppointmentDocument, "Subject");
                appt.UniqueId = LNAppointmentDocument.UniversalID;
                appt.UnRead = false;
                // Recipients come from the SendTo, RequiredAttendees, CopyTo and BlindCopyTo
                // items; see PopulateRecipients.
                appt.Recipients = PopulateRecipients(LNAppointmentDocument);             
                appt.ResponseStatus = GetResponseStatus(LNAppointmentDocument);
                appt.Sensitivity = GetSensitivity(LNAppointmentDocument);
                appt.RecurrenceState = GetRecurrenceState(LNAppointmentDocument);
                appt.Attachments = PopulateAttachments(LNAppointmentDocument);


                
                
                return appt;        
            }

        /// <summary>
        /// Lists the file attachments in the Body rich-text item, in the order of its embedded
        /// objects. Non-file embedded objects are skipped, exactly as in GetLNAttachment, so a
        /// position in this collection is the attachmentIndex SaveAttachmentAs expects. A missing
        /// or non-rich-text Body gives an empty collection.
        /// </summary>
        private IPIMAttachments PopulateAttachments(NotesDocument LNAppointmentDocument)
        {
            IPIMAttachments atts = new PIMAttachments();

            if (LNAppointmentDocument.HasItem("Body") && LNAppointmentDocument.GetFirstItem("Body") is NotesRichTextItem)
            {
                NotesRichTextItem rtItem =
                  (NotesRichTextItem)LNAppointmentDocument.GetFirstItem("Body");
                System.Array LNRTEmbeddedObjects = (System.Array)rtItem.EmbeddedObjects;
                if (LNRTEmbeddedObjects != null)
                {
                    foreach (NotesEmbeddedObject embeddedObject in LNRTEmbeddedObjects)
                    {
                        if (embeddedObject.type == EMBED_TYPE.EMBED_ATTACHMENT)
                        {
                            IPIMAttachment attachment;
                            attachment = new PIMAttachment();
                            attachment.Type = AttachmentType.olFileAttachment;
                            attachment.DisplayName = embeddedObject.Name;
                            // DisplayName takes the embedded object's Name and FileName its
                            // Source.
                            attachment.FileName = embeddedObject.Source;
                            atts.Add(attachment);
                        }
                    }
                }
            }
            return atts;
        }

        /// <summary>
        /// Builds the recipient list from four items: SendTo and RequiredAttendees become To
        /// recipients, CopyTo becomes CC and BlindCopyTo becomes BCC. Every non-empty entry is
        /// shortened to its common name and resolved through GetEmailAddressByResolving, falling
        /// back to the raw entry when resolution returns empty. A name present in more than one
        /// item is added once for each.
        /// </summary>
        private IPIMRecipients PopulateRecipients(NotesDocument LNAppointmentDocument)
            {
                IPIMRecipients recipients = new PIMRecipients();


                // SendTo field
                System.Array RecipientAddresses = (System.Array)LNAppointmentDocument.GetItemValue("SendTo");
                if (RecipientAddresses != null)
                {
                    foreach (string RecipientAddress in RecipientAddresses)
                    {
                        // Empty strings in the item's value list are skipped and produce no
                        // recipient.
                        if (RecipientAddress != "")
                        {
                            IPIMRecipient recip = new PIMRecipient();

                            recip.Name = FormatLNName(RecipientAddress);
                            recip.Address = GetEmailAddressByResolving(RecipientAddress);
                            if (recip.Address.Equals(""))
                                recip.Address = RecipientAddress;
                            recip.Type = PIMAdapter.RecipientType.olTo;
                            recipients.Add(recip);
                        }

                    }
                }

                // RequiredAttendees field
                RecipientAddresses = (System.Array)LNAppointmentDocument.GetItemValue("RequiredAttendees");
                foreach (string RecipientAddress in RecipientAddresses)
                {
                    if (RecipientAddress != "")
                    {
                        IPIMRecipient recip = new PIMRecipient();

                        recip.Name = FormatLNName(RecipientAddress);
                        recip.Address = GetEmailAddressByResolving(RecipientAddress);
                        if (recip.Address.Equals(""))
                            recip.Address = RecipientAddress;
                        recip.Type = PIMAdapter.RecipientType.olTo;
                        recipients.Add(recip);
                    }

                }

                // CopyTo field
                RecipientAddresses = (System.Array)LNAppointmentDocument.GetItemValue("CopyTo");
                foreach (string RecipientAddress in RecipientAddresses)
                {
                    if (RecipientAddress != "")
                    {
                        IPIMRecipient recip = new PIMRecipient();

                        recip.Name = FormatLNName(RecipientAddress);
                        recip.Address = GetEmailAddressByResolving(RecipientAddress);
                        if (recip.Address.Equals(""))
                            recip.Address = RecipientAddress;
                        recip.Type = PIMAdapter.RecipientType.olCC;
                        recipients.Add(recip);
                    }

                }

                // BlindCopyTo field
                RecipientAddresses = (System.Array)LNAppointmentDocument.GetItemValue("BlindCopyTo");
                foreach (string RecipientAddress in RecipientAddresses)
                {
                    if (RecipientAddress != "")
                    {
                        IPIMRecipient recip = new PIMRecipient();
                        recip.Name = FormatLNName(RecipientAddress);
                        recip.Address = GetEmailAddressByResolving(RecipientAddress);
                        if (recip.Address.Equals(""))
                            recip.Address = RecipientAddress;
                        recip.Type = PIMAdapter.RecipientType.olBCC;
                        recipients.Add(recip);
                    }

                }
                return recipients;
            }   

            /// <summary>
            /// A document counts as recurring only when the first value of its Repeats item is "1".
            /// </summary>
            private bool IsRecurring(Domino.NotesDocument LNAppointmentDocument)
            {
                if (GetLNDocumentItemValueString(LNAppointmentDocument, "Repeats").Equals("1") == true)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// True when the first value of SendTo or of CopyTo is non-empty; BlindCopyTo is not
            /// considered.
            /// </summary>
            private bool ResponseRequested(Domino.NotesDocument LNAppointmentDocument)
            {
                if (GetLNDocumentItemValueString(LNAppointmentDocument, "SendTo").Equals("") == false)
                {
                    return true;
                }

                if (GetLNDocumentItemValueString(LNAppointmentDocument, "CopyTo").Equals("") == false)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// NoticeType "C" maps to cancelled and "A" to a meeting; any other value, including
            /// empty, maps to a non-meeting.
            /// </summary>
            private MeetingStatus GetMeetingStatus(Domino.NotesDocument LNAppointmentDocument)
            {
                string LNMeetingStatusString = GetLNDocumentItemValueString(LNAppointmentDocument, "NoticeType");


                if (LNMeetingStatusString.Equals("C"))
                {
                    return MeetingStatus.olMeetingCancelled;
                }
                else if (LNMeetingStatusString.Equals("A"))
                {
                    return MeetingStatus.olMeeting;
                }
                else
                {
                    return MeetingStatus.olNonMeeting;
                }
            }
            /// <summary>
            /// DeliveryPriority letters H, N and L map to High, Normal and Low; any other value,
            /// including empty, is treated as Normal.
            /// </summary>
            private Importance GetDeliveryPriority(Domino.NotesDocument LNDocument)
            {
                string LNDeliveryPriorityValue = GetLNDocumentItemValueString(LNDocument, "DeliveryPriority");
                if (LNDeliveryPriorityValue.Equals("H"))
                {
                    return Importance.High;
                }
                else if (LNDeliveryPriorityValue.Equals("N"))
                {
                    return Importance.Normal;
                }
                else if (LNDeliveryPriorityValue.Equals("L"))
                {
                    return Importance.Low;
                }
                else
                {
                    return Importance.Normal;
                }
            }

            /// <summary>
            /// Compares common names, so different hierarchical forms of the same name still match:
            /// when the document's Principal is the session user, the status is azException,
            /// otherwise azFree.
            /// </summary>
            private ResponseStatus GetResponseStatus(Domino.NotesDocument LNDocument)
            {
                string principalName = FormatLNName(GetLNDocumentItemValueString(LNDocument, "Principal"));
                string userName = FormatLNName(s.UserName);
            
                if (principalName.Equals(userName))
                {
                    
                    return ResponseStatus.azException;                 
                }
                return ResponseStatus.azFree;
            }
        

            /// <summary>
            /// Only an OrgConfidential value of "1" is reported, and it maps to Personal;
            /// everything else is Normal.
            /// </summary>
            private Sensitivity GetSensitivity(Domino.NotesDocument LNDocument)
            {
                if (GetLNDocumentItemValueString(LNDocument, "OrgConfidential").Equals("1"))
                {
                    return Sensitivity.Personal;
                }
                return Sensitivity.Normal;
            }
        

            /// <summary>
            /// For a repeating document, the appointment is the master when its StartDate falls on
            /// the same calendar day as RepeatStartDate and an occurrence otherwise; non-repeating
            /// documents are olApptNotRecurring.
            /// </summary>
            private RecurrenceState GetRecurrenceState(Domino.NotesDocument LNDocument)
            {
                string Repeats = GetLNDocumentItemValueString(LNDocument, "Repeats");
                if (Repeats.Equals("1"))
                {
                     
                    DateTime appointmentDate=GetLNDocumentItemValueDateTime(LNDocument,"StartDate");
                                            
                    DateTime repeatStartDate=GetLNDocumentItemValueDateTime(LNDocument,"RepeatStartDate"); 
                    // Only year, month and day are compared, so times of day on the two dates do
                    // not affect the result.
                    if (appointmentDate.Year==repeatStartDate.Year && appointmentDate.Month==repeatStartDate.Month &&
                            appointmentDate.Day==repeatStartDate.Day)
                        return RecurrenceState.olApptMaster;
                    else return RecurrenceState.olApptOccurrence;


                }

                return RecurrenceState.olApptNotRecurring;
           
            }     
  

            /// <summary>
            /// Returns only the first value of a possibly multi-value item; that value must be a
            /// string, or the cast throws InvalidCastException.
            /// </summary>
            private string GetLNDocumentItemValueString(Domino.NotesDocument LNDocument, string fieldName)
            {
                System.Array LNValues = (System.Array)LNDocument.GetItemValue(fieldName);
                return ((string)LNValues.GetValue(0));
            }

            /// <summary>
            /// Reads the first value as an integer whether the item holds a number or text; an
            /// empty string and any other value type give 0.
            /// </summary>
            private int GetLNDocumentItemValueInt(Domino.NotesDocument LNDocument, string fieldName)
            {
                System.Array LNValues = (System.Array)LNDocument.GetItemValue(fieldName);

                if (LNValues.GetValue(0) is double)
                {
                    // Numbers arrive as double and go through ToString before parsing, so 15.0
                    // becomes "15" and then 15; a fractional value such as 7.5 does not parse and
                    // int.Parse throws FormatException.
                    return int.Parse(LNValues.GetValue(0).ToString());
                }
                else if (LNValues.GetValue(0) is string)
                {
                    if (LNValues.GetValue(0).Equals("") == false)
                    {
                        return int.Parse((string)LNValues.GetValue(0));
                    }
                    else
                    {
                        return 0;
                    }
                }
                else 
                    return 0;
            }

            /// <summary>
            /// Returns the first value when it is a DateTime; for any other value type, such as an
            /// empty text value, it returns the fixed fallback built in the else branch instead of
            /// throwing.
            /// </summary>
            private DateTime GetLNDocumentItemValueDateTime(Domino.NotesDocument LNDocument, string fieldName)
            {
                System.Array LNValues = (System.Array)LNDocument.GetItemValue(fieldName);
                if (LNValues.GetValue(0) is DateTime)
                {
                    return (DateTime)LNValues.GetValue(0);
                }
                else
                    return new DateTime(2000, 1, 1);
            }

            /// <summary>
            /// Joins the common names from a multi-value item with ", ". Empty entries add nothing
            /// and no separator, and the trailing separator is trimmed: two names X and Y produce
            /// "X, Y, ", which becomes "X, Y".
            /// </summary>
            private string GetLNDocumentItemValueFormattedNameList(Domino.NotesDocument LNDocument, string fieldName)
            {
                System.Array RecipientsArray = (System.Array)LNDocument.GetItemValue(fieldName);
                StringBuilder sbRecipientList=new StringBuilder(500);
                string recipSeparator=", ";
                foreach (string LNRecipient in RecipientsArray)
                {
                    sbRecipientList.Append(FormatLNName(LNRecipient));
                    if (!LNRecipient.Equals(""))
                        sbRecipientList.Append(recipSeparator);
                }
                string newRecipients = sbRecipientList.ToString();
                if (newRecipients.EndsWith(recipSeparator))
            {
                    newRecipients = newRecipients.Trim();
                    newRecipients = newRecipients.TrimEnd(new char[] { ',' });
                }
                return (newRecipients);
        }

            /// <summary>
            /// Converts a hierarchical name to its common-name part through a session name object;
            /// an empty input returns empty without touching the session.
            /// </summary>
            private string FormatLNName(string LNName)
            {
                if (LNName.Equals(""))
                    return "";
                Domino.NotesName tmpName = s.CreateName(LNName, "en");
                return (tmpName.Common);

            }


            /// <summary>
            /// Returns the file attachment at a zero-based position among file attachments only, or
            /// null when Body is missing, not rich text, has no embedded objects, or holds fewer
            /// attachments than needed.
            /// </summary>
            private NotesEmbeddedObject GetLNAttachment(NotesDocument LNDocument, int attachmentIndex)
            {
                NotesEmbeddedObject LNAttachment = null;

                if (LNDocument.HasItem("Body") && LNDocument.GetFirstItem("Body") is NotesRichTextItem)
                {
                    NotesRichTextItem rtItem =
                      (NotesRichTextItem)LNDocument.GetFirstItem("Body");
                    System.Array LNRTEmbeddedObjects = (System.Array)rtItem.EmbeddedObjects;
                    if (LNRTEmbeddedObjects == null) return null;
                    int Index = 0;
                    foreach (NotesEmbeddedObject embeddedObject in LNRTEmbeddedObjects)
                    {
                        if (embeddedObject.type == EMBED_TYPE.EMBED_ATTACHMENT)
                        {
                            // The post-increment compares before counting: with embedded objects
                            // [non-file, file, file] and attachmentIndex 1, the second file is
                            // returned.
                            if ((Index++) == attachmentIndex)
                            {
                                LNAttachment = embeddedObject;
                                break;
                            }
                        }
                    }
                }
                return LNAttachment;
            }

            #endregion


            #endregion


            #region IPIMAdapter Members


            /// <summary>
            /// Returns the session user's common name as the profile; this member does not catch
            /// errors.
            /// </summary>
            public string GetCurrentProfileInUse()
            {
                return s.CommonUserName;
            }

            /// <summary>
            /// Only mailItem is used: the task item, attachTaskObject and the file name are ignored
            /// and the mail goes out through SendSummaryMail, with its result and exceptions.
            /// </summary>
            public bool SendActionItemMail(IPIMTaskItem taskItem, IPIMMailItem mailItem, bool attachTaskObject, string fileNameWithoutExtn)
            {
                logger.Info("------- LOTUSNOTES: Sending Action Item Email --------");
                return SendSummaryMail(mailItem);
            }

            /// <summary>
            /// No task object is created here; the call always returns null.
            /// </summary>
            public IPIMTaskItem GetTaskItemObject()
            {
                return null;
            }

            /// <summary>
            /// Scans running processes for one named NLNOTES, compared without case. Any error
            /// while listing processes is swallowed and reported as false.
            /// </summary>
            public bool IsPIMClientRunning()
		    {   
			    Process[] processList;
			    try
			    {
			        processList = Process.GetProcesses(); 

			        foreach(Process process in processList)
			        {
				        if("NLNOTES" == process.ProcessName.ToUpper())
				        {
					        return true;
				        }
			        }
                }
                catch (Exception)
                {
                }

			    return false;	
          
		    } 

        /// <summary>
        /// Always false, matching DisplayAddressBook, which shows nothing and returns null.
        /// </summary>
        public bool CanDisplayAddressBook
        {
            get { return false; }
        }
        
        #endregion

    }
    
}
