/*
 * Builds the add-in's Outlook command bars and hooks the Outlook events that drive it. The
 * constructor records the application, compares the host's major version with OL_2003_VER_NUM,
 * builds the bars, and then subscribes to new-inspector, item-send and calendar-item events.
 * BuildCommandBar adds the main bar, the File > New entry and the context-menu hook, and keeps
 * each button in buttonsList. When a meeting window opens it gets the Agenda button, and if a
 * Schedule Meeting request is pending, that window's item also receives meetingData.
 */
using System;
using System.Collections;

using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

using Exception = System.Exception;

namespace OblaVan.RentaDor.OutlookAddIn
{
	internal partial class ToolBar
	{
		//Office's built-in File > New menu
		private const int FILE_NEW_POPUP_ID = 30037;

		internal ToolBar(Outlook.Application olApplication, string addInExecutingLocation)
		{
			this.olApplication = olApplication;
			this.addInExecutingLocation = addInExecutingLocation;
			buttonsList = new ArrayList();
			// Only the text before the first dot is compared; a Version of "N.0.x.y" gives N. A
			// non-numeric part throws out of the constructor, because this runs before the try.
			isOutlook2007 = Convert.ToInt32(olApplication.Version.Split('.')[0]) > OL_2003_VER_NUM;

			// Bar building runs outside the try, so its exceptions are not caught here.
			InitializeToolBar();
			try
			{
				// The event sources are kept in fields rather than locals so they stay referenced
				// while their handlers are hooked, as the buttons in buttonsList do.
				olInspectors = olApplication.Inspectors;
				olInspectors.NewInspector += new Outlook.InspectorsEvents_NewInspectorEventHandler(olInspectors_NewInspector);
				olApplication.ItemSend += new Outlook.ApplicationEvents_11_ItemSendEventHandler(olApplication_ItemSend);

				// An exception anywhere in this block, including an unset olNameSpace, skips the
				// subscriptions that follow it.
				calendarFolder = olNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
				calendarItems = calendarFolder.Items;
				calendarItems.ItemAdd += new Outlook.ItemsEvents_ItemAddEventHandler(calendarItems_ItemAdd);
				calendarItems.ItemChange += new Outlook.ItemsEvents_ItemChangeEventHandler(calendarItems_ItemChange);
				calendarItems.ItemRemove += new Outlook.ItemsEvents_ItemRemoveEventHandler(calendarItems_ItemRemove);
				logger.Debug("Hooked the inspector, send and calendar events");
			}
			catch (Exception ex)
			{
				// The exception is logged only when a logger exists and is swallowed either way,
				// so the add-in keeps running without the handlers hooked after the failure.
				if (logger != null)
				{
					logger.Error("ToolBar: Exception while hooking the Outlook events", ex);
				}
			}
		}

