using System;
using System.Runtime.InteropServices;
using OblaVan.RentaDor.PIMAdapter;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using Exception = System.Exception;

namespace OblaVan.RentaDor.PIMAdapter
{
    /// <summary>
    /// The meeting states GetMeetings takes, with the mail client's values.
    /// </summary>
    internal enum Meeting_Status
    {
        olNonMeeting = 0,
        olMeetingReceived = 3,
        olMeetingReceivedAndCanceled = 7
    }

    /// <summary>
    /// Property tags read from the calendar's items table.
    /// </summary>
    internal enum ItemsTableProperty
    {
        PR_ENTRYID = 0x0FFF0102
    }

    public partial class PIMAdapter
    {
        /// <summary>
        /// Starts Outlook (or attaches to the running one), logs on to the profile and hands its MAPI
        /// session to Redemption.
        /// </summary>
        /// <param name="profileName">Profile to log on to; empty for the default profile</param>
        /// <returns>true when the adapter is ready; false when the user cancelled the logon</returns>
        public bool InitializeAdapter(string profileName)
        {
            logger.Info("Initializing Adapter...");
            try
            {
                lock (lockObject)
                {
                    olApplication = new Microsoft.Office.Interop.Outlook.Application();
                    ((ApplicationEvents_11_Event)olApplication).Quit += new ApplicationEvents_11_QuitEventHandler(OnApplication_Quit);
                    olNameSpace = olApplication.GetNamespace("MAPI");
                    olNameSpace.Logon(profileName, MISSING, false, false);

                    rdoSession = new RDOSession();
                    rdoSession.MAPIOBJECT = olNameSpace.MAPIOBJECT;
                    this.profileName = rdoSession.ProfileName;

                    // Meetings are found by their global object ID from Outlook 2003 SP2 on, and by
                    // their entry ID before that.
                    string[] version = rdoSession.OutlookVersion.Split('.');
                    int majorVersion = Convert.ToInt32(version[0]);
                    int buildNumber = version.Length > 2 ? Convert.ToInt32(version[2]) : 0;
                    useGlobalObjectId = majorVersion > OL_2003_VER_NUM ||
                        (majorVersion == OL_2003_VER_NUM && buildNumber >= OL_2003_SP2_BUILD_NUM);
                    logger.InfoFormat("Outlook version {0}, profile {1}, use global object ID: {2}",
                        rdoSession.OutlookVersion, this.profileName, useGlobalObjectId);
                }
                return true;
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == LOGON_CANCELLED || ex.ErrorCode == unchecked((int)LOGON_CANCELLED2))
                {
                    logger.Info("The user cancelled the Outlook logon", ex);
                    UnInitializeAdapter();
                    return false;
                }
                if (ex.ErrorCode == REDEMPTION_NOT_REGISTERED)
                {
                    logger.Error("InitializeAdapter: Redemption is not registered", ex);
                    throw new PIMAdapterException("Redemption is not registered.", ex);
                }
                logger.Error("InitializeAdapter", ex);
                throw new PIMAdapterException("Exception while initializing the Outlook adapter.", ex);
            }
            catch (Exception ex)
            {
                logger.Error("InitializeAdapter", ex);
                throw new PIMAdapterException("Exception while initializing the Outlook adapter.", ex);
            }
        }

        /// <summary>
        /// Gets the profile of the logged-on session, or the last one used when there is no session.
        /// </summary>
        public string GetCurrentProfileInUse()
        {
            if (rdoSession != null && rdoSession.LoggedOn)
            {
                return rdoSession.ProfileName;
            }
            return profileName;
        }

        /// <summary>
        /// Converts the attachment type defined in IPIM interface to the mail client's attachment type value
        /// </summary>
        private int ConvertAttachmentTypeToOL(AttachmentType attachmentType)
        {
            switch (attachmentType)
            {
                case AttachmentType.ByReference:
                    return (int)rdoAttachmentType.olByReference;
                case AttachmentType.EmbeddedItem:
                    return (int)rdoAttachmentType.olEmbeddeditem;
                case AttachmentType.OLE:
                    return (int)rdoAttachmentType.olOLE;
                default:
                    return (int)rdoAttachmentType.olByValue;
            }
        }
    }
}
