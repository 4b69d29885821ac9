/*
 * Adds an Outlook toolbar and an agenda bar, and writes the meeting details a user enters into the
 * body of an appointment as RTF. Button and event handlers send text commands to the window found
 * by AddInUtils.GetRunningMSWinTitle, or start it through AddInUtils.LaunchRentaDor. For an
 * agenda, the entered values are stored as appointment user properties, and UpdateAppointmentBody
 * then rebuilds the block between BEGIN_AGENDA_TAG and END_AGENDA_TAG from those properties.
 * Calendar add and change events build their commands in GetCommandLineArg. InitializeToolBar has
 * to run first, because it sets the static logger, the namespace and the explorer command bars
 * that the other methods use. Bar positions go back to Properties.Settings when a window closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Text;

using Redemption;

using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

using Microsoft.Office.Interop.Outlook;

using OblaVan.RentaDor.OutlookAddIn;
using OblaVan.RentaDor.OutlookAddIn.Utils;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.MeetingForm;


using CoreObjects.C3.Services;
using Properties = OblaVan.RentaDor.OutlookAddIn.Properties;
using Exception = System.Exception;

namespace OblaVan.RentaDor.OutlookAddIn
{
	internal partial class ToolBar
	{
		#region Constant Declaration
		/// <summary>
		/// Appended to addInExecutingLocation with a backslash in InitializeToolBar to form the
		/// path passed to ServiceManager.Initialize.
		/// </summary>
		private const string configFileName = "RentaDor.OutlookAddIn.config";
		/// <summary>
		/// Result of GetWindowType, which decides from the captions of the Standard bar's buttons;
		/// olApplication_ItemSend acts only on Meeting.
		/// </summary>
		private enum WindowType
		{
			/// <summary>
			/// Zero, and the value GetWindowType returns when there is no inspector, no matching
			/// caption, or an exception.
			/// </summary>
			Other = 0,
			Meeting,
			ForwardedMeeting
	 }
		//Tool bars
		internal const string MS_ADDIN_NAME = "RentaDor";
		/// <summary>
		/// Name of the bar that AddAgendaButton creates in an inspector; AddCommandBar compares
		/// against it to choose the Agenda_Visible setting.
		/// </summary>
		internal const string MS_ADD_AGENDA_NAME = "RentaDor Agenda";
		/// <summary>
		/// Passed as the Temporary argument of CommandBars.Add, so Office does not keep these bars
		/// across sessions; their position and visibility are kept in Properties.Settings instead.
		/// </summary>
		private const bool TEMPORARY = true;
		/// <summary>
		/// Passed as the Id argument of every Controls.Add call in this class.
		/// </summary>
		private const byte BUILT_IN_CONTROL = 1;
		private const int OL_2003_VER_NUM = 11;
		private const int OL_2003_SP2_BUILD_NUM = 6568;
		/// <summary>
		/// Relative to addInExecutingLocation; btnHelp_Click checks that the file exists before
		/// starting it.
		/// </summary>
		private const string HELP_FILE = "Help\\RentaDor.chm";
		private const string OFT_FILE = "RentaDor.oft";
		private const string POPUP_BTN_CAPTION = "RentaDor";
		private const string HELP_BTN_CAPTION = "Help";
		private const string SCHEDULE_MEETING_BTN_CAPTION = "Schedule Meeting";
		private const string OPEN_MS_BTN_CAPTION = "Open RentaDor";
		private const string QUICK_MEETING_BTN_CAPTION = "QuickMeeting";
		/// <summary>
		/// Also written as the bold heading of the agenda section in GetFormattedAgendaDialogData,
		/// so changing this caption also changes the text placed in meeting bodies.
		/// </summary>
		private const string ADD_AGENDA_BTN_CAPTION = "Agenda";
		private const string SCHEDULE_MS_MEETING_BTN_CAPTION = "RentaDor Meeting";
		private const string SCHEDULE_NEW_MS_MEETING_BTN_CAPTION = "New RentaDor Meeting";
		//Tool bar button images
		private const string HELP_BTN_IMGNAME = "Help";
		/// <summary>
		/// Resource keys looked up in the IconResource set by AddPictureToButton; several buttons
		/// share the same bitmap key.
		/// </summary>
		private const string SCHEDULE_MEETING_BTN_IMGNAME = "RentaDor";
		private const string OPEN_MS_BTN_IMGNAME = "RentaDor";
		private const string QUICK_MEETING_BTN_IMGNAME = "RentaDor";
		private const string ADD_AGENDA_BTN_IMAGE = "RentaDor";
		/// <summary>
		/// Mask resource keys; AddPictureToButton skips the mask step only when the name is
		/// String.Empty.
		/// </summary>
		private const string HELP_BTN_MASK_NAME = "RentaDor_Mask";
		private const string SCHEDULE_MEETING_BTN_MASK_NAME = "RentaDor_Mask";
		private const string OPEN_MS_BTN_MASK_NAME = "RentaDor_Mask";
		private const string QUICK_MEETING_BTN_MASK_NAME = "RentaDor_Mask";
		/// <summary>
		/// AddAgendaButton first applies this mask and then calls AddPictureToButton again with
		/// "RentaDor_Mask2", which replaces it.
		/// </summary>
		private const string ADD_AGENDA_BTN_MASK_NAME = "RentaDor";
		//Command bars
		private const string STANDARD_CMD_BAR = "STANDARD";
		//Context menu const
		private const int CONTEXT_MENU_ITEM_POSITION = 4;
		//RentaDor 2.0 Appt properties
		internal const string MESSAGE_CLASS = "IPM.Schedule.Meeting.Request";
		/// <summary>
		/// User property name that ShowScheduleMeetingDialog and AddAgendaDataToNewMeetingItem add
		/// as text with the value RENTADOR_MEETING.
		/// </summary>
		internal const string MEETING_TYPE = "MeetingType";
		internal const string RENTADOR_MEETING = "RentaDorMeeting";
		private const string SCHEDULED_FROM = "ScheduledFrom";
		private const string SCHEDULED_FROM_PIM = "PIMAdapter";
		/// <summary>
		/// This group of names holds the current values from the agenda form. AddNewProperties or
		/// UpdateUserProperty write them, and UpdateAppointmentBody and
		/// GetFormattedAgendaDialogData read them back.
		/// </summary>
		private const string MS_AGENDA_ITEMS2 = "MSAGENDA2";
		private const string MS_MEETING_URL2 = "MSMEETINGURL2";
		private const string MS_DIAL_NUMBER2 = "MSDIALNUMBER2";
		private const string MS_PARTICIPANT_CODE2 = "MSPARTICIPANTCODE2";
		private const string MS_INTL_NUMBER2 = "MSINTLNUMBER2";
		private const string MS_HOST_CODE2 = "MSHOSTCODE2";
		private const string MS_WEB_LOGIN2 = "MSWEBLOGIN2";
		private const string MS_WEB_PASSWORD2 = "MSWEBPASSWORD2";
		/// <summary>
		/// Created as "FALSE" by AddNewProperties and set to "TRUE" in olApplication_ItemSend when
		/// the sent meeting carries a non-empty value.
		/// </summary>
		private const string MS_APPT_SENT2 = "MSSENT2";
		//Updated Custom Form Data
		private const string MS_AGENDA_ITEMS_UPD = "MSAGENDAUPD";
		/// <summary>
		/// The _UPD names mirror the values last written into the body. AddNewProperties creates
		/// them empty and UpdateAppointmentBody overwrites them. AddAgendaDataToNewMeetingItem
		/// treats an existing MS_AGENDA_ITEMS_UPD as a sign that the item already has its
		/// properties.
		/// </summary>
		private const string MS_MEETING_URL_UPD = "MSMEETINGURLUPD";
		private const string MS_DIAL_NUMBER_UPD = "MSDIALNUMBERUPD";
		private const string MS_PARTICIPANT_CODE_UPD = "MSPARTICIPANTCODEUPD";
		private const string MS_INTL_NUMBER_UPD = "MSINTLNUMBERUPD";
		private const string MS_HOST_CODE_UPD = "MSHOSTCODEUPD";
		private const string MS_WEB_LOGIN_UPD = "MSWEBLOGINUPD";
		private const string MS_WEB_PASSWORD_UPD = "MSWEBPASSWORDUPD";
		//String for connecting to RentaDor
		private const string MSG_OPEN_MS = "dashboard"; //to connect and open the RentaDor dashboard
		/// <summary>
		/// Command strings passed either to AddInUtils.SendMessageToMS together with a window
		/// title, or to AddInUtils.LaunchRentaDor.
		/// </summary>
		private const string MSG_QUICKMEETING = "quickmeeting"; //to connect to RentaDor and Quick Meeting
		private const string MSG_SCHEDULE_MEETING = "schedulemeeting"; //"to connect to RentaDor and launch the meeting Scheduler
		/// <summary>
		/// The trailing space separates the appended tick counts. ScheduleMeeting produces
		/// "schedulemeeting &lt;startTicks&gt; &lt;endTicks&gt;", which ShowScheduleMeetingDialog
		/// splits into exactly three parts.
		/// </summary>
		private const string MSG_SCHEDULE_MEETING_WITH_TIME =
			 "schedulemeeting "; //"to connect to RentaDor and launch the meeting Scheduler with time
		private const string MSG_SILENT = "silent"; //to launch MS without a Dashboard or any dialog box
		/// <summary>
		/// The trailing space keeps the command apart from the global object ID that
		/// GetCommandLineArg appends directly after it. GetCommandLineArg compares against this
		/// exact string to decide whether to add the start and end ticks.
		/// </summary>
		private const string MSG_MEETING_ADD = "meetingadd ";
		/// <summary>
		/// Has no trailing space because calendarItems_ItemRemove sends it alone, without any item
		/// identifiers.
		/// </summary>
		private const string MSG_MEETING_REMOVE = "meetingremove";
		private const string MSG_MEETING_CHANGE = "meetingchange ";
		//RTF strings
		private const string BREAK_ROW = "\\par";
		/// <summary>
		/// Starts a new paragraph, resets character formatting with \plain, and selects font 9900
		/// at \fs20, which is 20 half-points or 10pt. GetCustomizedFontTable adds font 9900 to the
		/// font table.
		/// </summary>
		private const string BEGIN_LINE = "\\pard\\plain\\f9900\\fs20";
		/// <summary>
		/// Ends the current paragraph, opens a new one in the same font and ends that too, which
		/// leaves one blank line.
		/// </summary>
		private const string EMPTY_LINE = "\\par\\pard\\plain\\f9900\\fs20\\par";
		//Begin and End tag for Agenda data
		private const string BEGIN_AGENDA_TAG =
			 "//__________________________________________________________________________________________________";
		/// <summary>
		/// Mirror of BEGIN_AGENDA_TAG. RemoveRentaDorData looks for the first begin tag and the
		/// last end tag, and keeps both tags while removing the text between them.
		/// </summary>
		private const string END_AGENDA_TAG =
			 "__________________________________________________________________________________________________//";
		/// <summary>
		/// Embeds BEGIN_AGENDA_TAG in its own RTF line, so a block written with a footer can be
		/// found again later. It is emitted only when addFooter is true.
		/// </summary>
		private const string
			 ADD_HORIZ_LINE_BEGIN =
				  "\\pard\\plain\\f9900\\fs20//__________________________________________________________________________________________________\\par\\pard\\plain\\f9900\\fs20\\par";
		/// <summary>
		/// Embeds END_AGENDA_TAG followed by a blank line; GetFormattedAgendaDialogData emits it
		/// only together with ADD_HORIZ_LINE_BEGIN.
		/// </summary>
		private const string
			 ADD_HORIZ_LINE_END =
				  "\\pard\\plain\\f9900\\fs20__________________________________________________________________________________________________//\\par\\pard\\plain\\f9900\\fs20\\par";
		private const string
			 ADD_HORIZ_LINE_END2 =
				  "\\pard\\plain\\f9900\\fs20__________________________________________________________________________________________________//";
		//hyperlink texts
		private const string HYPERLINK_RTF_TEXT1 = "{\\field{\\*\\fldinst HYPERLINK http://www.product.example}";
		/// <summary>
		/// Closes the field result group and the \field group that HYPERLINK_RTF_TEXT1 opens, so
		/// the two strings must always be appended together and in this order.
		/// </summary>
		private const string HYPERLINK_RTF_TEXT2 = "{\\fldrslt \\b RentaDor\\b0 }}";
		#endregion
		#region Member Variables

		/// <summary>
		/// Command bars of the explorer that was active when InitializeToolBar ran;
		/// RemoveCommandBar searches only this collection.
		/// </summary>
		private Office.CommandBars availableCmdBars;

		private Office.CommandBarButton btnHelp;
		private Office.CommandBarButton btnOpenMS;
		private Office.CommandBarButton btnQuickMeeting;
		private Office.CommandBarButton btnScheduleMeeting;
		/// <summary>
		/// Bar that LoadMainCmdBarSettings positions during initialization and that
		/// SaveMainCmdBarSettings reads when the explorer closes.
		/// </summary>
		private Office.CommandBar mainCommandBar;
		/// <summary>
		/// The agenda bar from the most recent AddAgendaButton call. GetWindowType sets it back to
		/// null for each inspector it examines, and olInspector_Close saves its settings only when
		/// it is set.
		/// </summary>
		private Office.CommandBar agendaCommandBar;
		private ArrayList buttonsList;

		//Context commandbars
		private Office.CommandBars contextMenuCommandBars;
		private Office.CommandBarButton btnContextMnuScheduleMeeting;
		private Office.CommandBarButton file_New_ScheduleMeetingBtn;

		/// <summary>
		/// Shared by every instance and set only in InitializeToolBar; most methods call it without
		/// a null check, so they depend on that initialization having succeeded.
		/// </summary>
		private static ILogger logger;
		/// <summary>
		/// Cleared at the start of ShowScheduleMeetingDialog and replaced when the user confirms;
		/// AddAgendaDataToNewMeetingItem takes this kind of data as its input.
		/// </summary>
		private MeetingData meetingData;
		/// <summary>
		/// Base directory for the config file and the help file; both paths are built by joining it
		/// with a backslash.
		/// </summary>
		private string addInExecutingLocation;

		private Outlook.MAPIFolder calendarFolder;
		private Outlook.Items calendarItems;
		private Outlook.Inspectors olInspectors;
		//RentaDor2 Custom properties values
		private string sp2Guid = "{BCCCDF5D-643B-49f2-8645-E62A0E90E1B8}";
		/// <summary>
		/// Name half of the named property pair (with sp2Guid) that GetGlobalObjectID resolves to a
		/// property ID.
		/// </summary>
		private object sp2ObjectID = MS_AGENDA_ITEMS_UPD;
		/// <summary>
		/// Int32.MinValue means not resolved yet. GetGlobalObjectID resolves the ID once and then
		/// reuses it for every later item.
		/// </summary>
		private int propertyID = Int32.MinValue;
		private string trialFooterText1;
		private string trialFooterText2;
		private string trialFooterText3;
		/// <summary>
		/// Set through the UpdateAppointmentBodyPending property when ShowScheduleMeetingDialog
		/// opens a new appointment.
		/// </summary>
		private bool updateAppointmentBodyPending = false;
		/// <summary>
		/// Chooses the Word-editor path or the Redemption RTF editor path in UpdateAppointmentBody
		/// and btnAddAgenda_Click, and whether view mode 1 counts in ScheduleMeeting.
		/// </summary>
		private bool isOutlook2007;
		private bool isVersionFound;

		/// <summary>
		/// Missing.Value, passed for optional COM arguments that are left out.
		/// </summary>
		private object missing = System.Reflection.Missing.Value;

		/// <summary>
		/// Must already be assigned when InitializeToolBar runs; it supplies the namespace, the
		/// active explorer, the active inspector and CreateItem.
		/// </summary>
		private Outlook.Application olApplication;
		private Outlook.NameSpace olNameSpace;
		private Outlook.Inspector Inspector_member;

		#endregion
		#region Private Methods
		/// <summary>
		/// Order matters here: ServiceManager must be initialized before GetLogger, and
		/// availableCmdBars must be filled before BuildCommandBar. Any failure is logged and
		/// swallowed, so the add-in carries on without the bars.
		/// </summary>
		private void InitializeToolBar()
		{
			try
			{
				string configFilePath = addInExecutingLocation + "\\" + configFileName;
				// If this throws, logger is still null; the catch below guards for that case only.
				ServiceManager.Initialize(configFilePath);
				logger = ServiceManager.LoggingService.GetLogger(typeof (ToolBar));
				AddInUtils addInUtils = new AddInUtils();
				// Resource base name that the later AddInUtils.GetApplicationResourceString
				// lookups read from.
				AddInUtils.InitializeApplicationResource(GetType().Namespace + @".AppResource", this.GetType().Assembly);
				logger.Info("Logger is Initialized");

				olNameSpace = olApplication.GetNamespace("MAPI");
				logger.Debug("Namespace is obtained");

				availableCmdBars = olApplication.ActiveExplorer().CommandBars;
				logger.Debug("Got available command bars");

				logger.Debug("Building RentaDor commnad bar");
				BuildCommandBar();
				// Applies the saved layout to whatever mainCommandBar holds after BuildCommandBar;
				// LoadMainCmdBarSettings ignores a null bar.
				LoadMainCmdBarSettings(mainCommandBar);
			}
			catch (Exception ex)
			{
				// The exception may come from ServiceManager before the logger exists.
				if (logger != null)
				{
					logger.Error("InitializeToolBar: Exception while initializing the tool bar", ex);
				}
			}
		}

		/// <summary>
		/// Deletes only the first bar named MS_ADDIN_NAME and then leaves the loop, so a second bar
		/// with the same name would stay.
		/// </summary>
		private void RemoveCommandBar()
		{
			logger.Debug("Inside Remove Command Bar");
			// A null or empty collection makes this a no-op apart from logging.
			if (availableCmdBars != null && availableCmdBars.Count > 0)
			{
				foreach (Office.CommandBar cmdBar in availableCmdBars)
				{
					if (cmdBar != null && cmdBar.Name == MS_ADDIN_NAME)
					{
						cmdBar.Delete();
						logger.Debug("RemoveCommandBar: Deleted the existing command bar");
						break;
					}
				}
			}
			logger.Debug("End of - Remove Command Bar");
		}

		/// <summary>
		/// Creates a temporary bar docked at the top that does not replace the menu bar, and
		/// returns null if Add throws.
		/// </summary>
		private Office.CommandBar AddCommandBar(Office.CommandBars commandBars, string name)
		{
			Office.CommandBar cmdBar = null;

			logger.Debug("Inside Add Command Bar");
			try
			{
				cmdBar = commandBars.Add(name, Office.MsoBarPosition.msoBarTop, false, TEMPORARY);
				#region Hide Bars (TEMPORARY)
				if (cmdBar != null)
				{
					// Both bar names consult Main_PositionWasSaved. While it is false every new
					// bar is shown, whatever Agenda_Visible holds, and a name other than the two
					// known ones keeps its default visibility.
					if (Properties.Settings.Default.Main_PositionWasSaved)
					{
						if (name == MS_ADDIN_NAME)
						{
							cmdBar.Visible = Properties.Settings.Default.Main_Visible;
						}
						else if (name == MS_ADD_AGENDA_NAME)
						{
							cmdBar.Visible = Properties.Settings.Default.Agenda_Visible;
						}
					}
					else
					{
						cmdBar.Visible = true;
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				logger.Error("AddCommandBar: Exception while adding a command bar", ex);
			}
			logger.Debug("End of - Add Command Bar");
			return cmdBar;
		}

		/// <summary>
		/// Returns null when the parent is null, when Add throws, or when the added control does
		/// not cast to CommandBarPopup.
		/// </summary>
		private Office.CommandBarPopup AddPopup(Office.CommandBar parentCmdBar, string tag, string caption)
		{
			logger.Debug("Inside Add Popup");
			Office.CommandBarPopup cmdBarPopup = null;

			try
			{
				if (parentCmdBar != null)
				{
					cmdBarPopup =
						 parentCmdBar.Controls.Add(Office.MsoControlType.msoControlPopup, BUILT_IN_CONTROL, tag, missing, true) as
						 Office.CommandBarPopup;

					if (cmdBarPopup != null)
					{
						cmdBarPopup.Caption = caption;
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddPopup: Exception while adding a popup to command bar", ex);
			}
			logger.Debug("End of - Add Popup");
			return cmdBarPopup;
		}

		/// <summary>
		/// Always uses the icon-and-caption style; the picture and mask are applied only after the
		/// caption, and only when the control cast succeeds.
		/// </summary>
		private Office.CommandBarButton AddButtonToPopup(Office.CommandBarPopup commandBarPopup, string tag, string caption,
																		 string buttonPicture, string buttonMask)
		{
			logger.Debug("Inside Add Button to popup");
			Office.CommandBarButton cmdBarButton = null;
			try
			{
				if (commandBarPopup != null)
				{
					cmdBarButton =
						 commandBarPopup.Controls.Add(Office.MsoControlType.msoControlButton, BUILT_IN_CONTROL, tag, missing, true) as
						 Office.CommandBarButton;

					if (cmdBarButton != null)
					{
						cmdBarButton.Caption = caption;
						cmdBarButton.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
						AddPictureToButton(cmdBarButton, buttonPicture, buttonMask);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddButtonToPopup: Exception while adding button to popup", ex);
			}
			logger.Debug("End of - Add Button to popup");
			return cmdBarButton;
		}

		/// <summary>
		/// Same as AddButtonToPopup except that the caller chooses the button style and the parent
		/// is a bar rather than a popup.
		/// </summary>
		private Office.CommandBarButton AddButtonToCommandBar(Office.CommandBar commandBar, string tag, string caption,
																				Office.MsoButtonStyle btnStyle, string buttonPicture,
																				string buttonMask)
		{
			logger.Debug("Inside Add Button to command bar");
			Office.CommandBarButton cmdBarButton = null;
			try
			{
				if (commandBar != null)
				{
					cmdBarButton =
						 commandBar.Controls.Add(Office.MsoControlType.msoControlButton, BUILT_IN_CONTROL, tag, missing, true) as
						 Office.CommandBarButton;

					if (cmdBarButton != null)
					{
						cmdBarButton.Caption = caption;
						cmdBarButton.Style = btnStyle;
						AddPictureToButton(cmdBarButton, buttonPicture, buttonMask);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddButtonToCommandBar: Exception while adding button to command bar", ex);
			}
			logger.Debug("End of - Add Button to command bar");
			return cmdBarButton;
		}

		/// <summary>
		/// Loads the bitmaps from the IconResource resource set, converts them with
		/// AxHost2.GetIPictureDispFromPicture, and sets Picture before Mask.
		/// </summary>
		private void AddPictureToButton(Office.CommandBarButton button, string pictureName, string maskName)
		{
			logger.Debug("Inside Add Picture to Button");
			try
			{
				ResourceManager resManager = new ResourceManager(this.GetType().Namespace + @".IconResource", this.GetType().Assembly);
				// A missing resource gives null and is skipped. A resource of another type makes
				// the cast throw, which the catch logs. The using block disposes the Bitmap after
				// the conversion.
				using (Bitmap img = (Bitmap) resManager.GetObject(pictureName))
				{
					if (img != null)
					{
						stdole.IPictureDisp pic = AxHost2.GetIPictureDispFromPicture(img);
						button.Picture = pic;
					}
				}

				// Only an empty string skips the mask; a name with no matching resource reaches
				// the null check below instead.
				if (maskName != String.Empty)
				{
					using (Bitmap img = (Bitmap) resManager.GetObject(maskName))
					{
						if (img != null)
						{
							stdole.IPictureDisp pic = AxHost2.GetIPictureDispFromPicture(img);
							button.Mask = pic;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddPictureToButton: Exception while adding picture to button", ex);
			}
			logger.Debug("End of - Add Picture to Button");
		}

		/// <summary>
		/// Returns true only once the button exists and the bar is configured. If a later step
		/// throws, btnAddAgenda may already be set while the method returns false.
		/// </summary>
		private bool AddAgendaButton(Office.CommandBar standardCmdBar, Outlook.Inspector olInspector,
											  out Office.CommandBarButton btnAddAgenda)
		{
			logger.Debug("Inside Add Agenda button");
			bool bAddedAgendaButton = false;
			btnAddAgenda = null;
			try
			{
				int iBarLeft = 0;
				// Row 2 and left 0 are the fallbacks used when there is no Standard bar to line up
				// with.
				int iBarRowIndex = 2;
				if (standardCmdBar != null)
				{
					iBarRowIndex = standardCmdBar.RowIndex;
					iBarLeft = standardCmdBar.Width;
					// Places the agenda bar one unit to the right of the Standard bar's width; a
					// Standard bar 300 wide gives Left 301 on the same row.
					iBarLeft = iBarLeft + 1;
				}

				// A null inspector throws here, and the catch turns that into a false result.
				Office.CommandBars cmdBars = olInspector.CommandBars;

				if (cmdBars != null)
				{
					Office.CommandBar cmdBarAgenda = AddCommandBar(cmdBars, MS_ADD_AGENDA_NAME);
					if (cmdBarAgenda != null)
					{
						//Move the Agenda bar
						cmdBarAgenda.RowIndex = iBarRowIndex;
						cmdBarAgenda.Left = iBarLeft;

						logger.Debug("Add Agenda Button to command bar");
						btnAddAgenda = AddButtonToCommandBar(cmdBarAgenda, "", ADD_AGENDA_BTN_CAPTION,
																			 Office.MsoButtonStyle.msoButtonIconAndCaption, ADD_AGENDA_BTN_IMAGE,
																			 ADD_AGENDA_BTN_MASK_NAME);
						if (btnAddAgenda != null)
						{
							//Add new Mask
							AddPictureToButton(btnAddAgenda, ADD_AGENDA_BTN_IMAGE, "RentaDor_Mask2");
							// Stops users from customizing the bar once the button is in place.
							cmdBarAgenda.Protection = Office.MsoBarProtection.msoBarNoCustomize;
							agendaCommandBar = cmdBarAgenda;
							logger.Debug("Loading the agenda bar settings.");
							// Runs after the row and left values above, so a saved layout, when
							// present, overrides them.
							LoadAgendaBarSettings(cmdBarAgenda);
							bAddedAgendaButton = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddButtonToCommandBar: Exception while adding button to command bar", ex);
			}
			logger.Debug("End of - Add Agenda button");
			return bAddedAgendaButton;
		}
		#endregion
		#region Events Raised

		/// <summary>
		/// Hands only the first bar whose upper-cased name is "CONTEXT MENU" to AddContextButton.
		/// </summary>
		private void contextMenuCommandBars_OnUpdate()
		{
			//This event is raised whenever the context menus are about to be displayed. Use this method to provide specific context menu for the desired explorer.
			foreach (Office.CommandBar cmdbar in contextMenuCommandBars)
			{
				if (cmdbar.Name.ToUpper() == "CONTEXT MENU")
				{
					AddContextButton(cmdbar);
					break;
				}
			}
		}

		/// <summary>
		/// Because agendaCommandBar is shared, this saves whichever agenda bar was stored last,
		/// provided GetWindowType has not cleared it.
		/// </summary>
		private void olInspector_Close()
		{
			//Save the position and visibility.
			if (agendaCommandBar != null)
			{
				SaveAgendaCmdBarSettings(agendaCommandBar);
			}
		}

		/// <summary>
		/// Persists the main bar's layout when the explorer closes, so LoadMainCmdBarSettings can
		/// restore it next time.
		/// </summary>
		private void ToolBar_ExplorerEvents_Event_Close()
		{
			SaveMainCmdBarSettings();
		}

		/// <summary>
		/// "CONTEXTMENU" is the only source value that makes ScheduleMeeting try to take the start
		/// and end time from the calendar view.
		/// </summary>
		private void btnContextMnuScheduleMeeting_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			logger.Debug("Inside context menu Schedule Meeting");
			ScheduleMeeting("CONTEXTMENU");
			logger.Debug("End of - context menu Schedule Meeting");
		}

		/// <summary>
		/// An empty source gives the plain schedule command without times.
		/// </summary>
		private void file_New_ScheduleMeetingBtn_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			logger.Debug("Inside File New Schedule Meeting");
			ScheduleMeeting(String.Empty);
			logger.Debug("End of - File New Schedule Meeting");
		}

		/// <summary>
		/// Shows the agenda form with the item's current values, stores the confirmed values as
		/// user properties, and rebuilds the body. Cancelling the form leaves the item unchanged.
		/// The outer finally restores the cursor whatever happens inside.
		/// </summary>
		private void btnAddAgenda_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			logger.Debug("Inside Agenda click event");
			try
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;

					//Get the reference of the current appointment item
					AppointmentItem olAppointmentItem = GetAppointmentFromInspector(Ctrl);
					//create an instance of SafeInspector
					ISafeInspector objSafeInspector = new SafeInspector();
					//assign the current inspector's reference to SafeInspector
					objSafeInspector.Item = olAppointmentItem.Application.ActiveInspector();
					//Get the editor object for the current inspector
					IRTFEditor objEditor = objSafeInspector.RTFEditor;
					// Outside Outlook 2007, when the Redemption editor reports null text, the body
					// is set to an empty string before anything is read.
					if (!isOutlook2007)
					{
						if (objEditor.Text == null)
						{
							olAppointmentItem.Body = "";
						}
					}

					// Stays null when there is no appointment, so the form then opens without
					// preset values.
					IPIMCustomFormData customFormData = null;

					//custom fields
					if (olAppointmentItem != null)
					{
						customFormData = new PIMCustomFormData();
						customFormData.AgendaItems = AddInUtils.GetUserPropertyFromAppointment(MS_AGENDA_ITEMS2, olAppointmentItem).Trim();
						customFormData.DialInNumber = AddInUtils.GetUserPropertyFromAppointment(MS_DIAL_NUMBER2, olAppointmentItem).Trim();
						customFormData.HashCode = AddInUtils.GetUserPropertyFromAppointment(MS_HOST_CODE2, olAppointmentItem).Trim();
						customFormData.InternationalNumber = AddInUtils.GetUserPropertyFromAppointment(MS_INTL_NUMBER2, olAppointmentItem).Trim();
						customFormData.MeetingRoomURL = AddInUtils.GetUserPropertyFromAppointment(MS_MEETING_URL2, olAppointmentItem).Trim();
						customFormData.ParticipantCode = AddInUtils.GetUserPropertyFromAppointment(MS_PARTICIPANT_CODE2, olAppointmentItem).Trim();
						customFormData.WebLogin = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_LOGIN2, olAppointmentItem).Trim();
						customFormData.WebPassword = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_PASSWORD2, olAppointmentItem).Trim();

						AddInUtils.GetUserPropertyFromAppointment(MS_APPT_SENT2, olAppointmentItem).Trim();
						logger.Debug("Got user updated data to custom form data object");
					}

					logger.Debug("Showing custom form dialog");
					ScheduleMeetingForm scheduleMeetingForm = new ScheduleMeetingForm();

					// Prefills the form; the user's edits come back through EnteredValues only
					// when the result is OK.
					scheduleMeetingForm.EnteredValues = customFormData;

					if (scheduleMeetingForm.ShowDialog() == DialogResult.OK)
					{
						customFormData = scheduleMeetingForm.EnteredValues;
						logger.Debug("Got user entered values");

						//Add / Update Meeting Properties
						bool propertyExists = false;
						// Whether MS_AGENDA_ITEMS2 exists decides between creating the full set
						// (current, sent and _UPD properties) and updating only the eight current
						// values.
						Outlook.UserProperty olUserProperty = olAppointmentItem.UserProperties.Find(MS_AGENDA_ITEMS2, missing);

						if (olUserProperty != null)
						{
							propertyExists = true;
						}

						if (!propertyExists)
						{
							AddNewProperties(olAppointmentItem, customFormData);
						}
						else
						{
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_AGENDA_ITEMS2, customFormData.AgendaItems);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_DIAL_NUMBER2, customFormData.DialInNumber);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_PARTICIPANT_CODE2, customFormData.ParticipantCode);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_INTL_NUMBER2, customFormData.InternationalNumber);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_HOST_CODE2, customFormData.HashCode);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_MEETING_URL2, customFormData.MeetingRoomURL);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_WEB_LOGIN2, customFormData.WebLogin);
							AddInUtils.UpdateUserProperty(olAppointmentItem, MS_WEB_PASSWORD2, customFormData.WebPassword);

							logger.Debug("Updated properties of appointment object");
						}
						// Runs only after the properties are saved, because UpdateAppointmentBody
						// reads its values back from them rather than from the form.
						UpdateAppointmentBody(olAppointmentItem, olAppointmentItem.GetInspector);
					}
				}
				catch (Exception ex)
				{
					logger.Error("btnAddAgenda_Click: Exception while showing the agenda form", ex);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			logger.Debug("End of - Add Agenda");
		}

		/// <summary>
		/// Creates the eight current values from the form, MS_APPT_SENT2 set to "FALSE", and eight
		/// empty _UPD mirrors; the _UPD values are filled later by UpdateAppointmentBody.
		/// </summary>
		private void AddNewProperties(Outlook.AppointmentItem olAppointmentItem, IPIMCustomFormData customFormData)
		{
			//Add Custom Properties
			AddInUtils.AddUserProperty(olAppointmentItem, MS_AGENDA_ITEMS2, customFormData.AgendaItems);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_DIAL_NUMBER2, customFormData.DialInNumber);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_PARTICIPANT_CODE2, customFormData.ParticipantCode);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_INTL_NUMBER2, customFormData.InternationalNumber);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_HOST_CODE2, customFormData.HashCode);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_MEETING_URL2, customFormData.MeetingRoomURL);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_WEB_LOGIN2, customFormData.WebLogin);
			AddInUtils.AddUserProperty(olAppointmentItem, MS_WEB_PASSWORD2, customFormData.WebPassword);

			AddInUtils.AddUserProperty(olAppointmentItem, MS_APPT_SENT2, "FALSE");

			// An empty MS_AGENDA_ITEMS_UPD still counts as present for the Find check in
			// AddAgendaDataToNewMeetingItem, so the properties are not added a second time.
			AddInUtils.AddUserProperty(olAppointmentItem, MS_AGENDA_ITEMS_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_DIAL_NUMBER_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_PARTICIPANT_CODE_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_INTL_NUMBER_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_HOST_CODE_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_MEETING_URL_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_WEB_LOGIN_UPD, "");
			AddInUtils.AddUserProperty(olAppointmentItem, MS_WEB_PASSWORD_UPD, "");
			logger.Debug("Added properties to appointment object");
		}

		/// <summary>
		/// Never cancels the send. It only marks the associated appointment as sent, and any error
		/// is logged.
		/// </summary>
		private void olApplication_ItemSend(object Item, ref bool Cancel)
		{
			logger.Debug("On Item Send");
			try
			{
				Cancel = false;
				if (Item is MeetingItem)
				{
					MeetingItem olMeetingItem = Item as Outlook.MeetingItem;
					// The window type is taken from the active inspector, not from the item being
					// sent.
					Inspector olInspector = olMeetingItem.Application.ActiveInspector();
					Office.CommandBar cmBar = null;
					WindowType windowType = GetWindowType(olInspector, out cmBar);
					if (windowType == WindowType.Meeting)
					{
						logger.Debug("Attaching Custom form data");
						string apptSent = AddInUtils.GetUserProperty(MS_APPT_SENT2, olMeetingItem).Trim();
						// A missing or empty flag means the item never had the agenda properties,
						// so nothing is changed; GetAssociatedAppointment(false) does not add the
						// appointment to the calendar.
						if (apptSent != String.Empty)
						{
							//Just updated the Sent Flag                        
							AddInUtils.UpdateUserProperty(olMeetingItem.GetAssociatedAppointment(false), MS_APPT_SENT2, "TRUE");
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("olApplication_ItemSend: Exception while adding agenda data to appointment body", ex);
			}
			logger.Debug("End of - On Item Send");
		}

		//Used to get the Event from the Calendar folder
		private void calendarItems_ItemRemove()
		{
			logger.Debug("Inside Change Calendar Item");
			string winTitle = string.Empty;
			int hParentWindow;
			// ItemRemove provides no item, so only the bare remove command is sent; when no window
			// is found nothing is sent and nothing is launched.
			if (AddInUtils.GetRunningMSWinTitle(out winTitle, out hParentWindow))
			{
				logger.Debug("Sending msg to MS");
				AddInUtils.SendMessageToMS(MSG_MEETING_REMOVE, winTitle);
			}
			logger.Debug("End of - Change Calendar Item");
		}

		/// <summary>
		/// GetCommandLineArg returns null for items that are neither appointments nor meetings, and
		/// then nothing is sent.
		/// </summary>
		private void calendarItems_ItemChange(object Item)
		{
			logger.Debug("Inside Change Calendar Item");
			StringBuilder sbChangeCommand = GetCommandLineArg(Item, MSG_MEETING_CHANGE);
			string winTitle = string.Empty;
			int hParentWindow;
			if (sbChangeCommand != null && AddInUtils.GetRunningMSWinTitle(out winTitle, out hParentWindow))
			{
				logger.Debug("Sending msg to MS");
				AddInUtils.SendMessageToMS(sbChangeCommand.ToString(), winTitle);
			}
			logger.Debug("End of - Change Calendar Item");
		}

		/// <summary>
		/// Same flow as calendarItems_ItemChange, except that the add command also carries the
		/// start and end ticks.
		/// </summary>
		private void calendarItems_ItemAdd(object Item)
		{
			logger.Debug("Inside Add Calendar Item");
			StringBuilder sbAddCommand = GetCommandLineArg(Item, MSG_MEETING_ADD);
			string winTitle = string.Empty;
			int hParentWindow;
			if (sbAddCommand != null && AddInUtils.GetRunningMSWinTitle(out winTitle, out hParentWindow))
			{
				logger.Debug("Sending msg to MS");
				AddInUtils.SendMessageToMS(sbAddCommand.ToString(), winTitle);
			}
			logger.Debug("End of - Add Calendar Item");
		}

		/// <summary>
		/// Always launches with the dashboard command and, unlike QuickMeeting, does not look for
		/// an already running window first.
		/// </summary>
		private void btnOpenMS_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			logger.Debug("Inside Open Meeting");
			AddInUtils.LaunchRentaDor(MSG_OPEN_MS);
			logger.Debug("End of - Open Meeting");
		}

		private void btnQuickMeeting_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			try
			{
				logger.Debug("Inside QuickMeeting");
				string winTitle = string.Empty;
				int hParentWindow;
				// Sends to the running window when one is found; otherwise it launches with the
				// same command.
				if (AddInUtils.GetRunningMSWinTitle(out winTitle, out hParentWindow))
				{
					logger.Debug("Sending msg to MS");
					AddInUtils.SendMessageToMS(MSG_QUICKMEETING, winTitle);
				}
				else
				{
					logger.Debug("Launching RentaDor");
					AddInUtils.LaunchRentaDor(MSG_QUICKMEETING);
				}
				logger.Debug("End of - QuickMeeting");
			}
			catch (Exception ex)
			{
				logger.Error("QuickMeeting: Exception while trying to show the schedule meeting window", ex);
			}
		}

		private void btnScheduleMeeting_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			logger.Debug("Inside Schedule Meeting");
			ScheduleMeeting(String.Empty);
			logger.Debug("End of - Schedule Meeting");
		}

		private void btnHelp_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			try
			{
				string helpFile = addInExecutingLocation + "\\" + HELP_FILE;
				if (File.Exists(helpFile))
				{
					// Starts the .chm file by its path and relies on the shell's file association
					// to open it.
					Process startHelp = new Process();
					startHelp.StartInfo.FileName = addInExecutingLocation + "\\" + HELP_FILE;
					startHelp.Start();
				}
				else
				{
					string message = AddInUtils.GetApplicationResourceString("msgHelpFileNotFound");
					MessageBox.Show(message, ToolBar.MS_ADDIN_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				logger.Error("btnHelp_Click: Exception while showing the help file", ex);
			}
		}

		#endregion
		#region Customize Appointment Content

		/// <summary>
		/// Reads the eight current values and the body's RTF, adds font 9900 to the font table, and
		/// empties any existing tagged block. It then inserts a new block, either inside the old
		/// tags or before the document's final brace, copies the current values to the _UPD
		/// properties, and writes the RTF back. A null item returns at once.
		/// </summary>
		private void UpdateAppointmentBody(AppointmentItem olAppointmentItem, Inspector Inspector)
		{
			logger.Debug("Inside UpdateAppointmentBody");
			try
			{
				if (olAppointmentItem == null)
				{
					logger.Info("Appointment Item is null. So no formatting will be applied.");
					return;
				}

				string userName = AddInUtils.GetCurrentUserName(olNameSpace);

				// Falls back to "Organizer" when the user name is empty and adds a period when
				// there is none, so "Organizer" becomes "Organizer."; a null user name stays null
				// and is left as it is.
				string organizer = userName == string.Empty ? "Organizer" : userName;
				if (organizer != null && !organizer.EndsWith("."))
				{
					organizer += ".";
				}

				//Get New Values from custom properties of appointment
				string agendaItems = AddInUtils.GetUserPropertyFromAppointment(MS_AGENDA_ITEMS2, olAppointmentItem).Trim();
				string dialInNumber = AddInUtils.GetUserPropertyFromAppointment(MS_DIAL_NUMBER2, olAppointmentItem).Trim();
				string hostCode = AddInUtils.GetUserPropertyFromAppointment(MS_HOST_CODE2, olAppointmentItem).Trim();
				string intlNumber = AddInUtils.GetUserPropertyFromAppointment(MS_INTL_NUMBER2, olAppointmentItem).Trim();
				string meetingUrl = AddInUtils.GetUserPropertyFromAppointment(MS_MEETING_URL2, olAppointmentItem).Trim();
				string participantCode = AddInUtils.GetUserPropertyFromAppointment(MS_PARTICIPANT_CODE2, olAppointmentItem).Trim();
				string webLogin = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_LOGIN2, olAppointmentItem).Trim();
				string webPassword = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_PASSWORD2, olAppointmentItem).Trim();
				string isApptSent = AddInUtils.GetUserPropertyFromAppointment(MS_APPT_SENT2, olAppointmentItem).Trim();

				logger.DebugFormat("User entered following details: {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}", agendaItems,
										 dialInNumber,
										 hostCode, intlNumber, meetingUrl, participantCode, webLogin, isApptSent);

				// True only when all eight current values are empty.
				bool emptyValues = false;
				if (agendaItems == string.Empty && dialInNumber == string.Empty && hostCode == string.Empty &&
					 intlNumber == string.Empty && meetingUrl == string.Empty && participantCode == string.Empty && webLogin == string.Empty &&
					 webPassword == string.Empty)
				{
					emptyValues = true;
				}

				string agendaItems_upd = string.Empty;
				string dialInNumber_upd = string.Empty;
				string hostCode_upd = string.Empty;
				string intlNumber_upd = string.Empty;
				string meetingUrl_upd = string.Empty;
				string participantCode_upd = string.Empty;
				string webLogin_upd = string.Empty;
				string webPassword_upd = string.Empty;

				//Get Updated Values from custom properties of appointment
				agendaItems_upd = AddInUtils.GetUserPropertyFromAppointment(MS_AGENDA_ITEMS_UPD, olAppointmentItem).Trim();
				dialInNumber_upd = AddInUtils.GetUserPropertyFromAppointment(MS_DIAL_NUMBER_UPD, olAppointmentItem).Trim();
				hostCode_upd = AddInUtils.GetUserPropertyFromAppointment(MS_HOST_CODE_UPD, olAppointmentItem).Trim();
				intlNumber_upd = AddInUtils.GetUserPropertyFromAppointment(MS_INTL_NUMBER_UPD, olAppointmentItem).Trim();
				meetingUrl_upd = AddInUtils.GetUserPropertyFromAppointment(MS_MEETING_URL_UPD, olAppointmentItem).Trim();
				participantCode_upd = AddInUtils.GetUserPropertyFromAppointment(MS_PARTICIPANT_CODE_UPD, olAppointmentItem).Trim();
				webLogin_upd = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_LOGIN_UPD, olAppointmentItem).Trim();
				webPassword_upd = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_PASSWORD_UPD, olAppointmentItem).Trim();

				logger.DebugFormat("Updated values are: {0}, {1}, {2}, {3}, {4}, {5}, {6}", agendaItems_upd, dialInNumber_upd,
										 hostCode_upd, intlNumber_upd, meetingUrl_upd, participantCode_upd, webLogin_upd);

				//create an instance of SafeInspector
				SafeInspector objSafeInspector = new SafeInspector();

				//assign the current inspector's reference to SafeInspector
				objSafeInspector.Item = Inspector;

				logger.Debug("Get the rtf editor from inspector");
				//Get the editor object for the current inspector
				IRTFEditor objEditor = objSafeInspector.RTFEditor;

				string rtfData = string.Empty;
				// Outlook 2007 reads and writes through the Word editor helpers, and other
				// versions go through the Redemption RTF editor.
				if (isOutlook2007)
				{
					logger.Debug("Outlook 2007: Get the empty rtf Data from meeting body");
					//Get the RTF data from the inspector
					rtfData = Outlook2007.GetRtfDataFromInspector(objSafeInspector);
				}
				else
				{
					logger.Debug("Get the empty rtf Data from meeting body");
					//Get the RTF data from the inspector
					objEditor.SelectAll();
					// After SelectAll, the selected RTF is used when the selection is non-empty
					// and the whole RTF otherwise; the write-back further down makes the same
					// choice through SelLength.
					rtfData = objEditor.SelLength > 0 ? objEditor.RTFSelText : objEditor.RTFText;
				}
				logger.Debug("Update the rtf font table");
				// Has to run before any block is inserted, because the inserted text refers to
				// \f9900.
				rtfData = GetCustomizedFontTable(rtfData);

				//Remove the Agenda data if not empty
				logger.Debug("Remove old Agenda data if existing");
				// Empties any existing block but keeps its tags, and returns the index just after
				// the begin tag, or -1 when there is no block.
				int positionToCompleteReplacement = RemoveRentaDorData(ref rtfData, organizer);

				//If it is already set to empty and if the data is empty
				if (-1 == positionToCompleteReplacement)
				{
					// No existing block and nothing to show: the body is left as it is and the
					// selection is cleared.
					if (emptyValues)
					{
						logger.Debug("User hasn't added any agenda return");
						if (!isOutlook2007)
						{
							objEditor.ClearSelection();
						}
						return;
					}
				}

				// A footer, with its horizontal tag lines, is written only when a new block is
				// created; an existing block already has its tags.
				bool addFooter = (-1 == positionToCompleteReplacement);

				//Get the formatted agenda data string
				logger.Debug("Get Agenda data");
				string format_agendaData = GetFormattedAgendaDialogData(olAppointmentItem, rtfData, organizer, addFooter);

				//Find the Last End Index
				int lastEndIndex = rtfData.LastIndexOf("}");

				// For an existing block, only the inner content goes right after the kept begin
				// tag.
				if (-1 != positionToCompleteReplacement)
				{
					logger.Debug("Insert Agenda data to rtf body");
					rtfData = rtfData.Insert(positionToCompleteReplacement, format_agendaData);
				}
				else if (!emptyValues)
				{
					logger.Debug("Insert Agenda data to rtf body at the end");
					// When the values are all empty, nothing is inserted and the existing block,
					// emptied by RemoveRentaDorData, stays in place.
					format_agendaData += BREAK_ROW + " " + BREAK_ROW;
					// A new block goes before the last "}", which keeps it inside the RTF document
					// group; in "...text}" of length n the insert lands at n-1.
					rtfData = rtfData.Insert(lastEndIndex, format_agendaData);
				}

				// These copies are written before the RTF is written back, so they are already
				// updated if the write fails.
				logger.Debug("Update the user properties of appointment");
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_AGENDA_ITEMS_UPD, agendaItems.Trim());
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_DIAL_NUMBER_UPD, dialInNumber);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_PARTICIPANT_CODE_UPD, participantCode);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_INTL_NUMBER_UPD, intlNumber);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_HOST_CODE_UPD, hostCode);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_MEETING_URL_UPD, meetingUrl);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_WEB_LOGIN_UPD, webLogin);
				AddInUtils.UpdateUserProperty(olAppointmentItem, MS_WEB_PASSWORD_UPD, webPassword);


				if (isOutlook2007)
				{
					Outlook2007.WriteRtfToDocument(objSafeInspector.WordEditor as Microsoft.Office.Interop.Word.Document,
															 rtfData);
				}
				else
				{
					//Write to the object
					if (objEditor.SelLength > 0)
					{
						// Replaces only the selection when one exists, which after SelectAll
						// covers the whole body.
						objEditor.RTFSelText = rtfData;
					}
					else
					{
						objEditor.RTFText = rtfData;
					}

					// Moves the caret back to the top-left of the editor after the replacement.
					objEditor.CaretPosX = 0;
					objEditor.CaretPosY = 0;
				}

			}
			catch (Exception ex)
			{
				logger.Error("UpdateAppointmentBody: Exception while attaching custom form data.", ex);
			}
			logger.Debug("End of - Attaching custom form data");
		}

		/// <summary>
		/// Appends a "{\f9900 Tahoma;}" entry to the RTF font table by locating the table's closing
		/// brace; data without a table, or with unbalanced braces, is returned unchanged.
		/// </summary>
		private string GetCustomizedFontTable(string rtfData)
		{
			logger.Debug("Font Table formatting");
			try
			{
				int iIndex = 0;
				string startTag = "{\\fonttbl";
				int fonttblStartIndex = rtfData.IndexOf(startTag);
				// A table at index 0 is not handled; RTF data normally starts with "{\rtf", so the
				// table appears later.
				if (fonttblStartIndex > 0)
				{
					iIndex = fonttblStartIndex + 1;
					// Counts the "{" of \fonttbl as depth 1; the walk ends when the matching "}"
					// brings the depth to 0.
					int iCurLen = 1;
					while (iIndex < rtfData.Length && iCurLen > 0)
					{
						string substr = rtfData.Substring(iIndex, 1);
						switch (substr)
						{
							// Skips the character after a backslash so that escaped braces such as
							// "\{" do not change the depth.
							case @"\":
								{
									iIndex++;
								}
								break;
							case "{":
								{
									iCurLen++;
								}
								break;
							case "}":
								{
									iCurLen--;
								}
								break;
						}
						iIndex++;
					}

					if (iCurLen == 0)
					{
						// iIndex is one past the closing brace here, so subtracting 2 points at
						// the last character before it. For "{\fonttbl{\f0 Arial;}}" the captured
						// text is "{\fonttbl{\f0 Arial;}", and the new entry is inserted before
						// the final "}".
						iIndex -= 2;
						string fontTable = rtfData.Substring(fonttblStartIndex, iIndex - fonttblStartIndex + 1);
						string newFontTable = fontTable + @"{\f9900 Tahoma;}"; //new font table data
						//Replace the font table data in the original rtf data
						rtfData = rtfData.Replace(fontTable, newFontTable);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("CustomizeFontTable: Exception while customizing the font table.", ex);
			}
			logger.Debug("End of Font Table formatting");
			return rtfData;
		}

		/// <summary>
		/// Builds the RTF block in a fixed order: opening line or tag line, an italic last-updated
		/// line, then the agenda, audio and web sections, each included only when it has data. With
		/// addFooter it ends with the end tag line and an optional footer.
		/// </summary>
		private string GetFormattedAgendaDialogData(AppointmentItem olAppointmentItem, string rtfData, string organizer,
																  bool addFooter)
		{
			logger.Debug("Customizing agenda data");
			StringBuilder sbRtfData = null;

			try
			{
				//Get agenda data
				string rawAgendaData =
					 AddInUtils.GetUserPropertyFromAppointment(MS_AGENDA_ITEMS2, olAppointmentItem).Trim();
				string dialInNumber = AddInUtils.GetUserPropertyFromAppointment(MS_DIAL_NUMBER2, olAppointmentItem).Trim();
				string hostCode = AddInUtils.GetUserPropertyFromAppointment(MS_HOST_CODE2, olAppointmentItem).Trim();
				string intlNumber = AddInUtils.GetUserPropertyFromAppointment(MS_INTL_NUMBER2, olAppointmentItem).Trim();
				string meetingUrl = AddInUtils.GetUserPropertyFromAppointment(MS_MEETING_URL2, olAppointmentItem).Trim();
				string participantCode = AddInUtils.GetUserPropertyFromAppointment(MS_PARTICIPANT_CODE2, olAppointmentItem).Trim();
				string webLogin = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_LOGIN2, olAppointmentItem).Trim();
				string webPassword = AddInUtils.GetUserPropertyFromAppointment(MS_WEB_PASSWORD2, olAppointmentItem).Trim();

				sbRtfData = new StringBuilder();
				if (addFooter)
				{
					sbRtfData.Append(BREAK_ROW);
					sbRtfData.Append(ADD_HORIZ_LINE_BEGIN);
				}
				else
				{
					// An existing block keeps its tags, so it starts with a blank line instead.
					sbRtfData.Append(EMPTY_LINE);
				}

				//Last Updated {updated date} {updated time}
				string lastUpdated = @"\i " + AddInUtils.GetApplicationResourceString("msgLastUpdated");
				DateTime updatedOn = DateTime.Now;
				lastUpdated += updatedOn.ToLongDateString();
				// The format is culture dependent; in en-US, 14:05 becomes "2:05 PM".
				lastUpdated += " - " + updatedOn.ToString("h:mm") + " " + updatedOn.ToString("tt");
				sbRtfData.Append(lastUpdated);

				sbRtfData.Append(EMPTY_LINE);

				// Makes sure EMPTY_LINE appears only between sections and never before the first
				// one shown.
				bool valueWasAdded = false;

				//Agenda items if any
				if (rawAgendaData.Length > 0)
				{
					valueWasAdded = true;
					sbRtfData.Append(BEGIN_LINE);
					// Bold is ended by the \plain at the start of the next line.
					sbRtfData.Append(@"\b ");
					sbRtfData.Append(ToolBar.ADD_AGENDA_BTN_CAPTION);

					// Numbers only the non-blank lines: "Intro\n\nBudget" gives " 1. Intro" and "
					// 2. Budget". Lines are trimmed for the blank test but written as they were
					// entered.
					string[] agendaDataArr = rawAgendaData.Split('\n');
					int agendaIndex = 0;
					for (int loop = 0; loop < agendaDataArr.Length; loop++)
					{
						string item = agendaDataArr[loop].Trim();
						if (item != string.Empty)
						{
							agendaIndex++;
							sbRtfData.Append(BREAK_ROW);
							sbRtfData.Append(BEGIN_LINE);
							sbRtfData.Append(" ");
							sbRtfData.Append(agendaIndex.ToString());
							sbRtfData.Append(". ");
							sbRtfData.Append(agendaDataArr[loop]);
						}
					}
				}

				//PSTN Attributes if any
				if (dialInNumber.Length > 0 || participantCode.Length > 0 || intlNumber.Length > 0 || hostCode.Length > 0)
				{
					// The audio section appears when at least one of the four phone values is
					// non-empty; each line inside it is written only when its own value is
					// non-empty.
					if (valueWasAdded)
					{
						sbRtfData.Append(EMPTY_LINE);
					}
					else
					{
						valueWasAdded = true;
					}

					sbRtfData.Append(BEGIN_LINE);
					sbRtfData.Append(@"\b ");
					sbRtfData.Append("Audio Conferencing");

					if (dialInNumber.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);
						sbRtfData.Append("Dial-in number: ");
						sbRtfData.Append(dialInNumber);
					}

					if (participantCode.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("Participant code: ");
						sbRtfData.Append(participantCode);
					}

					if (intlNumber.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("International dial-in: ");
						sbRtfData.Append(intlNumber);
					}

					if (hostCode.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("Host Code: ");
						sbRtfData.Append(hostCode);
					}
				}

				//Web Attributes if any
				if (meetingUrl.Length > 0 || webLogin.Length > 0 || webPassword.Length > 0)
				{
					// Same pattern for the web section: the heading appears when at least one of
					// URL, login or password is present.
					if (valueWasAdded)
					{
						sbRtfData.Append(EMPTY_LINE);
					}
					else
					{
						valueWasAdded = true;
					}

					sbRtfData.Append(BEGIN_LINE);
					sbRtfData.Append(@"\b ");
					sbRtfData.Append("Web Conferencing");

					if (meetingUrl.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("Meeting URL: ");
						sbRtfData.Append(meetingUrl);
					}

					if (webLogin.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("Login: ");
						sbRtfData.Append(webLogin);
					}

					if (webPassword.Length > 0)
					{
						sbRtfData.Append(BREAK_ROW);
						sbRtfData.Append(BEGIN_LINE);

						sbRtfData.Append("Password: ");
						sbRtfData.Append(webPassword);
					}
				}

				sbRtfData.Append(BREAK_ROW);

				if (addFooter)
				{
					sbRtfData.Append(ADD_HORIZ_LINE_END);
					// The footer follows the end tag only when the EmailFooter value under
					// RentaDor equals "TRUE", ignoring case.
					string strValue = ServiceManager.ConfigService.GetValue("RentaDor", "EmailFooter");
					if (strValue.ToUpper() == "TRUE")
					{
						string footerString = GetFooterString(organizer);
						sbRtfData.Append(footerString);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("CustomizeFontTable: Exception while customizing the font table.", ex);
			}
			logger.Debug("End of Customizing agenda data");
			return sbRtfData.ToString();
		}

		/// <summary>
		/// Assembles the footer from resource strings and the organizer, with the hyperlink field
		/// between them. Trial builds use the 10pt line style, and licensed builds use \fs16, which
		/// is 8pt, and end with a period.
		/// </summary>
		private string GetFooterString(string organizer)
		{
			StringBuilder sbFooter = new StringBuilder();
			string footerString1 = AddInUtils.GetApplicationResourceString("msgTrialFooterText1");
			string footerString2 = AddInUtils.GetApplicationResourceString("msgTrialFooterText2");
			string footerString3 = AddInUtils.GetApplicationResourceString("msgTrialFooterText3");

			string licFooterString1 = AddInUtils.GetApplicationResourceString("msgLicensedFooterText1");

			if (AddInUtils.IsTrailVersion())
			{
				sbFooter.Append(BEGIN_LINE);
				sbFooter.Append(footerString1);
				sbFooter.Append(organizer);
				sbFooter.Append(footerString2);
				sbFooter.Append(HYPERLINK_RTF_TEXT1);
				sbFooter.Append(HYPERLINK_RTF_TEXT2);
				sbFooter.Append(footerString3);
			}
			else
			{
				sbFooter.Append(@"\pard\plain\f9900\fs16");
				sbFooter.Append(footerString1);
				sbFooter.Append(organizer);
				sbFooter.Append(licFooterString1);
				sbFooter.Append(HYPERLINK_RTF_TEXT1);
				sbFooter.Append(HYPERLINK_RTF_TEXT2);
				sbFooter.Append(".");
			}
			return sbFooter.ToString();
		}

		/// <summary>
		/// Finds the first begin tag and the last end tag, keeps both, and removes everything
		/// between them. With the begin tag at b, of length t, the text from b+t up to the end
		/// tag's index is removed and b+t is returned. Null or empty input, or a missing or
		/// misplaced tag, returns -1 and leaves rtfData unchanged.
		/// </summary>
		private int RemoveRentaDorData(ref string rtfData, string organizer)
		{
			if (rtfData == null || rtfData == string.Empty)
			{
				return -1;
			}

			//Look for the begin agenda tag

			int iBeginAgendaTagIndex = rtfData.IndexOf(BEGIN_AGENDA_TAG);

			int iEndAgendaTagIndex = rtfData.LastIndexOf(END_AGENDA_TAG);

			// Requires the begin tag to come after index 0 and before the end tag.
			if (iBeginAgendaTagIndex > 0 && iBeginAgendaTagIndex < iEndAgendaTagIndex)
			{
				//Remove the agenda data and keep the rest
				iBeginAgendaTagIndex = iBeginAgendaTagIndex + BEGIN_AGENDA_TAG.Length;

				int iLength = iEndAgendaTagIndex - iBeginAgendaTagIndex;
				rtfData = rtfData.Remove(iBeginAgendaTagIndex, iLength);
			}
			else
			{
				iBeginAgendaTagIndex = -1;
			}

			return iBeginAgendaTagIndex;
		}

		/// <summary>
		/// Repeatedly cuts from each "{\object\objemb{" through the first "}}}" in the whole
		/// string, removing the three braces as well. It stops when no object start remains after
		/// index 0, or when that end marker is missing or comes before the object start.
		/// </summary>
		private string RemoveAttachmentDataFrom2003(string rtfData)
		{
			string updatedRtfData = String.Empty;
			string sourceRtfData = rtfData;

			int iObjIndex = -1;
			while ((iObjIndex = sourceRtfData.IndexOf(@"{\object\objemb{")) > 0)
			{
				//compute the position of the end tag
				int iEndIndex = sourceRtfData.IndexOf(@"}}}");
				if (iEndIndex > 0)
				{
					//the body of the message before the AttachmentData
					updatedRtfData = sourceRtfData.Substring(0, iObjIndex);
					//append the remaining body from iEndIndex
					updatedRtfData += sourceRtfData.Substring(iEndIndex + 3);
					// The next search runs on the shortened text.
					sourceRtfData = updatedRtfData;
				}

				if (iEndIndex < iObjIndex)
				{
					break;
				}
			}
			return sourceRtfData;
		}

		/// <summary>
		/// Works like RemoveAttachmentDataFrom2003 but ends at "}}}}}\sectd \ltrsect". The +4
		/// removes only the first four braces of that marker, so the fifth brace and "\sectd
		/// \ltrsect" stay.
		/// </summary>
		private string RemoveAttachmentDataFrom2007(string rtfData)
		{
			string updatedRtfData = String.Empty;
			string sourceRtfData = rtfData;

			int iObjIndex = -1;

			while ((iObjIndex = sourceRtfData.IndexOf(@"{\object\objemb")) > 0)
			{
				//compute the position of the end tag
				int iEndIndex = sourceRtfData.IndexOf(@"}}}}}\sectd \ltrsect");
				if (iEndIndex > 0)
				{
					//the body of the message before the AttachmentData
					updatedRtfData = sourceRtfData.Substring(0, iObjIndex);
					//append the remaining body from iEndIndex
					updatedRtfData += sourceRtfData.Substring(iEndIndex + 4);
					sourceRtfData = updatedRtfData;
				}

				if (iEndIndex < iObjIndex)
				{
					break;
				}
			}
			return sourceRtfData;
		}
		#endregion
		#region RentaDor: ScheduleMeeting

		/// <summary>
		/// Uses the ActiveInspector of the button's Application. A meeting yields its associated
		/// appointment without adding it to the calendar, an appointment is returned as it is, and
		/// anything else, or an error, gives null.
		/// </summary>
		private Outlook.AppointmentItem GetAppointmentFromInspector(Office.CommandBarButton buttonControl)
		{
			logger.Debug("Getting Appointment from Inspector");
			Outlook.AppointmentItem appointmentItem = null;
			try
			{
				Outlook.Inspector inspector = null;
				//Get the inspector
				if (buttonControl != null)
				{
					Outlook.Application app = buttonControl.Application as Outlook.Application;
					if (app != null)
					{
						inspector = app.ActiveInspector();
						if (inspector != null && inspector.CurrentItem is Outlook.MeetingItem)
						{
							Outlook.MeetingItem meetingItem = inspector.CurrentItem as Outlook.MeetingItem;
							appointmentItem = meetingItem.GetAssociatedAppointment(false);
						}
						else if (inspector != null && inspector.CurrentItem is Outlook.AppointmentItem)
						{
							appointmentItem = inspector.CurrentItem as Outlook.AppointmentItem;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("GetAppointmentFromInspector: Got exception while getting appointment item from agenda button", ex);
			}
			logger.Debug("End of - Getting Appointment from Inspector");
			return appointmentItem;
		}

		/// <summary>
		/// Resolves the named property on the first call, reads it through get_Fields, and converts
		/// the value with MAPIUtils.HrArrayToString. It returns an empty string when the value is
		/// null or a call throws, and the finally always runs the MAPIUtils cleanup.
		/// </summary>
		private string GetGlobalObjectID(SafeAppointmentItem safeAppointmentItem)
		{
			logger.Debug("GetGlobalObjectID Called");
			MAPIUtils mapiUtils = null;
			string arrayStr = string.Empty;
			try
			{

				// The resolved ID is cached in a field, so later items reuse the ID found for the
				// first one.
				if (propertyID == int.MinValue)
				{
					propertyID = safeAppointmentItem.GetIDsFromNames(sp2Guid, sp2ObjectID);
				}

				object MSPropVal = safeAppointmentItem.get_Fields(propertyID);

				if (MSPropVal != null)
				{
					mapiUtils = new MAPIUtils();
					arrayStr = mapiUtils.HrArrayToString(MSPropVal);
				}
			}
			catch (System.Exception ex)
			{
				logger.Error("Exception while getting the GetGlobalObjectID", ex);
			}
			finally
			{
				CleanUpRedemption(mapiUtils);
			}
			logger.Debug("End of - GetGlobalObjectID");
			return arrayStr;
		}

		/// <summary>
		/// Returns an empty string for a null item instead of throwing.
		/// </summary>
		private string GetEntryID(AppointmentItem olAppointmentItem)
		{
			string retVal = String.Empty;
			if (olAppointmentItem != null)
			{
				retVal = olAppointmentItem.EntryID;
			}
			return retVal;
		}

		/// <summary>
		/// Ignores a null argument and swallows any exception from Cleanup.
		/// </summary>
		private void CleanUpRedemption(MAPIUtils safeMAPIUtils)
		{
			try
			{
				if (safeMAPIUtils != null)
				{
					safeMAPIUtils.Cleanup();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only the "CONTEXTMENU" source may turn the command into the timed form. After that, the
		/// dialog is always shown, and the application is first launched silently only when no
		/// window is running and the build is not a trial.
		/// </summary>
		private void ScheduleMeeting(string source)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				logger.Debug("Inside ScheduleMeeting");
				string winTitle = string.Empty;
				int hParentWindow;
				string scheduleMeetingMsg = MSG_SCHEDULE_MEETING;
				if (source == "CONTEXTMENU")
				{
					bool inViewMode = false;
					Explorer activeExplorer = olApplication.ActiveExplorer();
					//Special case when user is using the right click from Calendar pane, get the currenti item open in view mode
					if (activeExplorer != null)
					{
						Outlook.View currentView = activeExplorer.CurrentView as Outlook.View;
						if (currentView != null)
						{
							XmlDocument xmlDoc = new XmlDocument();
							// Reads the view definition as XML and looks for its "mode" elements.
							xmlDoc.LoadXml(currentView.XML);
							XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("mode");

							if (xmlNodeList != null && xmlNodeList.Count > 0)
							{
								// Converts the Value of the first mode node; a null Value converts
								// to 0, which counts as view mode.
								int viewMode = Convert.ToInt16(xmlNodeList.Item(0).Value);
								switch (viewMode)
								{
									case 0:
									case 4:
										inViewMode = true;
										break;
									case 1:
										if (isOutlook2007)
										{
											inViewMode = true;
										}
										break;
									default:
										break;
								}
							}
						}
					}
					if (inViewMode)
					{
						Outlook.MAPIFolder currentFolder = activeExplorer.CurrentFolder;
						// Only calendar-type folders go on to create the temporary item.
						if (currentFolder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem)
						{
							//Get the Schedule meeting Menu
							Office.CommandBarControl scheduleMeetingCtrl =
								 activeExplorer.CommandBars.FindControl(missing, 1106, missing,
																						  missing);
							if (scheduleMeetingCtrl != null)
							{
								// Executing the control opens a new appointment window, from which
								// the start and end the calendar selection produced are read.
								scheduleMeetingCtrl.Execute();
								Inspector meetingWindow = olApplication.ActiveInspector();
								if (meetingWindow != null)
								{
									AppointmentItem newApptItem = meetingWindow.CurrentItem as AppointmentItem;
									if (newApptItem != null)
									{
										newApptItem.Close(OlInspectorClose.olDiscard);
										// Builds "schedulemeeting <startTicks> <endTicks>", then
										// discards and deletes the temporary appointment so it is
										// never kept.
										scheduleMeetingMsg = MSG_SCHEDULE_MEETING_WITH_TIME;
										scheduleMeetingMsg += newApptItem.Start.Ticks;
										scheduleMeetingMsg += " " + newApptItem.End.Ticks;
										newApptItem.Close(OlInspectorClose.olDiscard);
										newApptItem.Delete();
									}
								}
							}
						}
					}
				}

				// Both branches only show the dialog with the message; nothing is sent to the
				// window here.
				if (AddInUtils.GetRunningMSWinTitle(out winTitle, out hParentWindow))
				{
					logger.Debug("Sending msg to MS: " + scheduleMeetingMsg.ToString());
					ShowScheduleMeetingDialog(scheduleMeetingMsg);
				}
				else
				{
					//Do not launch if it is a trial version
					if (!AddInUtils.IsTrailVersion())
					{
						logger.Debug("Launching RentaDor");
						AddInUtils.LaunchRentaDor(MSG_SILENT);
					}
					ShowScheduleMeetingDialog(scheduleMeetingMsg);
				}
				logger.Debug("End of - ScheduleMeeting");

			}
			catch (Exception ex)
			{
				logger.Error("ScheduleMeeting: Exception while trying to show the schedule meeting window", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// When the user confirms, stores the form data and any time span in meetingData and opens
		/// a new meeting appointment for the user. Cancel leaves meetingData null and creates
		/// nothing.
		/// </summary>
		private void ShowScheduleMeetingDialog(string message)
		{
			Cursor.Current = Cursors.WaitCursor;
			meetingData = null;
			try
			{
				ScheduleMeetingForm scheduleMeetingForm = new ScheduleMeetingForm();
				scheduleMeetingForm.StartPosition = FormStartPosition.CenterScreen;
				scheduleMeetingForm.ShowInTaskbar = true;
				if (scheduleMeetingForm.ShowDialog(null) == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;
					//get the user entered values
					IPIMCustomFormData schedulerData = scheduleMeetingForm.EnteredValues;
					long startTimeInTicks = -1;
					long endTimeInTicks = -1;
					// "schedulemeeting 111 222" splits into three parts and gives start 111 and
					// end 222 ticks. A bare "schedulemeeting" gives one part and leaves both at
					// -1. A non-numeric part throws, and the catch skips creating the item.
					string[] scheduledTime = message.Split(' ');
					if (scheduledTime.Length == 3)
					{
						startTimeInTicks = Convert.ToInt64(scheduledTime[1]);
						endTimeInTicks = Convert.ToInt64(scheduledTime[2]);
					}
					meetingData = new MeetingData(schedulerData, startTimeInTicks, endTimeInTicks);

					Outlook.AppointmentItem olAppItem =
						 olApplication.CreateItem(Outlook.OlItemType.olAppointmentItem) as Outlook.AppointmentItem;
					if (olAppItem != null)
					{
						// Set before the item is displayed.
						UpdateAppointmentBodyPending = true;
						olAppItem.MeetingStatus = OlMeetingStatus.olMeeting;
						olAppItem.Importance = OlImportance.olImportanceNormal;
						olAppItem.BusyStatus = OlBusyStatus.olBusy;
						olAppItem.Body = "";
						//Set the meeting start and end time
						if (startTimeInTicks != -1 && endTimeInTicks != -1)
						{
							// Only applied when both tick values came from the message; otherwise
							// Outlook's default times stay.
							olAppItem.Start = new DateTime(startTimeInTicks);
							olAppItem.End = new DateTime(endTimeInTicks);
						}

						//Add the custom property.
						Outlook.UserProperty olProp = olAppItem.UserProperties.Add(MEETING_TYPE, Outlook.OlUserPropertyType.olText,
																								 missing, missing);
						// Tags the new item with MEETING_TYPE; the agenda properties themselves
						// are not added here.
						olProp.Value = RENTADOR_MEETING;

						olAppItem.Display(null);
					}

					Cursor.Current = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				logger.Error("ScheduleMeeting: Exception while Scheduling Meeting", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Resolves the appointment behind the inspector and copies meetingData into it once. If
		/// MS_AGENDA_ITEMS_UPD already exists, the item is left untouched, and a null meetingData
		/// adds nothing.
		/// </summary>
		private void AddAgendaDataToNewMeetingItem(MeetingData meetingData, Inspector olInspector)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				AppointmentItem olAppItem = olInspector.CurrentItem as AppointmentItem;
				if (olAppItem == null)
				{
					MeetingItem olMeetingItem = olInspector.CurrentItem as MeetingItem;
					if (olMeetingItem != null)
					{
						olAppItem = olMeetingItem.GetAssociatedAppointment(false);
					}
				}

				if (olAppItem != null)
				{
					// The presence check guards against adding the property set twice to the same
					// item.
					if (olAppItem.UserProperties.Find(MS_AGENDA_ITEMS_UPD, missing) != null)
					{
						return;
					}

					if (meetingData != null)
					{
						IPIMCustomFormData customFormData = meetingData.AgendaDialogData;
						if (customFormData != null)
						{
							AddNewProperties(olAppItem, customFormData);
							Outlook.UserProperty olProp = olAppItem.UserProperties.Add(MEETING_TYPE, Outlook.OlUserPropertyType.olText,
																									 missing, missing);
							olProp.Value = RENTADOR_MEETING;
						}

						// -1 in either value means no time was captured, so Outlook's times stay.
						if (meetingData.StartTimeInTicks != -1 && meetingData.EndTimeInTicks != -1)
						{
							olAppItem.Start = new DateTime(meetingData.StartTimeInTicks);
							olAppItem.End = new DateTime(meetingData.EndTimeInTicks);
						}
					}
				}
				else
				{
					logger.Error("Outlook AppointmentItem could not be created");
				}
			}
			catch (Exception ex)
			{
				logger.Error("AddAgendaDataToNewMeetingItem: Exception while Scheduling Meeting", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Builds "&lt;command&gt;&lt;globalObjectID&gt; &lt;entryID&gt;". For MSG_MEETING_ADD, "
		/// &lt;startTicks&gt; &lt;endTicks&gt;" is appended as well. Items of other types return
		/// null.
		/// </summary>
		private StringBuilder GetCommandLineArg(object Item, string command)
		{
			logger.DebugFormat("Inside GetCommandLineArg. Command is {0}", command);
			StringBuilder sbChangeCommand = null;
			if (Item is AppointmentItem || Item is MeetingItem)
			{
				AppointmentItem olApptItem = Item as AppointmentItem;
				SafeAppointmentItem safeApptItem = new SafeAppointmentItem();
				safeApptItem.Item = olApptItem;

				// DateTime.MaxValue ticks remain for a recurring series with no end date.
				long endTimeInTicks = DateTime.MaxValue.Ticks;
				string globalObjectID = GetGlobalObjectID(safeApptItem);
				string entryID = olApptItem.EntryID;

				sbChangeCommand = new StringBuilder();
				sbChangeCommand.Append(command);
				sbChangeCommand.Append(globalObjectID);
				sbChangeCommand.Append(" ");
				sbChangeCommand.Append(entryID);
				//For add event, return the start time
				if (command == MSG_MEETING_ADD)
				{
					sbChangeCommand.Append(" ");
					sbChangeCommand.Append(olApptItem.Start.Ticks);
					sbChangeCommand.Append(" ");

					//For any event other than a recurrence the Outlook end time is the end time of the event
					//For a recurring event the Outlook end time is the end time of the first instance in the series 
					//We need the end time to be end time of the last date of recurrence
					if (!olApptItem.IsRecurring)
					{
						// For a single event, the end of the event itself is used.
						endTimeInTicks = olApptItem.End.Ticks;
					}
					else
					{
						RecurrencePattern recurPattern = olApptItem.GetRecurrencePattern();
						if (recurPattern != null)
						{
							if (!recurPattern.NoEndDate)
							{
								//Ticks will be computed based on PatternEndDate and End time
								DateTime patternEndDate = recurPattern.PatternEndDate;
								// Uses the pattern's last day combined with the item's end hour
								// and minute, with seconds set to 0. An occurrence ending at 10:30
								// gives the final day at 10:30:00.
								DateTime dtpatternEndDate = new DateTime(patternEndDate.Year, patternEndDate.Month, patternEndDate.Day,
																						  olApptItem.End.Hour, olApptItem.End.Minute, 0);

								endTimeInTicks = dtpatternEndDate.Ticks;
							}
						}
					}

					//For add, return the end ticks
					sbChangeCommand.Append(endTimeInTicks);
				}
			}
			logger.Debug("End of - GetCommandLineArg");
			return sbChangeCommand;
		}

		/// <summary>
		/// Wraps only AppointmentItem objects; for anything else both the result and olApptItem are
		/// null.
		/// </summary>
		private SafeAppointmentItem GetSafeAppointmentFromOLAppt(object Item, out AppointmentItem olApptItem)
		{
			logger.Debug("Inside Get Safe Appt Item");
			SafeAppointmentItem safeApptItem = null;
			olApptItem = null;
			if (Item is AppointmentItem)
			{
				AppointmentItem olItem = Item as AppointmentItem;

				if (olItem != null)
				{
					safeApptItem = new SafeAppointmentItem();
					safeApptItem.Item = olItem;
					olApptItem = olItem;
				}
			}
			logger.Debug("End of - Get Safe Appt Item");
			return safeApptItem;
		}

		/// <summary>
		/// Restores Position, RowIndex, Top, Left and Visible in that order, and a failure leaves
		/// the later values unapplied. Without a saved layout the bar is docked at the top.
		/// </summary>
		private void LoadMainCmdBarSettings(Office.CommandBar cmdBar)
		{
			if (cmdBar != null)
			{
				if (Properties.Settings.Default.Main_PositionWasSaved)
				{
					try
					{
						logger.Debug("Loading Main Command Bar Settings");
						cmdBar.Position = Properties.Settings.Default.Main_Position;
						cmdBar.RowIndex = Properties.Settings.Default.Main_RowIndex;
						cmdBar.Top = Properties.Settings.Default.Main_Top;
						cmdBar.Left = Properties.Settings.Default.Main_Left;
						cmdBar.Visible = Properties.Settings.Default.Main_Visible;
						logger.Debug("Loaded Main Command Bar Settings");
					}
					catch (Exception ex)
					{
						logger.Error("LoadMainCmdBarSettings: Exception while loading the settings", ex);
					}
				}
				else
				{
					cmdBar.Position = Office.MsoBarPosition.msoBarTop;
				}
			}
		}

		/// <summary>
		/// Same as LoadMainCmdBarSettings, but for the Agenda_* settings.
		/// </summary>
		private void LoadAgendaBarSettings(Office.CommandBar cmdBar)
		{
			if (cmdBar != null)
			{
				if (Properties.Settings.Default.Agenda_PositionWasSaved)
				{
					try
					{
						logger.Debug("Loading Agenda Bar Settings");
						cmdBar.Position = Properties.Settings.Default.Agenda_Position;
						cmdBar.RowIndex = Properties.Settings.Default.Agenda_RowIndex;
						cmdBar.Top = Properties.Settings.Default.Agenda_Top;
						cmdBar.Left = Properties.Settings.Default.Agenda_Left;
						cmdBar.Visible = Properties.Settings.Default.Agenda_Visible;
						logger.Debug("Loaded Agenda Bar Settings");
					}
					catch (Exception ex)
					{
						logger.Error("LoadAgendaBarSettings: Exception while loading the settings", ex);
					}
				}
				else
				{
					cmdBar.Position = Office.MsoBarPosition.msoBarTop;
				}
			}
		}

		/// <summary>
		/// Scans the button captions of the bar named Standard, upper-cased and with "&amp;"
		/// removed. A caption starting "RECURRENCE" sets isForwardedMeeting and one starting "SEND"
		/// sets isMeeting. Both give Meeting, SEND alone gives ForwardedMeeting, and anything else
		/// gives Other.
		/// </summary>
		private WindowType GetWindowType(Outlook.Inspector olInspector, out Office.CommandBar standardCmdBar)
		{
			bool isMeeting = false;
			bool isForwardedMeeting = false;

			WindowType winType = WindowType.Other;
			standardCmdBar = null;
			try
			{
				if (olInspector != null)
				{
					// Cleared for every inspector examined, so a later olInspector_Close saves
					// nothing unless AddAgendaButton sets it again.
					agendaCommandBar = null;

					Office.CommandBars cmdBars = olInspector.CommandBars;
					foreach (Office.CommandBar cmdBar in cmdBars)
					{
						if (cmdBar.Name.ToUpper() == STANDARD_CMD_BAR)
						{
							logger.Debug("Found standard command bar");
							standardCmdBar = cmdBar;
							break;
						}
					}

					// Without a Standard bar this throws, and the catch returns Other.
					foreach (Office.CommandBarControl ctrl in standardCmdBar.Controls)
					{
						if (ctrl is Office.CommandBarButton)
						{
							string ctrlCaption = ((Office.CommandBarButton) ctrl).Caption.ToUpper();
							ctrlCaption = ctrlCaption.Replace("&", "");
							if (ctrlCaption.StartsWith("RECURRENCE"))
							{
								isForwardedMeeting = true;
							}
							else if (ctrlCaption.StartsWith("SEND"))
							{
								isMeeting = true;
							}

							// Stops scanning once both captions have been seen.
							if (isForwardedMeeting)
							{
								if (isMeeting)
								{
									break;
								}
							}
						}
					}
					if (isForwardedMeeting && isMeeting)
					{
						winType = WindowType.Meeting;
					}
					else if ((!isForwardedMeeting && isMeeting))
					{
						winType = WindowType.ForwardedMeeting;
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("GetWindowType: Exception while getting the type of window.", ex);
			}
			logger.DebugFormat("Window Type = {0}", winType);
			return winType;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Wraps updateAppointmentBodyPending.
		/// </summary>
		private bool UpdateAppointmentBodyPending
		{
			get { return updateAppointmentBodyPending; }
			set { updateAppointmentBodyPending = value; }
		}

		#endregion
		#region Public Members

		/// <summary>
		/// Copies the main bar's layout into the settings and marks it as saved. A null bar throws
		/// on the first read, so nothing is saved; outer failures are logged at Info level.
		/// </summary>
		internal void SaveMainCmdBarSettings()
		{
			try
			{
				logger.Debug("Saving the Main Command Bar settings");
				Properties.Settings.Default.Main_Left = mainCommandBar.Left;
				Properties.Settings.Default.Main_Position = mainCommandBar.Position;
				Properties.Settings.Default.Main_PositionWasSaved = true;
				Properties.Settings.Default.Main_RowIndex = mainCommandBar.RowIndex;
				Properties.Settings.Default.Main_Top = mainCommandBar.Top;
				Properties.Settings.Default.Main_Visible = mainCommandBar.Visible;
				// Width and height are read in their own try, so a failure there does not stop the
				// other values from being saved.
				try
				{
					Properties.Settings.Default.Main_Width = mainCommandBar.Width;
					Properties.Settings.Default.Main_Height = mainCommandBar.Height;
				}
				catch (Exception)
				{
				}
				// Saves all settings, including the Agenda_* values, not only the main bar's.
				Properties.Settings.Default.Save();
				logger.Debug("Saved the Main Command Bar settings");
			}
			catch (Exception ex)
			{
				logger.Info("SaveMainCmdBarSettings: Exception while saving the settings", ex);
			}
		}

		/// <summary>
		/// Same as SaveMainCmdBarSettings, but for the agenda bar passed in, and it sets
		/// Agenda_PositionWasSaved.
		/// </summary>
		internal void SaveAgendaCmdBarSettings(Office.CommandBar cmdBar)
		{
			try
			{
				logger.Debug("Saving the Agenda Bar settings");
				Properties.Settings.Default.Agenda_Left = cmdBar.Left;
				Properties.Settings.Default.Agenda_Position = cmdBar.Position;
				Properties.Settings.Default.Agenda_PositionWasSaved = true;
				Properties.Settings.Default.Agenda_RowIndex = cmdBar.RowIndex;
				Properties.Settings.Default.Agenda_Top = cmdBar.Top;
				Properties.Settings.Default.Agenda_Visible = cmdBar.Visible;
				try
				{
					Properties.Settings.Default.Agenda_Width = cmdBar.Width;
					Properties.Settings.Default.Agenda_Height = cmdBar.Height;
				}
				catch (Exception)
				{
				}
				Properties.Settings.Default.Save();
				logger.Debug("Saved the Agenda Bar settings");
			}
			catch (Exception ex)
			{
				logger.Info("SaveAgendaCmdBarSettings: Exception while saving the settings", ex);
			}
		}
		#endregion
	}
}
