/*
 * Implements IPIMAdapter for Outlook, mostly through a Redemption RDOSession and partly through
 * the Outlook object model. It reads calendar appointments into the PIM types, with their
 * recipients, attachments and custom form fields, builds and sends mail, resolves names to email
 * addresses and shows the address book. Every method shares the connection fields olApplication,
 * olNameSpace and rdoSession, and dereferences them without setting them; UnInitializeAdapter logs
 * off, releases and nulls them. Many methods catch COMException and, on RPC_SERVER_UNAVAIALBLE,
 * call HandleRpcServerError, which tears the connection down and lets the caller return whatever
 * partial result it had built; most other failures are logged and rethrown as PIMAdapterException.
 * Appointment reading goes through PopulatePIMApptFromRDOAppt or PopulatePIMApptFromRecurringAppt,
 * which share the lazily resolved propertyID used to read the global object ID.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using OblaVan.RentaDor.PIMAdapter;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Utils;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;
using CoreObjects.C3.Services;
using Redemption;
using OblaVan.RentaDor.Components;
using Exception = System.Exception;

namespace OblaVan.RentaDor.PIMAdapter
{
    public partial class PIMAdapter : IPIMAdapter
    {
        /// <summary>
        /// sp2ObjectID and sp2Guid together name the property that GetIDsFromNames turns into a
        /// property tag for the global object ID; sp2ObjectID is kept as an object and passed to
        /// that call as is.
        /// </summary>
        object sp2ObjectID = 3;
        /// <summary>
        /// Passed wherever an optional COM argument is left out, as in Attachments.Add and
        /// ShowAddressBook.
        /// </summary>
        object MISSING = System.Type.Missing;
        /// <summary>
        /// Int32.MinValue marks the tag as not yet resolved. Whichever of
        /// PopulatePIMApptFromRDOAppt, PopulatePIMApptFromRecurringAppt, GetGlobalObjectID or
        /// GetEntryIDFromGID runs first resolves it from the item at hand, and later calls reuse
        /// the stored value for the life of this adapter instance.
        /// </summary>
        int propertyID = Int32.MinValue;
        private const int OL_2003_SP2_BUILD_NUM = 6568;
        private const int OL_2003_VER_NUM = 11;
        /// <summary>
        /// Starts empty; the parameterless InitializeAdapter passes it on, and ProfileName returns
        /// it.
        /// </summary>
        string profileName = string.Empty;
        
        /// <summary>
        /// The MS_* names are user field names that PopulateCustomFormData reads from each
        /// appointment through GetUserProperty; a field that is absent yields an empty string.
        /// </summary>
        private const string MS_LAST_UPDATED2 = "LASTUPDATEDTIME2";
        private const string MS_AGENDA_ITEMS2 = "MSAGENDA2";
        private const string MS_MEETING_URL2 = "MSMEETINGURL2";
        private const string MS_DIAL_NUMBER2 = "MSDIALNUMBER2";
        private const string MS_PARTICIPANT_CODE2 = "MSPARTICIPANTCODE2";
        private const string MS_INTL_NUMBER2 = "MSINTLNUMBER2";
        private const string MS_HOST_CODE2 = "MSHOSTCODE2";
        private const string MS_WEB_LOGIN2 = "MSWEBLOGIN2";
        private const string MS_WEB_PASSWORD2 = "MSWEBPASSWORD2";
        /// <summary>
        /// HandleRpcServerError shows its warning box only when the current thread carries this
        /// name, so on other threads a lost connection is torn down without any UI.
        /// </summary>
        private const string MAIN_APP_THREAD = "MainApplicationThread";
        /// <summary>
        /// These codes are compared with COMException.ErrorCode, which is a signed int. The int
        /// constants are stored already converted; the uint ones are converted with
        /// unchecked((int)...) where they are compared.
        /// </summary>
        private const int RPC_SERVER_UNAVAIALBLE = unchecked((int) 0x800706BA);
        private const uint CATASTROPIC_ERROR = unchecked((uint)0x8000FFFF);
        private const int LOGON_CANCELLED = unchecked((int) 0x86220009);
        private const uint LOGON_CANCELLED2 = unchecked((uint) 0x80040113);
        private const uint ITEM_DELETED1 = 0xD494010F;
        private const uint ITEM_DELETED2 = 0xBBC4010A;         
        private const int MAPI_E_USER_CANCEL = unchecked((int) 0x80040113);
        private const int REDEMPTION_NOT_REGISTERED = unchecked((int)0x80040154);
        /// <summary>
        /// Compared with the exception's Message text rather than an error code, so a match happens
        /// only when the message is exactly this string.
        /// </summary>
        private const string DELETED_MEETING_ITEM = "The message you specified cannot be found.";
        private const string sp2Guid = "{6ED8DA90-450B-101B-98DA-00AA003F1305}";
        /// <summary>
        /// Compared with RDOAddressEntry.Type: entries of this type are expanded into their members
        /// when meeting attendees or address book picks are read, and they are refused when a
        /// single email address is resolved.
        /// </summary>
        private const string PERSONAL_DISTLIST = "MAPIPDL";
        /// <summary>
        /// The property tags and values below are written onto every mail that GetRDOMailItem
        /// creates, before any of its content is set.
        /// </summary>
        private const int PR_INETMAIL_OVERRIDE_FORMAT = 0x59020003;
        private const int INETMAIL_OVERRIDE_FORMAT_VALUE = 0x00160000;
        private const int PR_MSG_EDITOR_FORMAT = 0x59090003;
        private const int EDITOR_FORMAT_HTML = 2;

        ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(PIMAdapter));
        /// <summary>
        /// Only UnInitializeAdapter takes this lock; the other methods read the connection fields
        /// without it.
        /// </summary>
        private object lockObject = new object();
        private Microsoft.Office.Interop.Outlook.Application olApplication = null;
        private Microsoft.Office.Interop.Outlook.NameSpace olNameSpace = null;
        /// <summary>
        /// Most reading, resolving and sending goes through this session. It is null after
        /// UnInitializeAdapter, so anything that runs afterwards and dereferences it fails unless
        /// it checks for null first.
        /// </summary>
        private Redemption.RDOSession rdoSession = null;

        public string ProfileName
        {
            get { return profileName; }
        }

        /// <summary>
        /// Set through ParentWindow. ModalWindow casts it to IWin32Window for the RPC warning box,
        /// and DisplayAddressBook casts it to Form to switch the wait cursor.
        /// </summary>
        object parentWindow;
        /// <summary>
        /// When true, both GetMeetingItem overloads find items through
        /// GetMeetingItemFromGlobalObjectID instead of opening them by EntryID; it starts false.
        /// </summary>
        bool useGlobalObjectId = false;
        private IWin32Window ModalWindow
        {
            // A direct cast: null stays null, and any other object that is not an IWin32Window
            // throws InvalidCastException.
            get { return (IWin32Window)parentWindow; }     
        }
        
        #region CONSTRUCTOR AND INTERFACE METHODS

        public PIMAdapter()
        {
            
        }

        public bool IsStoreOnline
        {
            // Always reports true; no store state is checked.
            get { return true; }
        }

        /// <summary>
        /// Get the PIM Version
        /// </summary>
        public string PIMVersion
        {
            get 
            {
                // Read from rdoSession on every call, so it needs a live session; after
                // UnInitializeAdapter the null session makes this getter throw.
                return rdoSession.OutlookVersion;
            }
        }

        /// <summary>
        /// Get the PIM type.
        /// </summary>
        public string PIMType
        {
            // This text is also put into the RPC warning message shown by HandleRpcServerError.
            get { return "Outlook"; }
        }

        public object ParentWindow
        {
            set { parentWindow = value; }     
            get { return parentWindow; }     
        }

        public bool CanDisplayAddressBook
        {
            get { return true; }
        }

        public bool InitializeAdapter()
        {
            // Uses the stored profileName, which stays empty unless something assigns it.
            return InitializeAdapter(profileName);
        }

        private void OnApplication_Quit()
        {
            // Any exception from General.ReleasePIMInstance is logged at debug level only, so this
            // handler never throws back to its caller.
            try
            {
                logger.Debug("Encountered Application Quit. Raising the quit event");
                General.ReleasePIMInstance();
            }
            catch (Exception ex)
            {
                logger.Debug("Exception in OnApplication_Quit", ex);
            }
        }


        /// <summary>
        /// Release COM references
        /// </summary>
        public void UnInitializeAdapter()
        {
            logger.Info("UnInitializing Adpater...");
            try
            {
                // The whole teardown runs under the lock, so two callers cannot log off or release
                // the same objects at once.
                lock (lockObject)
                {
                    if (olApplication != null)
                    {
                        logger.Info("Check the explorer count...");
                        // GetOLExplorerCount returns -1 when the explorers cannot be read, so a
                        // broken connection takes the same path as zero explorers and Outlook is
                        // logged off and told to quit. With 2 open explorers, Outlook is left
                        // running and only this adapter's COM reference is released.
                        int explorersCount = GetOLExplorerCount(olApplication);
                        if (explorersCount <= 0)
                        {
                            logger.Info("Logoff and quit outlook...");
                            //Logoff if the number of explorers is zero. Should NOT logoff when there are multiple explorer instances
                            if (olNameSpace != null)
                            {
                                olNameSpace.Logoff();
                            }
                            //Release out look application
                            olApplication.Quit();
                        }
                        // Runs whether or not Quit was called, so the reference this adapter holds
                        // is dropped in both cases.
                        if (Marshal.IsComObject(olApplication)) Marshal.ReleaseComObject(olApplication);
                    }
                    // The Redemption session is logged off only when it reports being logged on; a
                    // session that is already logged off is just dropped.
                    if (rdoSession != null && rdoSession.LoggedOn)
                    {
                        logger.Info("Logoff rdoSession...");
                        rdoSession.Logoff();
                    }

                    // Reset the data
                    rdoSession = null;
                    // Once these are null, later calls that dereference them fail; GetCurrentUser
                    // and ResolveEmailAddressFromRdoAddressBook check rdoSession for null before
                    // using it.
                    olNameSpace = null;
                    olApplication = null;

                    //Ask the system to forcefully release unused objects
                    logger.Info("Force garbage collection...");
                    // Collecting right after dropping the references lets runtime callable
                    // wrappers that are no longer referenced be finalized and release their COM
                    // objects.
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed, so this method never throws. A failure
                // partway through skips the remaining steps: if Quit throws, the session is not
                // logged off and the fields keep their values.
                logger.Error("Exception thrown in UnInitializeAdapter", ex);
            }
            logger.Debug("Exiting UnInitializeAdapter");

        }
        #endregion

        /// <summary>
        /// This is the new method to check for PIM's presence.
        /// </summary>
        /// <returns></returns>
        public bool IsPIMClientRunning()
        {
            try
            {
                // ProcessName carries no extension and is upper-cased before the comparison, so
                // any casing of the process name matches. The first match returns true; an
                // exception while listing or reading processes returns false.
                Process[] oProcess = Process.GetProcesses();
                foreach (Process proc in oProcess)
                {
                    if ("OUTLOOK" == proc.ProcessName.ToUpper())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Got exception in IsPIMClientRunning.", ex);
            }
            return false;
        }

        private int GetOLExplorerCount(Microsoft.Office.Interop.Outlook.Application olApp)
        {
            // -1 is returned when olApp is null, when Explorers is null, or when reading the count
            // throws.
            int explorersCount = -1;
            try
            {
                if (olApp != null)
                {
                    Microsoft.Office.Interop.Outlook.Explorers explorers = olApp.Explorers;
                    if (explorers != null)
                    {
                        explorersCount = explorers.Count;
                    }
                }
            }
            catch
            {
                // catch RPC rejected remote procedure call failed exceptions
                logger.Debug("Got exception in GetOLExplorerCount.");
            }
            return explorersCount;
        }

        /// <summary>
        /// Handles RPC server connection failures. This method unintializes and reinitializes the outlook adapter.
        /// </summary>
        private void HandleRpcServerError()
        {
            try
            {
                logger.Warn("Connection to Outlook lost...reestablish connection");
                // The warning box uses the resource string formatted with PIMType and appears only
                // on the main application thread. The teardown that follows nulls the connection
                // fields, and the catch blocks that call this method then return the partial
                // result they had built.
                if (Thread.CurrentThread.Name == MAIN_APP_THREAD)
                {
                    MessageBoxExManager.ShowMessage(ModalWindow, string.Format(Utils.GetApplicationResourceString("message_RPCServerUnavailable"), PIMType),
                                           MessageBoxIcon.Warning);
                }
                UnInitializeAdapter();
            }
            catch (Exception ex)
            {
                logger.Error(@"HandleRpcServerError", ex);
            }
        }

        /// <summary>
        /// It builds attachments object
        /// </summary>
        /// <param name="rdoAppointmentItem">It contains Redemption.RDOAppointmentItem inform of item</param>
        /// <returns>It returns all attachments associatged with item</returns>
        private IPIMAttachments PopulateAttachments(RDOAppointmentItem rdoAppointmentItem)
        {
            // The collection is created before the try, so after an RPC failure the attachments
            // read so far are still returned.
            IPIMAttachments attachments = new PIMAttachments();
            try
            {
                logger.DebugFormat("Total Attachment count= {0}", rdoAppointmentItem.Attachments.Count);
                // Redemption collections are 1-based, so the loop runs from 1 to Count inclusive,
                // and Count is read again on each pass.
                for (int iAttachCnt = 1; iAttachCnt <= rdoAppointmentItem.Attachments.Count; iAttachCnt++)
                {
                    // Each attachment has its own try: one that cannot be read is logged and
                    // skipped while the rest are still added. With 3 attachments where the second
                    // throws, the result holds the first and the third.
                    try
                    {
                        RDOAttachment rdoAttachment = rdoAppointmentItem.Attachments[iAttachCnt];
                        IPIMAttachment attachment = new PIMAttachment();
                        attachment.DisplayName = rdoAttachment.DisplayName;
                        logger.DebugFormat("Attachment[{0}] Display Name:{1}", iAttachCnt, attachment.DisplayName);
                        attachment.Size = rdoAttachment.Size;
                        logger.Debug("Attachment size: " + attachment.Size.ToString());

                        // Only by-reference and by-value attachments get PathName and FileName;
                        // embedded items and OLE objects get a type only, and any other type gets
                        // none of the three from this switch.
                        switch (rdoAttachment.Type)
                        {
                            case rdoAttachmentType.olByReference: //Link to a file
                                attachment.Type = AttachmentType.Reference;
                                attachment.PathName = rdoAttachment.PathName;
                                attachment.FileName = rdoAttachment.FileName;
                                break;

                            case rdoAttachmentType.olByValue: //File attachment
                                attachment.Type = AttachmentType.File;
                                attachment.PathName = rdoAttachment.PathName;
                                attachment.FileName = rdoAttachment.FileName;
                                break;

                            case rdoAttachmentType.olEmbeddeditem: //Embedded message
                                attachment.Type = AttachmentType.EmbeddedItemMessage;
                                break;

                            case rdoAttachmentType.olOLE: //Embedded OLE object
                                attachment.Type = AttachmentType.OleObject;
                                break;
                        }
                        attachments.Add(attachment);
                    }
                    catch (Exception ex)
                    {
                        logger.Debug("Exception while getting the attachment", ex);
                    }
                }
            }
            catch (COMException ex)
            {
                // Only failures outside the per-attachment try reach here, such as reading
                // Attachments.Count. An RPC failure returns the partial collection; any other COM
                // error is rethrown as PIMAdapterException.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    //Handle the situation of calendar upload where user explorer is no longer visible
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"PopulateAttachments", ex);
                    throw new PIMAdapterException(@"Exception while Populating Attachments.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while Populating Attachments.", ex);
                throw new PIMAdapterException(@"Exception while Populating Attachments.", ex);
            }
            return attachments;
        }

        private string GetUserProperty(string propertyName, RDOAppointmentItem rdoAppointmentItem)
        {
            string returnValue = string.Empty;
            // Reads the field by name; a null value becomes an empty string, and any other value
            // is turned into a string with ToString. Exceptions are not caught here and reach the
            // caller's handlers.
            object propertyValue = rdoAppointmentItem.get_Fields(propertyName);
            if (propertyValue != null)
            {
                returnValue = propertyValue.ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// It populates the custom form data to IPIMCustomFormData object based on RDOAppointmentItem
        /// </summary>
        /// <param name="rdoAppointmentItem">It's Redemption.RDOAppointmentItem object on which the data will be used to populate the IPIMCustomFormData</param>
        /// <returns></returns>
        private IPIMCustomFormData PopulateCustomFormData(RDOAppointmentItem rdoAppointmentItem)
        {
            // Every property is filled from its own field, with missing fields as empty strings,
            // so the object returned is never null.
            IPIMCustomFormData customFormData = new PIMCustomFormData();                        
            customFormData.LastUpdated = GetUserProperty(MS_LAST_UPDATED2, rdoAppointmentItem);
            customFormData.AgendaItems = GetUserProperty(MS_AGENDA_ITEMS2, rdoAppointmentItem);
            customFormData.DialInNumber = GetUserProperty(MS_DIAL_NUMBER2, rdoAppointmentItem);
            customFormData.HashCode = GetUserProperty(MS_HOST_CODE2, rdoAppointmentItem);
            customFormData.InternationalNumber = GetUserProperty(MS_INTL_NUMBER2, rdoAppointmentItem);
            customFormData.MeetingRoomURL = GetUserProperty(MS_MEETING_URL2, rdoAppointmentItem);            
            customFormData.ParticipantCode = GetUserProperty(MS_PARTICIPANT_CODE2, rdoAppointmentItem);
            customFormData.WebLogin = GetUserProperty(MS_WEB_LOGIN2, rdoAppointmentItem);
            customFormData.WebPassword = GetUserProperty(MS_WEB_PASSWORD2, rdoAppointmentItem);
            return customFormData;
        }

        /// <summary>
        /// Convert the importance type defined in IPIM interface to Olimportance
        /// </summary>
        /// <param name="importance">IPIMAdapter Importance type</param>
        /// <returns>Microsoft.Office.Interop.Outlook.Imporatance</returns>
        private Microsoft.Office.Interop.Outlook.OlImportance ConvertImportanceToOL(Importance importance)
        {
            // Starts at olImportanceHigh, and an Importance value that matches none of the cases
            // keeps that value.
            OlImportance olImportance = OlImportance.olImportanceHigh;

            switch (importance)
            {
                case Importance.Normal:
                    olImportance = OlImportance.olImportanceNormal;
                    break;
                case Importance.High:
                    olImportance = OlImportance.olImportanceHigh;
                    break;
                case Importance.Low:
                    olImportance = OlImportance.olImportanceLow;
                    break;
            }
            return olImportance;
        }

        private IPIMRecipients PopulateRecipients(RDORecipients rdoRecipients)
        {
            // Only Name is copied and Address is set to an empty string; the GetMeetingItem
            // methods fill Address later by resolving each name. Type is not set here.
            IPIMRecipients recipients = new PIMRecipients();
            foreach (RDORecipient rdoRecipient in rdoRecipients)
            {
                IPIMRecipient recipient = new PIMRecipient();
                recipient.Name = rdoRecipient.Name;
                recipient.Address = string.Empty;
                recipients.Add(recipient);
            }
            return recipients;
        }

        private IPIMRecurrencePattern PopulateRecurrencePattern(RDOAppointmentItem rdoAppointmentItem)
        {
            // Returns null for a non-recurring item, so callers must handle a null pattern.
            IPIMRecurrencePattern recurrencePattern = null;
            if (rdoAppointmentItem.IsRecurring)
            {
                recurrencePattern = new PIMRecurrencePattern();
                RDORecurrencePattern olRecurrencePattern = rdoAppointmentItem.GetRecurrencePattern();

                logger.Debug("Set the recurrence pattern attributes");
                recurrencePattern.DayOfMonth = olRecurrencePattern.DayOfMonth;
                // The mask is passed through GetDaysOfWeek, whose cases each match one exact day
                // value.
                recurrencePattern.DayOfWeekMask = GetDaysOfWeek((rdoDaysOfWeek)olRecurrencePattern.DayOfWeekMask);
                recurrencePattern.Duration = olRecurrencePattern.Duration;
                recurrencePattern.EndTime = olRecurrencePattern.EndTime;
                recurrencePattern.Interval = olRecurrencePattern.Interval;
                recurrencePattern.MonthOfYear = olRecurrencePattern.MonthOfYear;
                recurrencePattern.NoEndDate = olRecurrencePattern.NoEndDate;
                recurrencePattern.Occurences = olRecurrencePattern.Occurrences;
                recurrencePattern.PatternEndDate = olRecurrencePattern.PatternEndDate;
                recurrencePattern.PatternStartDate = olRecurrencePattern.PatternStartDate;
                recurrencePattern.RecurrenceType = GetRecurrenceType(olRecurrencePattern.RecurrenceType);
                recurrencePattern.StartTime = olRecurrencePattern.StartTime;
            }
            return recurrencePattern;
        }

        /// <summary>
        /// The rdoRecurrenceType returned by GetRecurrencePattern is converted to RecurrenceType
        /// and is sent back to the called function
        /// </summary>
        /// <param name="rdoRecType">It is of Outlook.OlRecurrenceType</param>
        /// <returns>It returns RecurrenceType</returns>
        private RecurrenceType GetRecurrenceType(rdoRecurrenceType rdoRecType)
        {
            // Starts at RecursDaily, which is also what an unmatched recurrence type returns.
            RecurrenceType pimRecType = RecurrenceType.RecursDaily;
            switch (rdoRecType)
            {
                case Redemption.rdoRecurrenceType.rdoRecursDaily:
                    pimRecType = RecurrenceType.RecursDaily;
                    break;
                case Redemption.rdoRecurrenceType.rdoRecursMonthly:
                    pimRecType = RecurrenceType.RecursMonthly;
                    break;
                case Redemption.rdoRecurrenceType.rdoRecursMonthNth:
                    pimRecType = RecurrenceType.RecursMonthNth;
                    break;
                case Redemption.rdoRecurrenceType.rdoRecursWeekly:
                    pimRecType = RecurrenceType.RecursWeekly;
                    break;
                case Redemption.rdoRecurrenceType.rdoRecursYearly:
                    pimRecType = RecurrenceType.RecursYearly;
                    break;
                case Redemption.rdoRecurrenceType.rdoRecursYearNth:
                    pimRecType = RecurrenceType.RecursYearNth ;
                    break;
            }
            return pimRecType;
        }
        /// <summary>
        /// The rdoDaysOfWeek returned by GetRecurrencePattern is converted to DaysOfWeek
        /// and is sent back to the called function
        /// </summary>
        /// <param name="rdoDaysOfWeek">It is of Outlook.OlDaysOfWeek</param>
        /// <returns>It returns DaysOfWeek</returns>
        private DaysOfWeek GetDaysOfWeek(rdoDaysOfWeek rdoDaysOfWeek)
        {
            // Each case matches one exact rdoDaysOfWeek value; any value matching none of them
            // returns the initial Friday.
            DaysOfWeek pimDaysOfWeek = DaysOfWeek.Friday;

            switch (rdoDaysOfWeek)
            {
                case Redemption.rdoDaysOfWeek.rdoFriday:
                    pimDaysOfWeek = DaysOfWeek.Friday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoMonday:
                    pimDaysOfWeek = DaysOfWeek.Monday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoSaturday:
                    pimDaysOfWeek = DaysOfWeek.Saturday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoSunday:
                    pimDaysOfWeek = DaysOfWeek.Sunday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoThursday:
                    pimDaysOfWeek = DaysOfWeek.Thursday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoTuesday:
                    pimDaysOfWeek = DaysOfWeek.Tuesday;
                    break;
                case Redemption.rdoDaysOfWeek.rdoWednesday:
                    pimDaysOfWeek = DaysOfWeek.Wednesday;
                    break;
            }
            return pimDaysOfWeek;
        }

        private RecurrenceState GetRecurrenceState(Redemption.rdoRecurrenceState olRecurrenceState)
        {
            // Starts at Appointment, which is also returned for an unmatched state.
            RecurrenceState pimRecurrenceState = RecurrenceState.Appointment;

            switch (olRecurrenceState)
            {
                case Redemption.rdoRecurrenceState.rdoApptNotRecurring:
                    pimRecurrenceState = RecurrenceState.Appointment;
                    break;
                case Redemption.rdoRecurrenceState.rdoApptMaster:
                    pimRecurrenceState = RecurrenceState.Master;
                    break;
                case Redemption.rdoRecurrenceState.rdoApptException:
                    pimRecurrenceState = RecurrenceState.Exception;
                    break;
                case Redemption.rdoRecurrenceState.rdoApptOccurrence:
                    pimRecurrenceState = RecurrenceState.Occurrence;
                    break;
            }
            return pimRecurrenceState;
        }

        private Sensitivity GetSensitivity(int rdoSensitivity)
        {
            // The int from Redemption is reinterpreted by value as OlSensitivity; a value that
            // matches none of the four cases gives Normal.
            Microsoft.Office.Interop.Outlook.OlSensitivity olsensitivity = (Microsoft.Office.Interop.Outlook.OlSensitivity)rdoSensitivity;
            Sensitivity sensitivity = Sensitivity.Normal ;

            switch (olsensitivity)
            {
                case Microsoft.Office.Interop.Outlook.OlSensitivity.olConfidential:
                    sensitivity = Sensitivity.Confidential;
                    break;
                case Microsoft.Office.Interop.Outlook.OlSensitivity.olNormal:
                    sensitivity = Sensitivity.Normal;
                    break;
                case Microsoft.Office.Interop.Outlook.OlSensitivity.olPersonal:
                    sensitivity = Sensitivity.Personal;
                    break;
                case Microsoft.Office.Interop.Outlook.OlSensitivity.olPrivate:
                    sensitivity = Sensitivity.Private ;
                    break;
            }
            return sensitivity;
        }

        private Microsoft.Office.Interop.Outlook.OlSensitivity ConvertSensitivityToOL(Sensitivity sensitivity)
        {
            // new OlSensitivity() is the enum's zero value, and it is returned when the input
            // matches no case.
            Microsoft.Office.Interop.Outlook.OlSensitivity olsensitivity = new Microsoft.Office.Interop.Outlook.OlSensitivity();

            switch (sensitivity)
            {
                case Sensitivity.Confidential:
                    olsensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity.olConfidential;
                    break;
                case Sensitivity.Normal:
                    olsensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity.olNormal;
                    break;
                case Sensitivity.Personal:
                    olsensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity.olPersonal;
                    break;
                case Sensitivity.Private:
                    olsensitivity = Microsoft.Office.Interop.Outlook.OlSensitivity.olPrivate;
                    break;
            }
            return olsensitivity;
        }
        /// <summary>
        /// Method to PopulatePIMAppt object from a recurring outlook appointment item
        /// </summary>
        /// <param name="outlookAppointmentItem">Outlook appointment item with which the PIMAppt item has to be populated</param>
        /// <returns>PIMAppt</returns>
        private IPIMAppointment PopulatePIMApptFromRecurringAppt(RDOAppointmentItem rdoAppointmentItem)
        {
            IPIMAppointment PIMAppt = new PIMAppointment();
            try
            {
                // Now get the master item through this rdoAppointmentItem
                RDOFolder rdoCalendarFolder = GetCalendarFolder();

                // The series master is opened from the instance's EntryID in the calendar store.
                // The as cast gives null if the message is not an appointment; the master is then
                // used for organizer, attendees, unique ID and the first recipient list.
                RDOAppointmentItem rdoMasterAppointmentItem = rdoSession.GetMessageFromID(
                                                    rdoAppointmentItem.EntryID, rdoCalendarFolder.StoreID, null)
                                                    as RDOAppointmentItem;

                // The property tag is resolved only once, on the first item that reaches any of
                // the resolving methods.
                if (propertyID == Int32.MinValue)
                {
                    propertyID = rdoAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
                    logger.DebugFormat("PopulatePIMApptFromRecurringAppt:Property ID={0}", propertyID);
                }


                // Body only gates the copy: the HTML form of the body is what ends up in
                // PIMAppt.Body, and an item with no body leaves Body unset.
                if (rdoAppointmentItem.Body != null)
                {
                    PIMAppt.Body = rdoAppointmentItem.HTMLBody;
                }
                // Set the attributes with values from the instance
                //          to reflect the correct values
                PIMAppt.Duration = rdoAppointmentItem.Duration;
                PIMAppt.EndTime = rdoAppointmentItem.End;
                PIMAppt.IsRecurring = rdoAppointmentItem.IsRecurring;
                PIMAppt.Location = rdoAppointmentItem.Location;

                // Set the Organizer, and required attendees from
                //          the master
                PIMAppt.Organizer = rdoMasterAppointmentItem.Organizer;
                PIMAppt.RequiredAttendees = rdoMasterAppointmentItem.RequiredAttendees;

                PIMAppt.StartTime = rdoAppointmentItem.Start;
                PIMAppt.Subject = rdoAppointmentItem.Subject;

                PIMAppt.PIMItemID = rdoAppointmentItem.EntryID;
                // UniqueId is read from the master, so every instance opened through the same
                // master gets the same global object ID.
                PIMAppt.UniqueId = GetGlobalObjectID(rdoMasterAppointmentItem);


                // Custom form fields come from the instance, not from the master.
                IPIMCustomFormData customFormData = PopulateCustomFormData(rdoAppointmentItem);
                if (customFormData != null)
                {
                    PIMAppt.CustomFormData = customFormData;
                }
                
                // The master's list is used unless it is non-empty and differs in count from the
                // instance's. With 5 on the master and 4 on the instance, the instance's 4 are
                // used; with 0 on the master, the empty master list is kept.
                PIMAppt.Recipients = PopulateRecipients(rdoMasterAppointmentItem.Recipients);
                if (rdoMasterAppointmentItem.Recipients.Count > 0 && rdoMasterAppointmentItem.Recipients.Count != rdoAppointmentItem.Recipients.Count)
                {
                    PIMAppt.Recipients = PopulateRecipients(rdoAppointmentItem.Recipients);
                }
                PIMAppt.Sensitivity = GetSensitivity(rdoAppointmentItem.Sensitivity);
                PIMAppt.Attachments = PopulateAttachments(rdoAppointmentItem);

            }
            catch (COMException ex)
            {
                // An RPC failure and the two deleted-item codes both return the partially filled
                // PIMAppt without throwing; only the RPC case tears down the connection. Every
                // other COM error is rethrown as PIMAdapterException.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    //Handle the situation of calendar upload where user explorer is no longer visible
                    HandleRpcServerError();
                }
                else if (ex.ErrorCode != unchecked((int)ITEM_DELETED1) && ex.ErrorCode != unchecked((int)ITEM_DELETED2))
                {
                    logger.Error(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                    throw new PIMAdapterException(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                throw new PIMAdapterException(@"Exception while Populating Appointment Item from OL appointment item.", ex);
            }
            return PIMAppt;
        }

        /// <summary>
        /// Method to PopulatePIMAppt object from a nonrecurring outlook appointment item
        /// </summary>
        /// <param name="outlookAppointmentItem">Outlook appointment item with which the PIMAppt item has to be populated</param>
        /// <returns>PIMAppt</returns>
        private IPIMAppointment PopulatePIMApptFromRDOAppt(RDOAppointmentItem rdoAppointmentItem)
        {
            IPIMAppointment PIMAppt = new PIMAppointment();
            try
            {
                // The same lazy resolution as in the recurring path; whichever method runs first
                // fixes propertyID for all the others.
                if (propertyID == Int32.MinValue)
                {
                    propertyID = rdoAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
                    logger.DebugFormat("PopulatePIMApptFromRDOAppt:Property ID={0}", propertyID);
                }

                if (rdoAppointmentItem.Body != null)
                {
                    PIMAppt.Body = rdoAppointmentItem.HTMLBody;
                }
                // Every field comes from the item itself; no master is opened on this path, even
                // when IsRecurring is true.
                PIMAppt.Duration = rdoAppointmentItem.Duration;
                PIMAppt.EndTime = rdoAppointmentItem.End;
                PIMAppt.IsRecurring = rdoAppointmentItem.IsRecurring;
                PIMAppt.Location = rdoAppointmentItem.Location;
                PIMAppt.Organizer = rdoAppointmentItem.Organizer;
                PIMAppt.RequiredAttendees = rdoAppointmentItem.RequiredAttendees;
                PIMAppt.StartTime = rdoAppointmentItem.Start;
                PIMAppt.Subject = rdoAppointmentItem.Subject;
                PIMAppt.PIMItemID = rdoAppointmentItem.EntryID;
                // The global object ID is read from this item; GetGlobalObjectID returns an empty
                // string rather than throwing if the read fails.
                PIMAppt.UniqueId = GetGlobalObjectID(rdoAppointmentItem);

                IPIMCustomFormData customFormData = PopulateCustomFormData(rdoAppointmentItem);
                if (customFormData != null)
                {
                    PIMAppt.CustomFormData = customFormData;
                }
                
                // The recipients carry names only; the GetMeetingItem methods fill in their
                // addresses afterwards.
                PIMAppt.Recipients = PopulateRecipients(rdoAppointmentItem.Recipients);
                PIMAppt.Sensitivity = GetSensitivity(rdoAppointmentItem.Sensitivity);
                PIMAppt.Attachments = PopulateAttachments(rdoAppointmentItem);

            }
            catch (COMException ex)
            {
                // The same error policy as the recurring path: RPC and deleted-item errors return
                // the partial object, and other COM errors are rethrown wrapped.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    //Handle the situation of calendar upload where user explorer is no longer visible
                    HandleRpcServerError();
                }
                else if (ex.ErrorCode != unchecked((int)ITEM_DELETED1) && ex.ErrorCode != unchecked((int)ITEM_DELETED2))
                {
                    logger.Error(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                    throw new PIMAdapterException(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while Populating Appointment Item from OL appointment item.", ex);
                throw new PIMAdapterException(@"Exception while Populating Appointment Item from OL appointment item.", ex);
            }
            return PIMAppt;
        }

        /// <summary>
        /// Gets the Global Object ID, which uniquely identifies the item
        /// from the appointment item's custom id.
        /// The ID format is compatible wiht Outlook 2003 and above.
        /// </summary>
        /// <param name="rdoAppointmentItem">RDO appointment item</param>
        /// <returns>Unique global object ID as a string</returns>
        private string GetGlobalObjectID(RDOAppointmentItem rdoAppointmentItem)
        {
            MAPIUtils mUtils = null;
            string globalObjectID = string.Empty;
            try
            {
                // Resolves the tag from this item if no earlier call has done so yet.
                if (propertyID == Int32.MinValue)
                {
                    propertyID = rdoAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
                }

                // The field holds binary data; HrArrayToString turns it into the string form that
                // GetEntryIDFromGID later searches for. A missing field, or any exception, leaves
                // the result empty, and the exception is only logged.
                object globalObjectIDArray = rdoAppointmentItem.get_Fields(propertyID);
                if (globalObjectIDArray!=null)
                {
                    mUtils = new MAPIUtilsClass();
                    globalObjectID = mUtils.HrArrayToString(globalObjectIDArray);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Exception while getting the GetGlobalObjectID",ex);
            }
            return globalObjectID;
        }

        /// <summary>
        /// Gets the Entry ID based on the global object ID
        /// </summary>
        /// <param name="globalObjectID">ID of the object</param>
        /// <returns>entryID</returns>
        private string GetEntryIDFromGID(string globalObjectID)
        {
            string entryID = string.Empty;
            int[] cols = { (int)ItemsTableProperty.PR_ENTRYID };
            const int propertyFlag = 0x00000102;

            try
            {
                // A new MAPITable is built over the calendar's items on each call, and Clear
                // empties the filter before the restriction is set.
                MAPITable itemsTable = new MAPITableClass();
                RDOFolder rdoCalendarFolder = GetCalendarFolder();
                itemsTable.Item = rdoCalendarFolder.Items;
                TableFilter tableFilter = itemsTable.Filter;
                tableFilter.Clear();

                // When no tag has been resolved yet, the first calendar item supplies it. If that
                // item is an exception or an occurrence, its Parent is used instead, so the lookup
                // runs on the series master.
                if (propertyID == Int32.MinValue)
                {
                    //Get the ID mapping for the property tag
                    RDOAppointmentItem rdoAppointmentItem = rdoCalendarFolder.Items[1] as RDOAppointmentItem;
                    if (rdoAppointmentItem.RecurrenceState == rdoRecurrenceState.rdoApptException ||
                        rdoAppointmentItem.RecurrenceState == rdoRecurrenceState.rdoApptOccurrence)
                    {
                        RDOAppointmentItem rdoMasterAppointmentItem = rdoAppointmentItem.Parent as RDOAppointmentItem;
                        propertyID = rdoMasterAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
                    }
                    else
                    {
                        propertyID = rdoAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
                    }
                }


                //Make sure the relop is only equals to
                int relop = (int)PropsRelop.RELOP_EQ;
                if (relop == (int)PropsRelop.RELOP_EQ)
                {
                    propertyID |= propertyFlag;
                }

                // A property restriction keeps only the rows whose global object ID property
                // equals the globalObjectID string.
                IRestrictionProperty restrictionProperty =
                    tableFilter.SetKind(RestrictionKind.RES_PROPERTY) as IRestrictionProperty;

                restrictionProperty.ulPropTag = propertyID;
                restrictionProperty.relop = (PropsRelop)relop;
                restrictionProperty.lpProp = globalObjectID;

                tableFilter.Restrict();

                // Only PR_ENTRYID is requested, so the first matching row comes back as an array
                // whose element 0 is the binary entry ID, converted to a string here. When no row
                // matches, the result is not an Array and the method returns an empty string.
                itemsTable.Columns = cols;
                object itemEntryIDArray = itemsTable.GetRow();

                if (itemEntryIDArray is Array)
                {
                    MAPIUtils mUtils = new MAPIUtilsClass();
                    entryID = mUtils.HrArrayToString(((Array)itemEntryIDArray).GetValue(0));
                }

            }
            catch (Exception ex)
            {
                // Any failure, including an empty calendar when the tag still had to be resolved,
                // is logged and gives an empty entry ID.
                logger.Error("Exception while getting Entry ID from GLobal Object ID", ex);
            }
            return entryID;
        }

        /// <summary>
        /// Gets the Meeting item based on the unique global id
        /// </summary>
        /// <param name="uniqueID">unique ID of the meeting item.</param>
        /// <returns>Meeting item of type RDOApointmentItem</returns>
        private RDOAppointmentItem GetMeetingItemFromGlobalObjectID(string uniqueID, string globalObjectID, RDOFolder rdoCalendarFolder)
        {
            // An empty globalObjectID, or one that maps to no entry ID, returns null; otherwise
            // the item is opened from the calendar store.
            RDOAppointmentItem rdoAppointmentItem = null;
            if (globalObjectID != string.Empty)
            {
                string entryID = GetEntryIDFromGID(globalObjectID);
                if (entryID != string.Empty)
                {
                    rdoAppointmentItem =
                        rdoSession.GetMessageFromID(entryID, rdoCalendarFolder.StoreID, null)
                        as RDOAppointmentItem;
                }
            }
           
            return rdoAppointmentItem;
        }

        /// <summary>
        /// Gets the email address for the Outlook recipient item. This method cannot get the email for exchange users.
        /// </summary>
        /// <param name="recipientItem">Outlook recipient item</param>
        /// <returns>email address</returns>
        private string GetEmailAddressFromRDORecipient(RDORecipient rdoRecipient)
        {
            logger.Debug(@"Resoving email address from safe recipient");
            // Returns the address entry's SMTP address when it is non-empty; a null recipient, a
            // missing address entry or a blank address gives an empty string.
            string emailAddress = string.Empty;

            if (rdoRecipient != null)
            {
                RDOAddressEntry rdoAddressEntry = rdoRecipient.AddressEntry;
                if (rdoAddressEntry != null && rdoAddressEntry.SMTPAddress != null && rdoAddressEntry.SMTPAddress.Length > 0)
                {
                    logger.DebugFormat(@"Email address is found for {0}", rdoAddressEntry.Name);
                    emailAddress = rdoAddressEntry.SMTPAddress;
                }
            }

            return emailAddress;
        }

        /// <summary>
        /// Resolved the email address for the shortName using the owner as the parent
        /// </summary>
        /// <param name="owner">Owning parent object</param>
        /// <param name="shortName">Display Name for which the email address has to be resolved</param>
        /// <returns>Resolved email address</returns>
        private string ResolveEmailAddressFromRdoAddressBook(object owner, string shortName)
        {
            // When an owner is given, the show-dialog flag is set even if the owner is not an
            // IWin32Window; the window handle then stays 0.
            bool showInModalWindow = false;
            string emailAddress = string.Empty;
            int windowHandle = 0;
            
            if (rdoSession != null)
            {
                if (owner != null)
                {
                    showInModalWindow = true;

                    //Resolving using AddressBook
                    if (owner is IWin32Window)
                    {
                        IntPtr formHandle = ((IWin32Window)owner).Handle;
                        // The form's handle is narrowed to a 32-bit int because that is the form
                        // ResolveName takes here.
                        windowHandle = formHandle.ToInt32();
                    }
                }

                logger.DebugFormat(@"Resolving email address from RDO address book for {0}. ShowInModalWindow is {1}", shortName, showInModalWindow.ToString());
                try
                {
                    if (rdoSession.AddressBook != null)
                    {
                        if (owner == null)
                        {
                            // If owner is null just passing ShowInModalWindow = false and windowhandle=0, Resolving taking time 
                            // To resolve the Email from RdoSession.AddressBook, Short name should be prefixed with '=' 
                            shortName = "=" + shortName;
                        }
                        // With no owner, a name such as Support is looked up as =Support with the
                        // dialog flag false and handle 0. With an owner, the name goes through
                        // unchanged and Redemption may show its dialog.
                        RDOAddressEntry rdoAddressEntry = rdoSession.AddressBook.ResolveName(shortName, showInModalWindow, windowHandle);
                        // Personal distribution lists are refused, and the SMTP address is
                        // returned only if Utils.IsValidEmail accepts it; every other outcome
                        // leaves the result empty.
                        if (rdoAddressEntry != null && rdoAddressEntry.Type != PERSONAL_DISTLIST)
                        {
                            string tempEmail = rdoAddressEntry.SMTPAddress;
                            if (Utils.IsValidEmail(tempEmail))
                            {
                                emailAddress = tempEmail;
                            }
                            else
                            {
                                logger.Debug(@"Resolved email is not valid and hence return string.empty");
                            }
                        }
                    }
                    else
                    {
                        logger.Info("Address book object is null. Resolving email address cannot happen in that case.");
                    }
                }
                catch (COMException ex)
                {
                    // A COM failure is logged and gives an empty result; exceptions of other types
                    // are not caught here and reach the caller.
                    logger.DebugFormat(@"ResolveEmailAddressFromRdoAddressBook - Could not resolve the email address for {0}", shortName);
                    logger.DebugFormat(@"Exception log: {0}", ex);
                }
            }
            else
            {
                // With no session, nothing is looked up and an empty string is returned.
                logger.Info("Session object is null. Resolving email address cannot happen in that case.");
            }
            return emailAddress;
        }

        /// <summary>
        /// Populate recipients from the Distribution list 
        /// </summary>
        /// <param name="addressEntry">Redemption address entry for a distribution list</param>
        /// <param name="recipients">Recipient is added to the collection that is passed and returned.</param>
        private void PopulateRecipientsFromDistributionList(RDOAddressEntry rdoAddressEntry, int recipientType, IPIMRecipients recipients)
        {
            logger.Debug("Populating recipients from distribution list.");
            if (rdoAddressEntry != null)
            {                
                // Only members whose own Members is null are added, so nested lists are skipped
                // rather than expanded. A list holding A, B and a sub-list adds A and B.
                foreach (RDOAddressEntry entry in rdoAddressEntry.Members)
                {
                    if (entry.Members == null)
                    {
                        IPIMRecipient recipient = new PIMRecipient();
                        recipient.Address = entry.SMTPAddress;
                        recipient.Name = entry.Name;
                        //Actually the exact same set of recipients in the distribution list is meant to be populated in the recipient type which is passed in
                        switch (recipientType)
                        {
                            case (int)RecipientType.To:
                                recipient.Type = RecipientType.To;
                                break;
                            case (int)RecipientType.CC:
                                recipient.Type = RecipientType.CC;
                                break;
                            case (int)RecipientType.BCC:
                                recipient.Type = RecipientType.BCC;
                                break;
                        }
                        recipients.Add(recipient);
                    }
                }
            }
            // The count logged is the whole collection, including any recipients it held before
            // this call.
            logger.DebugFormat("Number of recipients in distribution list is {0}", recipients.Count);
        }

        private RDOMail GetRDOMailItem(IPIMMailItem mailItem)
        {
            RDOMail rdoMail = null;
            try
            {
                // The mail is created in the default Outbox through Items.Add.
                RDOFolder rdoOutbox = rdoSession.GetDefaultFolder(rdoDefaultFolders.olFolderOutbox);
                rdoMail = rdoOutbox.Items.Add(Redemption.rdoItemType.olMailItem);
                // The two format properties are set before any content, on every mail this method
                // builds.
                rdoMail.set_Fields(PR_INETMAIL_OVERRIDE_FORMAT, INETMAIL_OVERRIDE_FORMAT_VALUE);
                rdoMail.set_Fields(PR_MSG_EDITOR_FORMAT, EDITOR_FORMAT_HTML);

                logger.Debug("GetRDOMailItem: Setting mail Item properties");
                rdoMail.BCC = mailItem.BCC;
                rdoMail.CC = mailItem.CC;
                rdoMail.HTMLBody = mailItem.HTMLBody;
                rdoMail.Importance = (int)ConvertImportanceToOL(mailItem.Importance);
                
                // Direct casts to PIMRecipients and PIMRecipient: another implementation of the
                // interfaces throws InvalidCastException, which the general catch wraps.
                PIMRecipients recipients = (PIMRecipients)mailItem.Recipients;
                
                logger.Debug("GetRDOMailItem: Setting Recipients properties");
                if (recipients != null)
                {  
                    for (int i = 0; i < recipients.Count; i++)
                    {
                        PIMRecipient recipient = (PIMRecipient)recipients[i];
                        // Recipients are added by Address only; Name is used in the log alone.
                        rdoMail.Recipients.Add(recipient.Address);
                        logger.DebugFormat("Recipient Information=Name[{0}] Address=[{1}]", recipient.Name, recipient.Address);
                    }
                }
                
                rdoMail.Sensitivity = (int)ConvertSensitivityToOL(mailItem.Sensitivity);
                rdoMail.Subject = mailItem.Subject;
                rdoMail.To = mailItem.To;
                if (mailItem.Attachments!=null && mailItem.Attachments.Count>0)
                {   
                    for (int i = 0; i < mailItem.Attachments.Count; i++)
                    {
                        IPIMAttachment attachment = mailItem.Attachments[i];
                        // The attachment type is passed to Redemption as the mail client's value. The
                        // display name becomes the attachment's shown name.
                        rdoMail.Attachments.Add(attachment.PathName, ConvertAttachmentTypeToOL(attachment.Type), MISSING, attachment.DisplayName);
                    }
                }

                logger.DebugFormat("GetRDOMailItem: Mail Item is set with following details: To={0}, Cc={1}, Bcc={2}",
                    mailItem.To, mailItem.CC, mailItem.BCC);

            }
            catch (COMException ex)
            {
                // On an RPC failure the mail built so far is returned after teardown, or null if
                // the failure happened before the mail was created.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"Exception while preparing the SafeMailItem.", ex);
                    throw new PIMAdapterException("Exception while preparing the SafeMailItem.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while preparing the SafeMailItem.", ex);
                throw new PIMAdapterException("Exception while preparing the SafeMailItem.", ex);
            }
            return rdoMail;
        }

        /// <summary>
        /// It is used to get the calendar folder collection.
        /// </summary>
        /// <returns>It returns Outlook.MAPIFolder object</returns>
        private RDOFolder GetCalendarFolder()
        {
            return rdoSession.GetDefaultFolder(rdoDefaultFolders.olFolderCalendar);
        }

        /// <summary>
        /// This function is used to send the summary email.
        /// </summary>
        /// <param name="mailItem">It contains IPIMMailItem object</param>
        /// <returns>It returns true/false whether operation is successful or not</returns>
        public bool SendSummaryMail(IPIMMailItem mailItem)
        {
            logger.Debug("Inside SendSummaryMail.");
            // GetRDOMailItem runs outside the try, so its PIMAdapterException reaches the caller
            // unchanged. A null mail makes Send throw inside the try, and that is wrapped. The
            // method therefore either returns true or throws.
            bool sendFlag = false;
            RDOMail rdoMail = GetRDOMailItem(mailItem);            
            try
            {
                rdoMail.Send();
                logger.Debug("SendSummaryMail: Summary email sent.");

                // Force outlook to send the email right away. This will throw an exception if there is no
                // email account setup.  That situation is being handled in the calling method.
                MAPIUtils mUtils = new MAPIUtilsClass();
                // DeliverNow pushes the queued mail out at once rather than waiting for the
                // client's own send cycle.
                mUtils.DeliverNow(1, 0);
                logger.Debug("SendSummaryMail: mUtils.DeliverNow finished.");
                sendFlag = true;
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while sending the summary email.", ex);
                throw new PIMAdapterException(@"Exception while sending the summary email.", ex);
            }
            logger.DebugFormat("Exiting SendSummaryMail with {0}", sendFlag.ToString());
            return sendFlag;
        }

        /// <summary>
        /// It is used to get the IPIMMailItem object.
        /// </summary>
        /// <returns>It returns IPIMMailItem object.</returns>
        public IPIMMailItem GetMailItemObject()
        {
            IPIMMailItem pimMailItem = null;
            try
            {
                // A plain factory: the new object carries no connection state, and a constructor
                // failure is wrapped in PIMAdapterException.
                pimMailItem = new PIMMailItem();
            }
            catch (Exception ex)
            {
                logger.Error(@"GetMailItemObject", ex);
                throw new PIMAdapterException(@"Cannot create Outlook Mail Object", ex);
            }
            return pimMailItem;
        }

        /// <summary>
        /// It is used to get the IPIMTaskItem object.
        /// </summary>
        /// <returns>It returns IPIMTaskItem object.</returns>
        public IPIMTaskItem GetTaskItemObject()
        {
            IPIMTaskItem pimTaskItem = null;
            try
            {
                // The same pattern as GetMailItemObject, for task items.
                pimTaskItem = new PIMTaskItem();
            }
            catch (Exception ex)
            {
                logger.Error(@"GetTaskItemObject", ex);
                throw new PIMAdapterException(@"Cannot create Outlook Task Object", ex);
            }
            return pimTaskItem;
        }

        /// <summary>
        /// It is used to display the new mail window
        /// </summary>
        /// <param name="owner">This object hold the parent(It will be used to show the internal modal window)</param>
        /// <param name="mailItem">This object hold the IPIMMailItem</param>
        public void DisplayNewMailWindow(object owner, IPIMMailItem mailItem)
        {
            try
            {
                // This path uses the Outlook object model: the item comes from olApplication and
                // is wrapped in a SafeMailItem. Recipients go through the safe wrapper, while the
                // other fields are set directly on the Outlook item.
                SafeMailItem safeMailItem = new SafeMailItemClass();                
                MailItem outlookMailItem = olApplication.CreateItem(OlItemType.olMailItem) as MailItem;
                safeMailItem.Item = outlookMailItem;

                outlookMailItem.BCC = mailItem.BCC;
                outlookMailItem.CC = mailItem.CC;
                outlookMailItem.HTMLBody = mailItem.HTMLBody;
                outlookMailItem.Importance = ConvertImportanceToOL(mailItem.Importance);

                if (mailItem.Recipients != null)
                {
                    for (int i = 0; i < mailItem.Recipients.Count; i++)
                    {
                        IPIMRecipient recipient = mailItem.Recipients[i];
                        // Recipients are added by Name, unlike GetRDOMailItem, which adds them by
                        // Address; ResolveAll then resolves the names.
                        safeMailItem.Recipients.Add(recipient.Name);
                    }

                    //ResolveAll() API used below supports the resolution of the recipients
                    safeMailItem.Recipients.ResolveAll();
                }

                outlookMailItem.Sensitivity = ConvertSensitivityToOL(mailItem.Sensitivity);
                outlookMailItem.Subject = mailItem.Subject;
                outlookMailItem.To = mailItem.To;

                if (mailItem.Attachments != null && mailItem.Attachments.Count > 0)
                {
                    for (int i = 0; i < mailItem.Attachments.Count; i++)
                    {
                        IPIMAttachment attachment = mailItem.Attachments[i];
                        outlookMailItem.Attachments.Add(attachment.PathName, ConvertAttachmentTypeToOL(attachment.Type), MISSING, attachment.DisplayName);
                    }
                }

                // The filled item is shown, with owner passed to Display.
                outlookMailItem.Display(owner);
            }
            catch (System.InvalidCastException)
            {
                // An InvalidCastException here is treated like a lost connection: the adapter is
                // torn down and nothing is thrown.
                HandleRpcServerError();
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"DisplayNewMailWindow", ex);
                    throw new PIMAdapterException(@"Exception while showing Outlook Mail Client.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"DisplayNewMailWindow", ex);
                throw new PIMAdapterException(@"Exception while showing Outlook Mail Client.", ex);
            }
        }

        /// <summary>
        /// It is used to get the resolved email for displayString.
        /// </summary>
        /// <param name="displayString">It contains the short name whoes email will be resolved</param>
        /// <returns>It returns the resolved email.</returns>
        public string GetEmailAddressByResolving(string shortName)
        {
            return GetEmailAddressByResolving(null, shortName);
        }

        /// <summary>
        /// Resolves the short name to an email address
        /// </summary>
        /// <param name="owner">Optional parent window</param>
        /// <param name="shortName">Name of the person</param>
        /// <returns>Email address</returns>
        public string GetEmailAddressByResolving(object owner, string shortName)
        {
            string resolvedEmail = string.Empty;
            try
            {
                // A null or empty name returns an empty string without any lookup.
                if (shortName!=null && shortName!=string.Empty)
                {
                    logger.Debug(@"Resolving email addess for:" + shortName);

                    if (!Utils.IsValidEmail(shortName))
                    {
                        resolvedEmail = ResolveEmailAddressFromRdoAddressBook(owner, shortName);
                    }
                    else
                    {
                        resolvedEmail = shortName;
                    }
                }
            }
            catch (COMException ex)
            { 
                // handle case when the rpc server unavailable exception is thrown. this is needed for when we resolve
                // the name in our address book
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else if (ex.ErrorCode == unchecked((int)CATASTROPIC_ERROR)) 
                {
                    logger.Error("GetEmailAddressByResolving", ex);
                }
                else
                {
                    logger.Error(@"GetEmailAddressByResolving", ex);
                    throw new PIMAdapterException(@"Exception while Resolving Email Address with Owner.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"GetEmailAddressByResolving", ex);
                throw new PIMAdapterException(@"Exception while Resolving Email Address with Owner.", ex);
            }
            logger.Debug(@"Exiting GetEmailAddressByResolving With Modal and Short Name");
            return resolvedEmail;
        }

        /// <summary>
        /// This method resolves the name based on the given short name.  It can return standard or distribution lists.
        /// </summary>
        /// <param name="owner">the parent window for the address book</param>
        /// <param name="shortName">the short name for which the name should be resolved</param>
        /// <returns>A list of recipients.  U</returns>
        public IPIMRecipients GetRecipientFromName(object owner, string shortName)
        {
            IPIMRecipients recipients = new PIMRecipients();
            IPIMRecipient recipient = null;

            int windowHandle = 0;
            bool hasOwner = false;

            // hasOwner is true when an owner is given. It is passed as the show-dialog flag, so
            // a UI can appear only when there is an owner.
            if (owner != null)
            {
                hasOwner = true;
                if (owner is IWin32Window)
                {
                    IntPtr formHandle = ((IWin32Window)owner).Handle;
                    windowHandle = formHandle.ToInt32();
                }
            }

            try
            {
                logger.Debug(@"Resolving email addess for:" + shortName);

                // Resolve the name by checking the attendee name first and then trying the global address list.
                RDOAddressEntry rdoAddressEntry = rdoSession.AddressBook.ResolveName(shortName, hasOwner, windowHandle);
                if (rdoAddressEntry != null)
                {
                    // Any entry with a non-null Members collection is expanded as a list and
                    // passed 0 as its recipient type; only members that are not lists themselves
                    // are added.
                    if (rdoAddressEntry.Members != null)
                    {
                        // Subject to be changed.
                        PopulateRecipientsFromDistributionList(rdoAddressEntry, 0, recipients);
                    }
                    else
                    {
                        // A single entry is added only if its SMTP address is valid; otherwise an
                        // empty collection is returned.
                        string tempEmail = rdoAddressEntry.SMTPAddress;
                        if (Utils.IsValidEmail(tempEmail))
                        {
                            recipient = new PIMRecipient();
                            recipient.Address = tempEmail;
                            recipient.Name = rdoAddressEntry.Name;
                            recipients.Add(recipient);
                        }
                    }
                }
            }
            catch (COMException ex)
            {
                // Only COMException is caught. Non-RPC COM errors are dropped silently and the
                // recipients gathered so far are returned; exceptions of other types reach the
                // caller.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    //If the outlook is not up or if outlook server is not available
                    HandleRpcServerError();
                }
            }
            return recipients;
        }

        /// <summary>
        /// Gets the active logged-in user's profile.
        /// </summary>
        /// <returns></returns>
        public IPIMRecipient GetCurrentUser()
        {
            IPIMRecipient currentUser = null;
            try
            {
                
                // A session that is not logged on is torn down. That nulls rdoSession, so the next
                // check skips the lookup and the method returns null.
                if (rdoSession != null && !rdoSession.LoggedOn)
                {
                    HandleRpcServerError();
                }
                if (rdoSession != null)
                {
                    RDOAddressEntry rdoAddressEntry = rdoSession.CurrentUser;
                    if (rdoAddressEntry != null)
                    {
                        currentUser = new PIMRecipient();
                        // SMTPAddress is read only when the entry has a Type. If that leaves
                        // Address empty, the entry's raw Address is used instead, so the result
                        // may not be an SMTP address.
                        if (rdoAddressEntry.Type != null)
                        {
                            currentUser.Address = rdoAddressEntry.SMTPAddress;
                        }
                        if (currentUser.Address == null || currentUser.Address == string.Empty)
                        {
                            if (rdoAddressEntry.Address!= null && rdoAddressEntry.Address != string.Empty)
                            {
                                currentUser.Address = rdoAddressEntry.Address;
                            }
                        }
                        currentUser.Name = rdoAddressEntry.Name;
                        logger.Debug(@"Current user name:" + currentUser.Name + " Email:" + 
                            currentUser.Address +" rdoAddressEntry.Type:" + 
                            rdoAddressEntry.Type + " rdoAddress.Address:" + rdoAddressEntry.Address);
                    }

                }
            }
            catch (COMException ex)
            {
                // An RPC failure here calls UnInitializeAdapter directly, with no warning box, and
                // the method returns null.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    UnInitializeAdapter();
                }
                else
                {
                    logger.Error(@"Exception while gettting current user.", ex);
                    throw new PIMAdapterException(@"Exception while gettting current user.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"Exception while gettting current user.", ex);
                throw new PIMAdapterException(@"Exception while gettting current user.", ex);
            }
            return currentUser;
        }

        public bool IsAddinLoaded()
        {
            try
            {
                // This first pass only logs the ProgIDs of the connected add-ins; its errors are
                // logged and do not affect the result.
                logger.Info("Checking for Outlook Add-ins...");
                string addins = string.Empty;
                foreach (Microsoft.Office.Core.COMAddIn addin in olApplication.COMAddIns)
                {
                    if (addin != null && addin.ProgId != null && addin.Connect)
                    {
                        addins += "\r\n" + addin.ProgId;
                    }
                }
                if (addins != string.Empty)
                {
                    logger.Info("Following Outlook Add-ins found: " + addins);
                }
                else
                {
                    logger.Info("No Outlook Add-ins found");
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"IsAddinLoaded", ex);
            }

            //RentaDor Outlook Add-in
            string progIDName = "RentaDorOutlookAddinLib.RentaDorOutlookAddin";
            //Without casting as an object, the COMAddIn.Item throws an exception saying
            // IDispatch type mismatch error No 458. In order to resolve
            //the exception we cast the ProgID to an object before using
            //it in the COMAddIn.Item method.
            object progId = progIDName;
            try
            {
                // The add-in is looked up by its ProgID and counts only if it is present and
                // connected; a lookup that throws, which includes a ProgID that is not registered,
                // returns false.
                COMAddIn addIn = olApplication.COMAddIns.Item(ref progId);

                if (addIn != null && addIn.Connect)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"IsAddinLoaded", ex);
            }

            return false;
        }

        /// <summary>
        /// This method provides the functionality to show the MAPI address book, which can return single or multiple recipients.
        /// </summary>
        /// <param name="owner">Parent/Owner window which will own the thread</param>
        /// <param name="shortName">The short name that should span the initial search</param>
        /// <param name="buttons">The buttons object should have: 
        ///                             0 for recipient TO, 
        ///                             1 for recipient for CC, 
        ///                             2 for recipient for BCC</param>
        /// <returns></returns>
        public IPIMRecipients DisplayAddressBook(object owner, string shortName, params string[] buttons)
        {
            IPIMRecipients recipients = null;
            // The wait cursor is set on the parent window as a Form, and the finally block
            // restores the default cursor on every exit.
            Form parentForm = ParentWindow as Form;

            try
            {
                parentForm.Cursor = Cursors.WaitCursor;
                // A null short name becomes an empty initial search string.
                if (shortName == null)
                {
                    shortName = string.Empty;
                }

                int windowHandle = 0;
                if (owner is IWin32Window)
                {
                    windowHandle = ((IWin32Window)owner).Handle.ToInt32();
                }
                
                RDORecipients addressBookRecipients = null;
                RDOAddressBook rdoAddressBook = rdoSession.AddressBook;
                // One to three captions map to the same number of recipient wells; for example,
                // two captions To and Cc give a dialog with two wells. Any other count shows no
                // dialog and returns null.
                if (buttons.Length==1)
                {
                    addressBookRecipients = rdoAddressBook.ShowAddressBook(shortName, @"Select Names", false, true, 1, buttons.GetValue(0), MISSING, MISSING, windowHandle);
                }
                else if (buttons.Length==2)
                {
                    addressBookRecipients = rdoAddressBook.ShowAddressBook(shortName, @"Select Names", false, true, 2, buttons.GetValue(0), buttons.GetValue(1), MISSING, windowHandle);
                }
                else if (buttons.Length == 3)
                {
                    addressBookRecipients = rdoAddressBook.ShowAddressBook(shortName, @"Select Names", false, true, 3, buttons.GetValue(0), buttons.GetValue(1), buttons.GetValue(2), windowHandle);
                } 
                if (addressBookRecipients != null)
                {
                    // The collection is created only when something was picked, so an empty
                    // selection returns null.
                    if (addressBookRecipients.Count > 0)
                    {   
                        recipients = new PIMRecipients();
                    }   
                    for (int i = 1; i <= addressBookRecipients.Count; i++)
                    {
                        RDORecipient addressBookRecipient = addressBookRecipients.Item(i);
                        RDOAddressEntry rdoAddressEntry = addressBookRecipient.AddressEntry;    

                        // check for distribution lists
                        if (rdoAddressEntry != null && rdoAddressEntry.Type == PERSONAL_DISTLIST)
                        {
                            PopulateRecipientsFromDistributionList(rdoAddressEntry, addressBookRecipient.Type, recipients);
                        }
                        else
                        {
                            IPIMRecipient recipient = new PIMRecipient();
                            // The name is resolved first through the address book, using the =
                            // form because no owner is passed; if that is not a valid email, the
                            // recipient's own SMTP address is used.
                            string resolvedEmail = ResolveEmailAddressFromRdoAddressBook(null, addressBookRecipient.Name);
                            if (!Utils.IsValidEmail(resolvedEmail))
                            {
                                resolvedEmail = GetEmailAddressFromRDORecipient(addressBookRecipient);
                            }
                            recipient.Address = resolvedEmail;
                            recipient.Name = addressBookRecipient.Name;

                            switch (addressBookRecipient.Type)
                            {
                                case (int)RecipientType.To:
                                    recipient.Type = RecipientType.To;
                                    break;
                                case (int)RecipientType.CC:
                                    recipient.Type = RecipientType.CC;
                                    break;
                                case (int)RecipientType.BCC:
                                    recipient.Type = RecipientType.BCC;
                                    break;
                            }
                            recipients.Add(recipient);
                        }
                    }

                    //Cleanup the recipients collection from Redemption
                    for (int i = addressBookRecipients.Count; i > 0; i--)
                    {
                        addressBookRecipients.Remove(i);
                    }
                } 
            }
            catch (COMException ex)
            {
                // A cancelled dialog is only logged at info level and returns null; RPC failures
                // tear down the connection, and any other COM error is wrapped.
                if (ex.ErrorCode == MAPI_E_USER_CANCEL)
                {
                    logger.Info(@"User cancelled from the address book UI", ex);
                }
                else if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"DisplayAddressBook", ex);
                    throw new PIMAdapterException(@"Exception while showing the Address Book.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"DisplayAddressBook", ex);
                throw new PIMAdapterException(@"Exception while showing the Address Book.", ex);
            }
            finally
            {
                parentForm.Cursor = Cursors.Default;
            }
            return recipients;
        }

        /// <summary>
        /// It is used to send the action item mail.
        /// </summary>
        /// <param name="taskItem">It contains IPIMTaskItem object which need to be saved and attached to Mail.</param>
        /// <param name="mailItem">It contains IPIMMailItem object.</param>
        /// <param name="attachTaskObject">It contains boolean to decide whether task to be attached or not.</param>
        /// <returns>It returns true if operation successful otherwise false.</returns>
        public bool SendActionItemMail(IPIMTaskItem taskItem, IPIMMailItem mailItem, bool attachTaskObject, string fileNameWithoutExtn)
        {
            bool returnValue = false;
            // GetRDOMailItem runs outside the try, so a failure while building the mail reaches
            // the caller as an exception, while failures after it return false.
            RDOMail rdoMail = GetRDOMailItem(mailItem);
            try
            {
                
                #region Set the attachment to PIM task item
                if (attachTaskObject && taskItem!=null)
                {
                    // Task templates are written to a fixed folder under the roaming application
                    // data folder, which is created if missing.
                    string tempPth = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 
                        @"\OblaVan\RentaDor\Temp";
                    if (!Directory.Exists(tempPth))
                    {
                        Directory.CreateDirectory(tempPth);
                    }

                    // Every .oft file left in that folder is deleted first, with read-only cleared
                    // so that Delete can succeed.
                    string[] OFTFileNameList = System.IO.Directory.GetFileSystemEntries(tempPth, @"*.oft");
                    foreach (string FileName in OFTFileNameList)
                    {
                        FileInfo tempFile = new FileInfo(FileName);
                        tempFile.IsReadOnly = false;
                        tempFile.Delete();
                    }
                    // The name is passed through ConvertStringToFileName and gets .oft appended,
                    // giving the path of the template file.
                    fileNameWithoutExtn = CommonDefines.ConvertStringToFileName(fileNameWithoutExtn);

                    string taskPath = tempPth + @"\" + fileNameWithoutExtn + @".oft";
                    logger.DebugFormat(@"SendActionItemMail: Temporary file Name {0}", taskPath);

                    RDOFolder rdoTaskFolder = rdoSession.GetDefaultFolder(rdoDefaultFolders.olFolderTasks);
                    // The task is created in the default Tasks folder; if the cast fails, no
                    // template is made and the mail is still sent without it.
                    RDOTaskItem rdoTaskItem = rdoTaskFolder.Items.Add(@"IPM.Task") as RDOTaskItem;

                    logger.DebugFormat(@"SendActionItemMail: Is Task Item created = {0}", (rdoTaskFolder != null));
            
                    if (rdoTaskItem != null)
                    {

                        logger.Debug("Setting owner name on task object");
                        rdoTaskItem.Owner = taskItem.OwnerName;

                        logger.Debug("Setting subject on task object");
                        rdoTaskItem.Subject = taskItem.Subject;

                        logger.Debug("Setting body on task object");
                        rdoTaskItem.Body = taskItem.Body;

                        logger.Debug("Checking task completed status on task object");
                        if (taskItem.TaskCompleted)
                        {
                            logger.Debug("Set the status to completed on task object");
                            rdoTaskItem.Status = rdoTaskStatus.rdoTaskComplete;
                        }

                        logger.Debug("Setting reminder to false on task object");
                        // The reminder is cleared first and turned back on only when a reminder
                        // time later than DateTime.MinValue was given. DateTime.MinValue means not
                        // set here, and the start and due dates follow the same rule.
                        rdoTaskItem.ReminderSet = false;

                        if (DateTime.Compare(taskItem.ReminderTime, DateTime.MinValue) > 0)
                        {
                            logger.Debug("Setting reminder time on task object");
                            rdoTaskItem.ReminderTime = taskItem.ReminderTime;
                            rdoTaskItem.ReminderSet = true;
                        }

                        if (DateTime.Compare(taskItem.StartDate, DateTime.MinValue) > 0)
                        {
                            logger.Debug("Setting start date on task object");
                            rdoTaskItem.StartDate = taskItem.StartDate;
                        }

                        if (DateTime.Compare(taskItem.DueDate, DateTime.MinValue) > 0)
                        {
                            logger.Debug("Setting DueDate on task object");
                            rdoTaskItem.DueDate = taskItem.DueDate;
                        }

                        if (taskItem.Attachments != null)
                        {
                            logger.Debug("Adding attachments to task object");
                            for (int i = 0; i < taskItem.Attachments.Count; i++)
                            {
                                IPIMAttachment attachment = taskItem.Attachments[i];
                                if (attachment != null)
                                {    
                                    logger.DebugFormat("Adding attachment of type {0} on task object", attachment.FileName);
                                    // Every task attachment is added as a file by its path; its
                                    // display name is not passed.
                                    rdoTaskItem.Attachments.Add(attachment.PathName, (int)AttachmentType.File, MISSING, MISSING);
                                }
                            }
                        }

                        logger.Debug("Saving the task object");
                        // The task is saved as a template file, and that file, not the task item,
                        // is what gets attached to the mail.
                        rdoTaskItem.SaveAs(taskPath, rdoSaveAsType.olTemplate);
                        logger.Debug("SendActionItemMail: Attaching the Task Object to mail.");
                        rdoMail.Attachments.Add(taskPath, (int)AttachmentType.File, MISSING, MISSING);
                    }
                }
                #endregion

                logger.DebugFormat("SendActionItemMail: Send the email. Is task object attached = {0}", attachTaskObject.ToString());
                // SENDING THE MAIL
                rdoMail.Send();
                logger.Debug("SendActionItemMail: Action Item email sent.");

                // Just for forceful synch
                MAPIUtils mUtils = new MAPIUtilsClass();
                // DeliverNow pushes the message out at once, as in SendSummaryMail.
                mUtils.DeliverNow(1, 0);
                logger.Debug("SendActionItemMail: mUtils.DeliverNow finished.");

                returnValue = true;
            }
            catch (Exception ex)
            {
                // Every exception after the mail was built is logged and turned into a false
                // result; nothing is rethrown from here.
                logger.Error(@"Exception in SendActionItemMail", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// It gets the meetings between startDate and endDate
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="excludeAppointments">Boolean to exclude appointments from the list
        /// of meetings</param>
        /// <param name="errorList">List of error items that could not be retrieved</param>
        /// <returns>PIMAppointments</returns>
        public IPIMAppointments GetMeetings(DateTime startDate, DateTime endDate, bool compareStartDate, bool excludeAppointments, out ArrayList errorList)
        {
            logger.Debug(@"Inside GetMeetings... " + 
                " ExcludeAppointments = " + excludeAppointments);
            IPIMAppointments PIMAppointments = null;            
            // Each call hands back a fresh error list, which gets one entry per appointment that
            // failed to load.
            errorList = new ArrayList();
            try
            {
                PIMAppointments = new PIMAppointments();
                RDOFolder2 rdoCalendarFolder = GetCalendarFolder() as RDOFolder2;
                
                // The folder is cast to RDOFolder2 so that GetActivitiesForTimeRange can list the
                // calendar items in the given range.
                RDOItems rdoItems = rdoCalendarFolder.GetActivitiesForTimeRange(startDate, endDate, true);

                // counter starts at 1 and goes up once per added appointment, so the total logged
                // at the end is one more than the number added: 3 added logs 4.
                int counter = 1;
                foreach (object item in rdoItems)
                {
                    RDOAppointmentItem rdoAppointmentItem = item as RDOAppointmentItem;

                    if (rdoAppointmentItem != null)
                    {
                        try
                        {
                            logger.DebugFormat(@"Count={0}, Subject={1}, StartDate={2}, StartTime={3}, EndDate={4}, EndTime={5}",
                                counter,
                                rdoAppointmentItem.Subject,
                                rdoAppointmentItem.Start.ToLongDateString(),
                                rdoAppointmentItem.Start.ToLongTimeString(),
                                rdoAppointmentItem.End.ToLongDateString(),
                                rdoAppointmentItem.End.ToLongTimeString()
                                );

                            #region  Check if the particular appointment item is a meeting
                            IPIMAppointment pimAppointment = null;                        
                            logger.Debug(@"Meeting Status: " + rdoAppointmentItem.MeetingStatus);

                            // Only received, received-and-canceled and non-meeting items are
                            // considered; every other status is skipped without an error entry.
                            if (rdoAppointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olMeetingReceived ||
                                rdoAppointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olMeetingReceivedAndCanceled ||
                                rdoAppointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olNonMeeting)
                            {
                                logger.Debug(@"Is Recurring: " + rdoAppointmentItem.IsRecurring);
                                if (rdoAppointmentItem.IsRecurring)
                                {
                                    //When getting the list of all occurrences
                                    if (excludeAppointments)
                                    {
                                        // With excludeAppointments, a recurring item is taken only
                                        // when its master can be opened by EntryID and the item
                                        // has recipients; without it, every recurring item is
                                        // taken.
                                        RDOAppointmentItem rdoMasterAppointment = 
                                            rdoSession.GetMessageFromID(rdoAppointmentItem.EntryID, rdoCalendarFolder.StoreID, null) as RDOAppointmentItem;

                                        if (rdoMasterAppointment != null)
                                        {
                                            logger.Debug("Master appointment found");
                                            if (rdoAppointmentItem.Recipients != null && rdoAppointmentItem.Recipients.Count > 0)
                                            {
                                                pimAppointment = PopulatePIMApptFromRecurringAppt(rdoAppointmentItem);
                                            }
                                            else
                                            {
                                                logger.Debug("No recipients found in this meeting");
                                            }
                                        }
                                        else
                                        {
                                            logger.Debug("Master appointment could not be found");
                                        }
                                    }
                                    else
                                    {
                                        pimAppointment = PopulatePIMApptFromRecurringAppt(rdoAppointmentItem);
                                    }
                                }
                                else if (excludeAppointments)
                                {
                                    // With excludeAppointments, a non-recurring item without
                                    // recipients is skipped, which leaves out plain appointments.
                                    if (rdoAppointmentItem.Recipients != null && rdoAppointmentItem.Recipients.Count > 0)
                                    {
                                        pimAppointment = PopulatePIMApptFromRDOAppt(rdoAppointmentItem);                                    
                                    }
                                    else
                                    {
                                        logger.Debug("No recipients found in this meeting");
                                    }
                                }
                                else
                                {                                
                                    pimAppointment = PopulatePIMApptFromRDOAppt(rdoAppointmentItem);
                                }
                            }
                            #endregion

                            if (pimAppointment!=null) 
                            {  
                                logger.Debug("Organizer:" + pimAppointment.Organizer
                                    + "; IsRecurring:" + pimAppointment.IsRecurring.ToString()
                                    + "; Location:" + pimAppointment.Location
                                    + "; Entry ID:" + pimAppointment.PIMItemID
                                    + "; GID:" + pimAppointment.UniqueId);

                                PIMAppointments.Add(pimAppointment);
                                counter++;
                                // Only items that were added have their COM reference released
                                // here.
                                if (Marshal.IsComObject(rdoAppointmentItem)) Marshal.ReleaseComObject(rdoAppointmentItem);

                                // Garbage collection to get rid of exchange exceptions
                                if (counter % 20 == 0)
                                {
                                    GC.Collect();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing item becomes a Mapi-type error entry. Its subject, start
                            // and entry ID are read in their own try, so an item that cannot even
                            // be read still gets an entry. RPC and deleted-item errors inside the
                            // Populate methods never get here, because those methods return a
                            // partial appointment instead of throwing.
                            logger.Error(@"GetMeetings::Error retrieving data for meeting. ", ex);
                            PIMMeetingError meetingError = new PIMMeetingError();
                            meetingError.ErrorType = GetMeetingError.Mapi;
                            try
                            {
                                meetingError.Subject = rdoAppointmentItem.Subject;
                                meetingError.StartTime = rdoAppointmentItem.Start;
                                meetingError.PIMItemId = rdoAppointmentItem.EntryID;
                            }
                            catch (Exception ex1)
                            {
                                logger.Error(@"Error retrieving meeting subject/time", ex1);
                            }
                            errorList.Add(meetingError);
                        }
                    }
                }
                logger.Debug("GetMeetings::Total meetings: " + counter.ToString());
            }
            catch (COMException ex)
            {
                // An outer RPC failure returns the appointments gathered so far after teardown;
                // any other failure is wrapped.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"GetMeetings", ex);
                    throw new PIMAdapterException(@"Exception while getting Outlook Meetings.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"GetMeetings", ex);
                throw new PIMAdapterException(@"Exception while getting Outlook Meetings.", ex);
            }
            return PIMAppointments;
        }

        /// <summary>
        /// It gets the meeting item based on the entryID, startTime and endTime.
        /// </summary>
        /// <param name="entryID">EntryID of the meeting item.</param>
        /// <param name="startDate">a) For recurring events, it is the date-time from which the recurrence 
        /// instance should be got and b) This parameter is mandatory if all the 
        /// instances of the recurring events are to be populated</param>
        /// <param name="endDate">a) For recurring events, it is the date-time till which the recurrence 
        /// instance should be got and b) This parameter is mandatory if all the 
        /// instances of the recurring events are to be populated</param>
        /// <returns>Collection of PIMApptItems.
        /// For non-recurring item, this will be a collection of 1 occurrence.
        /// For recurring item, this will be a collection of all occurrences between the provided start and end period</returns>
        public IPIMAppointments GetMeetingItem(string entryID, string globalObjectID, DateTime startDate, DateTime endDate)
        {
            IPIMAppointments PIMAppointments = null;
            try
            {            
                PIMAppointments = new PIMAppointments();
                RDOFolder rdoCalendarFolder = GetCalendarFolder();             
                RDOAppointmentItem rdoAppointmentItem = null;

                try
                {
                    // The global-ID path replaces entryID with the found item's EntryID, so the
                    // occurrence matching further down compares against that item.
                    if (useGlobalObjectId)
                    {
                        // the globalObjectID parameter of this function for GetMeetingItemFromGlobalObjectID 
                        // is sent as entryID, because we need to search for a specific item.  globalObjectID
                        // might sometimes be null, such as for recurring exceptions, since Redemption does not
                        // support the corresponding property.
                        rdoAppointmentItem = GetMeetingItemFromGlobalObjectID(entryID, globalObjectID, rdoCalendarFolder);
                        if (rdoAppointmentItem != null)
                            entryID = rdoAppointmentItem.EntryID;
                    }
                    else if (entryID != string.Empty)
                    {
                        // With the flag off and an empty entryID, no item is opened and an empty
                        // collection is returned.
                        rdoAppointmentItem =
                        rdoSession.GetMessageFromID(entryID, rdoCalendarFolder.StoreID, null)
                            as RDOAppointmentItem;
                    }
                }
                catch (COMException ex)
                {
                    // Since we are getting the messgae based on the ID, its possible we could run into exceptions indicating an object is not available.
                    // This is acceptable so we handle it accordingly.
                    if (ex.Message == DELETED_MEETING_ITEM)
                    {
                        return PIMAppointments;
                    }
                    throw;
                }

                if (rdoAppointmentItem != null)
                {
                    logger.DebugFormat("GetMeetingItemForRecurringItems StartDate={0}, StartTime={1}, EndDate={2}, EndTime={3}",
                        rdoAppointmentItem.Start.ToLongDateString(),
                        rdoAppointmentItem.Start.ToLongTimeString(),
                        rdoAppointmentItem.End.ToLongDateString(),
                        rdoAppointmentItem.End.ToLongTimeString()
                        );

                    // A non-recurring item gives a collection holding just that one appointment.
                    if (!rdoAppointmentItem.IsRecurring)
                    {
                        IPIMAppointment PIMAppt = PopulatePIMApptFromRDOAppt(rdoAppointmentItem);
                        PIMAppointments.Add(PIMAppt);                           
                        return PIMAppointments;
                    }
                    else
                    {
                        // For a recurring item, every occurrence in the range whose EntryID
                        // matches becomes its own entry: a range covering 3 weekly occurrences
                        // gives up to 3 entries. Only recurring occurrences with an accepted
                        // meeting status are read.
                        RDOItems rdoAppointmentItems = (rdoCalendarFolder as RDOFolder2).GetActivitiesForTimeRange(startDate, endDate, true);
                        int counter = 1;
                        foreach (RDOAppointmentItem appointmentItem in rdoAppointmentItems)
                        {
                            if (appointmentItem != null)
                            {
                                if (appointmentItem.EntryID == entryID)
                                {
                                    IPIMAppointment PIMAppt = null;
                                    if (appointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olMeetingReceived ||
                                                appointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olMeetingReceivedAndCanceled ||
                                                appointmentItem.MeetingStatus == (rdoMeetingStatus)Meeting_Status.olNonMeeting)
                                    {
                                        if (appointmentItem.IsRecurring)
                                        {
                                            PIMAppt = PopulatePIMApptFromRecurringAppt(appointmentItem);
                                            #region Set Organizer and Required Atendees from master appointment
                                            if (PIMAppt != null)
                                            {
                                                // count is taken before the loop, so members of
                                                // distribution lists appended during the loop are
                                                // not visited again.
                                                int count = PIMAppt.Recipients.Count;
                                                ArrayList departedRecipientIndexCol = new ArrayList();
                                                for (int j = 0; j < count; j++)
                                                {
                                                    IPIMRecipient PIMRecipient = PIMAppt.Recipients[j];
                                                    // PIM recipient j is paired with RDO recipient j+1
                                                    // because Redemption collections are 1-based.
                                                    RDORecipient rdoRecipient = appointmentItem.Recipients.Item(j + 1);
                                                    RDOAddressEntry addressEntry = null;
                                                    try
                                                    {
                                                        // The address entry is read first, so the check below also finds a distribution list.
                                                        if (rdoRecipient != null)
                                                        {
                                                            addressEntry = rdoRecipient.AddressEntry;
                                                        }
                                                        // A distribution list is expanded using its own
                                                        // recipient type, and its index is recorded only
                                                        // when it yielded members, so an empty list stays in
                                                        // place.
                                                        if (addressEntry != null && addressEntry.Type == PERSONAL_DISTLIST)
                                                        {
                                                            // this type is for distribution lists so recipients need to be added.
                                                            PIMRecipients recipients = new PIMRecipients();
                                                            //in case of distribution list, the recipient name is resolve with the exact type of the distribution list when an instance is created.
                                                            PopulateRecipientsFromDistributionList(addressEntry, rdoRecipient.Type, recipients);
                                                            if (recipients.Count > 0)
                                                            {
                                                                departedRecipientIndexCol.Add(j);
                                                                foreach (IPIMRecipient recipient in recipients)
                                                                {
                                                                    PIMAppt.Recipients.Add(recipient);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other recipients are resolved by name through the
                                                            // address book, falling back to the recipient's own
                                                            // SMTP address.
                                                            string attendeeEmail = ResolveEmailAddressFromRdoAddressBook(null, rdoRecipient.Name);
                                                            if (!Utils.IsValidEmail(attendeeEmail))
                                                            {
                                                                attendeeEmail = GetEmailAddressFromRDORecipient(rdoRecipient);
                                                            }              
                                                            PIMRecipient.Address = attendeeEmail;
                                                        }
                                                    }
                                                    catch (COMException ex)
                                                    {
                                                        logger.Error(@"GetMeetingItem: Got exception while resolving the email address. Continuing with the next recipient", ex);
                                                    }
                                                }
                                                // Recipients A, DL and B, where DL has two members,
                                                // become A, DL, B, m1, m2; removing the recorded
                                                // index 1 leaves A, B, m1, m2.
                                                for (int k = departedRecipientIndexCol.Count - 1; k >= 0; k--)
                                                {
                                                    PIMAppt.Recipients.Remove((int)departedRecipientIndexCol[k]);
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                    try
                                    {
                                        if (PIMAppt != null)
                                        {
                                            logger.Debug("Organizer:" + PIMAppt.Organizer
                                                + "; IsRecurring:" + PIMAppt.IsRecurring.ToString()
                                                + "; Location:" + PIMAppt.Location
                                                + "; Entry ID:" + PIMAppt.PIMItemID
                                                + "; GID:" + PIMAppt.UniqueId);

                                            PIMAppointments.Add(PIMAppt);
                                            counter++;
                                        }
                                    }
                                    catch (COMException ex)
                                    {
                                        // Deleted-item errors while adding are ignored; any other
                                        // COM error is rethrown wrapped.
                                        if (ex.ErrorCode != unchecked((int)ITEM_DELETED1) && ex.ErrorCode != unchecked((int)ITEM_DELETED2))
                                        {
                                            logger.Error(@"GetMeetingItem", ex);
                                            throw new PIMAdapterException(@"Exception while getting Outlook Meeting Item.", ex);
                                        }
                                    }
                                }
                            }
                        }
                        logger.Debug("GetMeetingItem::Total meetings:" + counter.ToString());
                    }
                }
            }
            catch (COMException ex)
            {
                // After the RPC teardown, control falls through to the next check, and since the
                // RPC code is not one of the deleted-item codes, it is also thrown as
                // PIMAdapterException. Deleted-item codes return the appointments collected so
                // far.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }

                if (ex.ErrorCode != unchecked((int)ITEM_DELETED1) && ex.ErrorCode != unchecked((int)ITEM_DELETED2))
                {
                    logger.Error(@"GetMeetingItem", ex);
                    throw new PIMAdapterException(@"Exception while getting Outlook Meeting Item.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"GetMeetingItem", ex);
                throw new PIMAdapterException(@"Exception while getting Outlook Meeting Item.", ex);
            }
            return PIMAppointments;
        }

        /// <summary>
        /// It gets the meeting item based on the entryID.
        /// </summary>
        /// <param name="entryID">EntryID of the meeting item.</param>
        /// <returns>Single PIMApptItem</returns>
        public IPIMAppointment GetMeetingItem(string entryID, string globalObjectID)
        {
            IPIMAppointment PIMAppt = null;
            try
            {
                RDOFolder rdoCalendarFolder = GetCalendarFolder();
                RDOAppointmentItem rdoAppointmentItem = null;

                try
                {
                    // The same lookup as the other overload, except that the found item's EntryID
                    // is not copied back, since nothing after this uses entryID.
                    if (useGlobalObjectId)
                    {
                        rdoAppointmentItem = GetMeetingItemFromGlobalObjectID(entryID, globalObjectID, rdoCalendarFolder);
                    }
                    else if (entryID != string.Empty)
                    {
                        rdoAppointmentItem =
                        rdoSession.GetMessageFromID(entryID, rdoCalendarFolder.StoreID, null)
                            as RDOAppointmentItem;
                    }
                }
                catch (COMException ex)
                {
                    // Since we are getting the messgae based on the ID, its possible we could run into exceptions indicating an object is not available.
                    // This is acceptable so we handle it accordingly.
                    if (ex.Message == DELETED_MEETING_ITEM)
                    {
                        // A deleted message returns null instead of an appointment.
                        return PIMAppt;
                    }
                    throw;
                }

                if (rdoAppointmentItem != null)
                {
                    logger.DebugFormat("GetMeetingItemForNonRecurringItems StartDate={0}, StartTime={1}, EndDate={2}, EndTime={3}",
                        rdoAppointmentItem.Start.ToLongDateString(),
                        rdoAppointmentItem.Start.ToLongTimeString(),
                        rdoAppointmentItem.End.ToLongDateString(),
                        rdoAppointmentItem.End.ToLongTimeString()
                        );

                    // The item is read with PopulatePIMApptFromRDOAppt even when it is recurring,
                    // so its own fields are used and no occurrence is looked up.
                    PIMAppt = PopulatePIMApptFromRDOAppt(rdoAppointmentItem);
                    if (PIMAppt!=null)
                    {   
                        logger.Debug("Organizer:" + PIMAppt.Organizer
                            + "; IsRecurring:" + PIMAppt.IsRecurring.ToString()
                            + "; Location:" + PIMAppt.Location
                            + "; Entry ID:" + PIMAppt.PIMItemID
                            + "; GID:" + PIMAppt.UniqueId);    

                        // The addresses are filled in the same way as in the range overload,
                        // except that a recipient without an address entry is left unchanged.
                        int count = PIMAppt.Recipients.Count;
                        // The indexes of the distribution lists whose members are added below.
                        ArrayList departedRecipientIndexCol = new ArrayList();
                        for (int i = 0; i < count; i++)
                        {
                            IPIMRecipient PIMRecipient = PIMAppt.Recipients[i];
                            RDORecipient rdoRecipient = rdoAppointmentItem.Recipients.Item(i + 1);
                            RDOAddressEntry addressEntry = null;
                            try
                            {
                                logger.Debug("GetMeetingItem_entryID:Resolving email addess for name:" + rdoRecipient.Name );

                                // The address entry is read first, so the check below also finds a distribution list.
                                if (rdoRecipient != null)
                                {
                                    addressEntry = rdoRecipient.AddressEntry;
                                }

                                // A distribution list is replaced by its members.
                                if (addressEntry != null && addressEntry.Type == PERSONAL_DISTLIST)
                                {
                                    // this type is for distribution lists so recipients need to be added.
                                    PIMRecipients recipients = new PIMRecipients();
                                    //in case of distribution list, the recipient name is resolve with the exact type of the distribution list when an instance is created.
                                    PopulateRecipientsFromDistributionList(addressEntry, rdoRecipient.Type, recipients);
                                    if (recipients.Count > 0)
                                    {
                                        departedRecipientIndexCol.Add(i);
                                        foreach (IPIMRecipient recipient in recipients)
                                        {
                                            PIMAppt.Recipients.Add(recipient);
                                        }
                                    }
                                }
                                else if (addressEntry != null)
                                {
                                    logger.Debug("GetMeetingItem_entryID:Resolving email addess for name:" + PIMRecipient.Name);
                                    string attendeeEmail = ResolveEmailAddressFromRdoAddressBook(null, rdoRecipient.Name);
                                    if (!Utils.IsValidEmail(attendeeEmail))
                                    {
                                        attendeeEmail = GetEmailAddressFromRDORecipient(rdoRecipient);
                                    }
                                    // Writes into the same object held in PIMAppt.Recipients, so
                                    // the returned appointment carries the resolved address.
                                    PIMRecipient.Address = attendeeEmail;
                                }
                            }
                            catch (COMException ex)
                            {
                                logger.Error(@"GetMeetingItem_entryID: Got exception while resolving the email address. Continuing with the next recipient", ex);
                            }
                        }
                        // The expanded distribution lists themselves are removed, last index first.
                        for (int i = departedRecipientIndexCol.Count - 1; i >= 0; i--)
                        {
                            // Removing from the highest recorded index down keeps each lower
                            // recorded index pointing at the same entry; removing the lowest first
                            // would shift the others.
                            PIMAppt.Recipients.Remove((int)departedRecipientIndexCol[i]);
                        }
                    }

                }
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();
                }
                else
                {
                    logger.Error(@"GetMeetingItem", ex);
                    throw new PIMAdapterException(@"Exception while getting Outlook Meeting Item.", ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(@"GetMeetingItem", ex);
                throw new PIMAdapterException(@"Exception while getting Outlook Meeting Item.", ex);
            }
            return PIMAppt;
        }
       
        /// <summary>
        /// It will save the attachment of the item specified by the entryID.
        /// </summary>
        /// <param name="entryID">EntryID of the meeting Item</param>
        /// <param name="startTime">StartTime of the meeting Item</param>
        /// <param name="endTime">EndTime of the meeting Item</param>
        /// <param name="attachmentIndex">It is 1-based index indicating the contents of this attachmentId item needs to 
        /// be saved to a user specified location.</param>
        /// <param name="pathToSave">Path to save the file.</param>
        /// <returns>It returns true if operation successfull otherwise false.</returns>
        public bool SaveAttachmentAs(string entryID, DateTime startTime, DateTime endTime, int attachmentIndex, string pathToSave)
        {
            bool returnValue = false;
            try
            {
                RDOFolder2 rdoCalendarFolder = GetCalendarFolder() as RDOFolder2;
                RDOAppointmentItem matchingItem = null;
                // An empty entryID finds nothing, and the method returns false.
                if (entryID != string.Empty)
                {
                    RDOItems rdoItems = rdoCalendarFolder.GetActivitiesForTimeRange(startTime, endTime, true);

                    #region Get the appointment item from entryID
                    // The first item in the range whose EntryID matches is used; later occurrences
                    // with the same EntryID are ignored.
                    foreach (object item in rdoItems)
                    {
                        RDOAppointmentItem candidateItem = item as RDOAppointmentItem;
                        if (candidateItem != null && candidateItem.EntryID == entryID)
                        {
                            matchingItem = candidateItem;
                            break;
                        }
                    }
                    #endregion
                }

                if (matchingItem != null && matchingItem.Attachments.Count > 0)
                {
                    // attachmentIndex is 1-based and passed straight to Redemption.
                    RDOAttachment tempAttachment = matchingItem.Attachments[attachmentIndex];
                    if (tempAttachment != null)
                    {
                        // Only by-value and by-reference attachments are saved; other types leave
                        // the result false.
                        if (tempAttachment.Type == rdoAttachmentType.olByValue || 
                            tempAttachment.Type == rdoAttachmentType.olByReference)
                        {
                            //Save the file to the path specified
                            string attachmentFileName = Path.GetFileName(tempAttachment.FileName);
                            string savePath = pathToSave + "\\" + attachmentFileName;
                            string saveFolder = Path.GetFullPath(pathToSave + "\\");
                            string fullSavePath = Path.GetFullPath(savePath);
                            if (fullSavePath.Length > saveFolder.Length &&
                                fullSavePath.StartsWith(saveFolder, StringComparison.OrdinalIgnoreCase))
                            {
                                logger.Debug("SaveAttachment to path:" + savePath);
                                // An existing file at the target path has read-only cleared and is
                                // deleted first, so SaveAsFile writes a new file.
                                if (File.Exists(savePath))
                                {
                                    FileInfo tempFile = new FileInfo(savePath);
                                    tempFile.IsReadOnly = false;                
                                    File.Delete(savePath);
                                }
                                tempAttachment.SaveAsFile(savePath);
                                returnValue = true;
                            }
                            else
                            {
                                logger.Debug("SaveAttachment: attachment file name does not resolve to a file in the target folder:" + tempAttachment.FileName);
                            }
                        }
                    }
                }

            }
            catch (COMException ex)
            {
                // An RPC failure returns false after teardown; any other failure is wrapped and
                // thrown.
                if (ex.ErrorCode == RPC_SERVER_UNAVAIALBLE)
                {
                    HandleRpcServerError();                    
                }
                else
                {
                    returnValue = false;
                    logger.Error(@"SaveAttachmentAs", ex);
                    throw new PIMAdapterException(@"Exception while saving attachments.", ex);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                logger.Error(@"SaveAttachmentAs", ex);
                throw new PIMAdapterException(@"Exception while saving attachments.", ex);
            }
            return returnValue;
        }
    }
}
