/*
 * Static helpers for the meeting dashboard. They build the HTML page shown for an action item,
 * open stored meeting files through read-only temporary copies, and compose a feedback mail
 * through the PIM adapter. They also clean up date strings and HTML text. GetBrowserData places an
 * XML island from GetXMLStringForActionItems, whose values each pass through BoxXmlValue, ahead of
 * a resource HTML template. OpenFile copies a file into FileManager.TemporaryFolder, marks the
 * copy read-only with SetReadOnlyFlag and hands it to OpenFileInApp. Failures are logged through
 * the shared static logger and reported with message boxes or ignored, but not thrown.
 */
#region System Using Directives
using System;
using System.ComponentModel; 
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
#endregion

#region C3 Using Directives
using CPAppFramework = CoreObjects.C3;
#endregion

#region Project Using Directives
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;
#endregion

namespace OblaVan.RentaDor.Dashboard
{
	/// <summary>
	/// Commonly used methods in meeting dashboard. 
	/// </summary>
	public class Common
	{
        /// <summary>
        /// One logger shared by all the static methods, created when the class is first used.
        /// </summary>
        private static CoreObjects.C3.Services.ILogger logger = CoreObjects.C3.Services.ServiceManager.LoggingService.GetLogger(typeof(Common));
		public Common()
		{
		}

		/// <summary>
		/// Builds an XML island with id 'meet' holding one action item and its meeting. Each text
		/// field that is empty is replaced by the "NotApplicableString" resource, and every value
		/// is wrapped in CDATA by BoxXmlValue.
		/// </summary>
		private static string GetXMLStringForActionItems(ActionEntities actionEntities, MeetingEntities meetingEntities)
		{
			StringBuilder attachmentFileName = new StringBuilder();
			int index =0;
			// Joins attachment names with ", ", so "a.doc" and "b.xls" give "a.doc, b.xls". The
			// cast requires every entry in Attachments to be a MeetingFiles.
			for(index=0; index<actionEntities.Attachments.Count; index++)
			{
				if(index>0)
					attachmentFileName.Append(", ");
				MeetingFiles fileAttachment = (MeetingFiles)actionEntities.Attachments[index];
				attachmentFileName.Append(fileAttachment.FileName);
			}

			string actionItemTitle = actionEntities.Title;
			if(actionItemTitle == string.Empty) 
				actionItemTitle = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
			string actionItemOwner = actionEntities.Owner;
			if(actionItemOwner == string.Empty) 
				actionItemOwner = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");

			// An empty builder here means there were no attachments, so the placeholder text is
			// appended to it.
			if(attachmentFileName.ToString() == string.Empty) 
				attachmentFileName.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
			string actionItemNote = actionEntities.Notes;
			if(actionItemNote == string.Empty) 
				actionItemNote = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");

			string actionItemReminder = string.Empty;
			// An active reminder shows the long date plus the short time, both formatted by the
			// current culture.
			if(!actionEntities.IsReminderActive)
				actionItemReminder = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
			else
				actionItemReminder = actionEntities.ReminderDateTime.ToLongDateString() + ", " + actionEntities.ReminderDateTime.ToShortTimeString();

			string meetingSchedule = string.Empty;
			string meetSubject = string.Empty;
			string meetLocation = string.Empty;
			string meetOrganiser = string.Empty;
			string meetingProject = string.Empty;

			if(meetingEntities != null)
			{
				// Uses the actual start when IsConductedInMS is set, and the scheduled start
				// otherwise.
				DateTime meetingStart = meetingEntities.IsConductedInMS ? meetingEntities.StartDateTime : meetingEntities.ScheduledStartDateTime;
				meetingSchedule = meetingStart.ToLongDateString() + ", "+ meetingStart.ToShortTimeString();
				meetSubject = meetingEntities.Subject;
				if(meetSubject == string.Empty) 
					meetSubject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
				meetLocation = meetingEntities.Location;
				if(meetLocation == string.Empty) 
					meetLocation = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
				meetOrganiser = meetingEntities.Organiser;
				if(meetOrganiser == string.Empty) 
					meetOrganiser = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
				// With no Project the name stays empty, so the check below substitutes the
				// placeholder.
				if(meetingEntities.Project != null)
					meetingProject = meetingEntities.Project.ProjectName;
				if(meetingProject == string.Empty) 
					meetingProject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
			}else{
				// Without a meeting, all five meeting fields get the placeholder text.
				meetingProject = meetOrganiser = meetLocation = meetSubject = meetingSchedule =  CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
			}
			string actionItemProject = string.Empty;
			// The item's own project is shown only when it has no parent meeting. Items under a
			// meeting get the placeholder here, and their meeting's project appears under
			// MeetingProject.
			if(actionEntities.ParentMeeting == null && actionEntities.Project != null)
				actionItemProject = actionEntities.Project.ProjectName;
			if(actionItemProject == string.Empty) 
				actionItemProject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");

			// The whitespace and line breaks inside the verbatim literals become part of the
			// returned string.
			string xmlString = @"<xml id='meet'><Meeting> 
							<ActionItem>"
							+ BoxXmlValue(actionItemTitle)
							+ @"</ActionItem>
							<StartDate>"
							+ BoxXmlValue(actionEntities.AssignedDateTime.ToLongDateString())
							+ @"</StartDate>
							<DueDate>"
							+ BoxXmlValue(actionEntities.DueDateTime.ToLongDateString())
							+ @"</DueDate>
							<ReminderDate>"
							+ BoxXmlValue(actionItemReminder)
							+ @"</ReminderDate>
							<Owner>"
							+ BoxXmlValue(actionItemOwner)
							+ @"</Owner>
							<Status>"
							+ BoxXmlValue(CoreObjects.C3.Utils.Utils.GetApplicationResourceString(actionEntities.Status == ActionItemStatus.Open ? "OpenStatusMsg" : "CompletedStatusMsg"))
							+ @"</Status>
							<Notes>"
							+ BoxXmlValue(actionItemNote)
							+ @"</Notes>
							<AIFiles>"
							+ BoxXmlValue(attachmentFileName.ToString())
							+ @"</AIFiles>		
                            <AIProject>"
                            + BoxXmlValue(actionItemProject)
                            + @"</AIProject>		

							<MeetingSubject>"
							+ BoxXmlValue(meetSubject)
							+ @"</MeetingSubject>
							<MeetingDate>"
							+ BoxXmlValue(meetingSchedule)
							+ @"</MeetingDate>
							<MeetingLocation>"
							+ BoxXmlValue(meetLocation)
							+ @"</MeetingLocation>
							<MeetingOrganiser>"
							+ BoxXmlValue(meetOrganiser)
							+ @"</MeetingOrganiser>							
                            <MeetingProject>"
                            + BoxXmlValue(meetingProject)
                            + @"</MeetingProject>							

							</Meeting></xml>";
			return xmlString;
		}