		/// <summary>
		/// The RentaDor bar of the main window with its buttons, the File > New entry and the
		/// calendar's context menu entry.
		/// </summary>
		private void BuildCommandBar()
		{
			RemoveCommandBar();
			mainCommandBar = AddCommandBar(availableCmdBars, MS_ADDIN_NAME);
			btnOpenMS = AddButtonToCommandBar(mainCommandBar, "", OPEN_MS_BTN_CAPTION, Office.MsoButtonStyle.msoButtonIconAndCaption,
														 OPEN_MS_BTN_IMGNAME, OPEN_MS_BTN_MASK_NAME);
			btnQuickMeeting = AddButtonToCommandBar(mainCommandBar, "", QUICK_MEETING_BTN_CAPTION,
																 Office.MsoButtonStyle.msoButtonIconAndCaption, QUICK_MEETING_BTN_IMGNAME,
																 QUICK_MEETING_BTN_MASK_NAME);
			btnScheduleMeeting = AddButtonToCommandBar(mainCommandBar, "", SCHEDULE_MEETING_BTN_CAPTION,
																	 Office.MsoButtonStyle.msoButtonIconAndCaption, SCHEDULE_MEETING_BTN_IMGNAME,
																	 SCHEDULE_MEETING_BTN_MASK_NAME);
			Office.CommandBarPopup helpPopup = AddPopup(mainCommandBar, "", POPUP_BTN_CAPTION);
			btnHelp = AddButtonToPopup(helpPopup, "", HELP_BTN_CAPTION, HELP_BTN_IMGNAME, HELP_BTN_MASK_NAME);
			if (mainCommandBar != null)
			{
				// Set only after the null check, because each Add helper can return null;
				// msoBarNoCustomize stops users from customizing the bar.
				mainCommandBar.Protection = Office.MsoBarProtection.msoBarNoCustomize;
			}

			// The missing arguments leave tag and visibility unfiltered; if no popup has this id,
			// the as-cast yields null, which is then passed on to AddButtonToPopup.
			Office.CommandBarPopup fileNewPopup =
				 availableCmdBars.FindControl(Office.MsoControlType.msoControlPopup, FILE_NEW_POPUP_ID, missing, missing) as
				 Office.CommandBarPopup;
			file_New_ScheduleMeetingBtn = AddButtonToPopup(fileNewPopup, "", SCHEDULE_NEW_MS_MEETING_BTN_CAPTION,
																		  SCHEDULE_MEETING_BTN_IMGNAME, SCHEDULE_MEETING_BTN_MASK_NAME);

			// The buttons are kept in a list so that their Click events stay hooked.
			if (btnOpenMS != null)
			{
				btnOpenMS.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnOpenMS_Click);
				buttonsList.Add(btnOpenMS);
			}
			if (btnQuickMeeting != null)
			{
				btnQuickMeeting.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnQuickMeeting_Click);
				buttonsList.Add(btnQuickMeeting);
			}
			if (btnScheduleMeeting != null)
			{
				btnScheduleMeeting.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnScheduleMeeting_Click);
				buttonsList.Add(btnScheduleMeeting);
			}
			if (btnHelp != null)
			{
				btnHelp.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnHelp_Click);
				buttonsList.Add(btnHelp);
			}
			if (file_New_ScheduleMeetingBtn != null)
			{
				file_New_ScheduleMeetingBtn.Click += new Office._CommandBarButtonEvents_ClickEventHandler(file_New_ScheduleMeetingBtn_Click);
				buttonsList.Add(file_New_ScheduleMeetingBtn);
			}

			// This is the same CommandBars object, kept in its own field so that its OnUpdate
			// handler stays hooked; OnUpdate fires when command bars change, for example when a
			// context menu is shown.
			contextMenuCommandBars = availableCmdBars;
			contextMenuCommandBars.OnUpdate += new Office._CommandBarsEvents_OnUpdateEventHandler(contextMenuCommandBars_OnUpdate);

			// The main bar's position is saved when the main window closes.
			((Outlook.ExplorerEvents_10_Event) olApplication.ActiveExplorer()).Close +=
				 new Outlook.ExplorerEvents_10_CloseEventHandler(ToolBar_ExplorerEvents_Event_Close);
		}

		/// <summary>
		/// Adds the schedule entry to the context menu once; the menu keeps it while it is shown
		/// again.
		/// </summary>
		private void AddContextButton(Office.CommandBar contextMenu)
		{
			// The check matches by caption, so any control with this caption counts as already
			// present and no second entry is added.
			foreach (Office.CommandBarControl ctrl in contextMenu.Controls)
			{
				if (ctrl.Caption == SCHEDULE_MS_MEETING_BTN_CAPTION)
				{
					return;
				}
			}
			// The button is held in a field, which keeps its Click handler hooked until the next
			// time an entry is added.
			btnContextMnuScheduleMeeting =
				 contextMenu.Controls.Add(Office.MsoControlType.msoControlButton, BUILT_IN_CONTROL, "", CONTEXT_MENU_ITEM_POSITION,
												  TEMPORARY) as Office.CommandBarButton;
			if (btnContextMnuScheduleMeeting != null)
			{
				btnContextMnuScheduleMeeting.Caption = SCHEDULE_MS_MEETING_BTN_CAPTION;
				btnContextMnuScheduleMeeting.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
				AddPictureToButton(btnContextMnuScheduleMeeting, SCHEDULE_MEETING_BTN_IMGNAME, SCHEDULE_MEETING_BTN_MASK_NAME);
				btnContextMnuScheduleMeeting.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnContextMnuScheduleMeeting_Click);
			}
		}

		/// <summary>
		/// A meeting's window gets the Agenda bar; the meeting made by Schedule Meeting gets the
		/// form's values in its custom fields and body.
		/// </summary>
		private void olInspectors_NewInspector(Outlook.Inspector Inspector)
		{
			logger.Debug("Inside New Inspector");
			try
			{
				Office.CommandBar standardCmdBar;
				// Only meeting windows go further; standardCmdBar is filled by GetWindowType for
				// the Agenda button.
				if (GetWindowType(Inspector, out standardCmdBar) == WindowType.Meeting)
				{
					Office.CommandBarButton btnAddAgenda;
					if (AddAgendaButton(standardCmdBar, Inspector, out btnAddAgenda))
					{
						btnAddAgenda.Click += new Office._CommandBarButtonEvents_ClickEventHandler(btnAddAgenda_Click);
						buttonsList.Add(btnAddAgenda);
					}
					((Outlook.InspectorEvents_10_Event) Inspector).Close +=
						 new Outlook.InspectorEvents_10_CloseEventHandler(olInspector_Close);

					if (UpdateAppointmentBodyPending)
					{
						// The flag is cleared before the work, so if filling the item throws, a
						// later meeting window does not receive the same data. The custom fields
						// are written first and the body second.
						UpdateAppointmentBodyPending = false;
						AddAgendaDataToNewMeetingItem(meetingData, Inspector);
						UpdateAppointmentBody(Inspector.CurrentItem as Outlook.AppointmentItem, Inspector);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error("olInspectors_NewInspector: Exception while adding the agenda bar", ex);
			}
			logger.Debug("End of - New Inspector");
		}
	}
}