		/// <summary>
		/// Opens the file with its default program. A Win32Exception shows the NoAppForFileMsg
		/// warning and any other exception shows CantOpenFileMsg. Both are logged, and nothing is
		/// rethrown.
		/// </summary>
		private static void OpenFileInApp(string filePath)
		{
			try 
			{
				CoreObjects.C3.Utils.Utils.OpenFileInDefaultProgram(filePath);	
			}
			catch (Win32Exception win32e)
			{
                logger.Error("OpenFileInApp: No application for the file", win32e);
				MessageBoxExManager.ShowMessage(null,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NoAppForFileMsg"), MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
                logger.Error("OpenFileInApp: Unknown exception", ex);
				MessageBoxExManager.ShowMessage(null,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("CantOpenFileMsg"), MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A null path, a missing file or any failure while setting the attribute leaves the file
		/// unchanged without notice.
		/// </summary>
		private static void SetReadOnlyFlag(string filePath)
		{
			if(filePath == null)
				return;
			try 
			{
				if(File.Exists(filePath))
				{				
					FileInfo fileInfo = new FileInfo(filePath);
					fileInfo.IsReadOnly = true;
				}
			}
			catch{}
		}

		/// <summary>
		/// This method returns the date part of a datetime string
		/// </summary>
		/// <param name="date">string (ex. 2/20/2003 1:00:00 AM)</param>
		/// <returns>string (ex. 2/20/2003)</returns>
		public static string FormatDate(string date)
		{
			// Keeps the text before the first space: "2/20/2003 1:00:00 AM" gives "2/20/2003". A
			// string with no space comes back whole.
			string[] strTempDate = date.Split(' ');
			return strTempDate[0];
		}

		/// <summary>
		/// This method removes the seconds component from the hour in time part
		/// </summary>
		/// <param name="date">2/14/2003 12:30:00 AM</param>
		/// <returns>2/14/2003 12:30 AM</returns>
		public static string RemoveSecondsComponent(string date)
		{
			// Removes three characters from the last colon onward. In "2/14/2003 12:30:00 AM" the
			// last colon starts ":00", and removing it leaves "2/14/2003 12:30 AM".
			int index = date.LastIndexOf(":");
			date = date.Remove(index,3);
			return date;
		}

		/// <summary>
		/// To affect xml, we need to use the tag <![CDATA[]]> feature of xml
		/// If there is a non-null string passed to this method, this method will insert the CDATA tags
		/// </summary>
		public static string BoxXmlValue(string xml)
		{
			// A null input gives an empty string, while an empty string gives an empty CDATA
			// section.
			string xmlVal = string.Empty;
			if(xml != null)
			{
				xmlVal = "<![CDATA[";
				xmlVal += xml;
				xmlVal += "]]>";
			}
			
			return xmlVal;
		}

		/// <summary>
		/// ActionItems.html is used for items with a parent meeting, and
		/// IndependentActionItems.html otherwise. The result is "&lt;html&gt;&lt;head&gt;", the XML
		/// island, "&lt;/head&gt;", a body tag that calls OnLoad, the template text and
		/// "&lt;/html&gt;". The template therefore follows the opened body tag directly.
		/// </summary>
		public static string GetBrowserData(ActionEntities actionEntities, MeetingEntities meetingEntities)
		{
			StringBuilder strBrowserData = null;
			string strFilePath = CoreObjects.C3.Utils.Utils.GetApplicationPath();
			string templateFile = null;
			if (actionEntities.ParentMeeting != null) 
				templateFile = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ActionItems.html");
			else
				templateFile = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("IndependentActionItems.html");
			strBrowserData = new StringBuilder("<html><head>");
			strBrowserData.Append(GetXMLStringForActionItems(actionEntities, meetingEntities));
			strBrowserData.Append("</head>");
			strBrowserData.Append("<body onload=\"javascript:OnLoad()\" style=\"font-family: Tahoma;font-size: 8pt;margin:0px;\">");
			strBrowserData.Append(templateFile.ToString());
			strBrowserData.Append("</html>");

			return strBrowserData.ToString();
		}

		/// <summary>
		/// Method removes all HTML from the passed string
		/// </summary>
		public static string StripHTML(string htmlString)
		{
			// The lazy pattern removes each span from '<' to the nearest '>', across line breaks,
			// so "a<b>c</b>" becomes "ac".
			string pattern = @"<(.|\n)*?>";
			string returnString = htmlString;

			if(htmlString != string.Empty)
				returnString = Regex.Replace(htmlString,pattern, string.Empty);
			return returnString;
		}

		/// <summary>
		/// Prepares a feedback mail and opens it in a new mail window through the PIM adapter for
		/// the user to finish. The body comes from the BetaFeedback.html resource with CSS, a
		/// footer and the user's address inserted, and the application log is attached by
		/// reference.
		/// </summary>
		public static void SendBetaFeedbackEmail()
		{
			IPIMAdapter pimAdapter = null;
			IPIMMailItem mailItem = null;
			try
			{
				OblaVan.RentaDor.PIMManager.PIMManager pim = OblaVan.RentaDor.PIMManager.PIMManager.Instance;
				pimAdapter = pim.GetAdapter();
				mailItem= pimAdapter.GetMailItemObject();
			}
			catch (PIMAdapterException pimException)
			{
				logger.Error("SendBetaFeedbackEmail(): ", pimException);
				MessageBoxExManager.ShowMessage(null,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
			}
			// A PIMAdapterException in the block above leaves these null, so after its message the
			// method ends without a mail.
			if(pimAdapter != null && mailItem != null)
			{
				mailItem.To = CPAppFramework.Services.ServiceManager.ConfigService.GetValue("ApplicationDefaults", "BeetaFeedbackToAddress");
				mailItem.Subject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("BetaFeedbackSubjectLine") + " (" + Assembly.GetExecutingAssembly().GetName().Version + ")";	

				StringBuilder strBrowserData = new StringBuilder();
						
				strBrowserData.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("BetaFeedback.html"));
				string strCssText = "<style>" + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("BetaFeedback.css") + "</style>";
				// StringBuilder.Replace changes every occurrence, so the onload attribute and the
				// style go after each "<body>" in the template. The footer below goes before each
				// "</body>".
				strBrowserData = strBrowserData.Replace("<body>", "<body onload=\"javascript:OnLoad()\">" + strCssText);
				if (LicensingInfo.IsTrial)
					strBrowserData = strBrowserData.Replace("</body>", CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DashboardEmailFooter_Trial") + "</body>");
				else
					strBrowserData = strBrowserData.Replace("</body>", CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DashboardEmailFooter") + "</body>");

				try 
				{
					OblaVan.RentaDor.DataManager.DataManager dataManager = OblaVan.RentaDor.DataManager.DataManager.GetDataManager();
					// On a DataManagerException, message_DALFail is shown and the token becomes
					// "owner", so the mail still opens without the raw placeholder.
					strBrowserData = strBrowserData.Replace("{CURRENT_USER#PIM}", dataManager.GetCurrentUserEmail());
				}
				catch(DataManagerException e)
				{
                    logger.Error("SendBetaFeedbackEmail: GetCurrentUser", e);
					MessageBoxExManager.ShowMessage(null,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
					strBrowserData = strBrowserData.Replace("{CURRENT_USER#PIM}", "owner");
				}

				mailItem.HTMLBody = strBrowserData.ToString();

				// The log path is the application path followed by "Log\RentaDor.log".
				string filePath = CoreObjects.C3.Utils.Utils.GetApplicationPath() + "Log\\RentaDor.log";
				IPIMAttachments attachments = new PIMAttachments();
				IPIMAttachment attachment = new PIMAttachment();
				attachment.FileName = "RentaDor.log";
				attachment.DisplayName = "RentaDor.log";
				attachment.PathName = filePath;
				attachment.Type = AttachmentType.afByReference;
				attachments.Add(attachment);

				mailItem.Attachments = attachments;

				pimAdapter.DisplayNewMailWindow(null,mailItem);
			}
		}

		/// <summary>
		/// Returns false for a null meeting. With the flag set, it is true when the scheduled start
		/// is later than today's midnight, so a meeting at 10:00 today counts. Without the flag, it
		/// is true when the actual start is before tomorrow's midnight, meaning today or earlier.
		/// </summary>
		public static bool IsRecentMeeting(MeetingEntities meetingEntity, bool isCheckForPastMeetings)
		{
			if(meetingEntity != null)
			{
				if(isCheckForPastMeetings)
				{
					if(meetingEntity.ScheduledStartDateTime > DateTime.Today)
						return true;
				}
				else
				{
					if(meetingEntity.StartDateTime < DateTime.Today.AddDays(1))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Opens a copy in the temporary folder, named by FileName, and never the stored file
		/// itself. The path is built by plain concatenation, so TemporaryFolder must end with a
		/// separator.
		/// </summary>
		public static void OpenFile(MeetingFiles meetingFile)
		{
			if(meetingFile == null)
				return;
			string tempFolderPath = string.Empty;
			tempFolderPath = FileManager.TemporaryFolder;				
			if(File.Exists(meetingFile.FilePath))
			{
				try
				{
					// Overwrites any earlier temporary copy, which was left read-only. A failed copy is
					// ignored.
					if(File.Exists(tempFolderPath + meetingFile.FileName))
						new FileInfo(tempFolderPath + meetingFile.FileName).IsReadOnly = false;
					File.Copy(meetingFile.FilePath, tempFolderPath + meetingFile.FileName, true);
				}
				catch
				{
				}
			}
			
			// Opens whatever copy is present after the copy attempt. When the source is missing or
			// the copy fails, an older copy of the same name is opened.
			if(File.Exists(tempFolderPath + meetingFile.FileName))
			{
				SetReadOnlyFlag(tempFolderPath + meetingFile.FileName);
				OpenFileInApp(tempFolderPath + meetingFile.FileName);
			}
		}

		public static  string RemoveJavaScript(string html)
		{
			if (html == null || html == String.Empty)
				return html;

			// Only the block starting at the last exact, case-sensitive "<SCRIPT
			// language=JavaScript>" is removed, through the last "</SCRIPT>". For example,
			// "a<SCRIPT language=JavaScript>x</SCRIPT>b" gives "ab". If the last closing tag comes
			// before that opening tag, the text is returned unchanged.
			int scriptStartPos = html.LastIndexOf("<SCRIPT language=JavaScript>");
			int scriptLastPos = html.LastIndexOf("</SCRIPT>");
			if(scriptStartPos == -1 || scriptLastPos == -1)
				return html;

			if (scriptLastPos > scriptStartPos)
			{
				scriptLastPos += "</SCRIPT>".Length;
				html = html.Remove(scriptStartPos, scriptLastPos - scriptStartPos);
			}
			return html;
		}

		/// <summary>
		/// Starts Internet Explorer with the URL as its argument and shows a wait cursor meanwhile.
		/// Failures are logged at debug level only, and the finally block always restores the
		/// default cursor.
		/// </summary>
		public static void InvokeExplorer(string url)
		{
			if (url == null || url == string.Empty)
				return;

			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				Process.Start("IExplore.exe",url);
			}
			catch (Exception ex)
			{
				logger.Debug("Problem opening browser", ex);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
    }
}
