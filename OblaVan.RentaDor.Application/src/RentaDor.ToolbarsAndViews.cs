/*
 * Switches the main window between the dashboard and open meeting rooms. It chooses which menu and
 * toolbar bars sit in the DotNetBar manager for the current mode, rebuilds the layout-template
 * submenus, and sends dashboard requests to open meetings or action items. The meetingRooms table,
 * keyed by tab name, is kept in step with the tabStrip tabs: ShowDashboard and ShowMeetingRoom
 * bring a child forward and then call SetToolbar, while CloseActiveMeetingRoom removes the
 * selected room from both before choosing the next view. Start-up runs through RentaDor_Load,
 * which stores the window handle in the registry, and LoadUIElements, which shows the form and
 * dashboard and restores the saved window bounds. The time labels for dashboard, recording and
 * edit modes come from the selected room's start time and duration.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom;
using AB = OblaVan.RentaDor.Application.ActionItem;
using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.Application
{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;
	public partial class RentaDor : System.Windows.Forms.Form
	{
		#region Private Methods
		#region Layouting and Toolbar Support Methods
		/// <summary>
		/// Sets the default template.
		/// </summary>
		/// <param name="defaultTemplateName">Name of the default template.</param>
		public void SetDefaultTemplate(string defaultTemplateName)
		{
            // Maps a template name to its layout enum. Any name other than the six built-in ones
            // falls to UMCustomLayout, so the name written to LayoutName below is what tells such
            // layouts apart.
            MeetingRoomLayout newLayout;

            switch (defaultTemplateName)
            {
                case "Recorder":
                    newLayout = MeetingRoomLayout.UMRecorderLayout;
                    break;

                case "Basic":
                    newLayout = MeetingRoomLayout.UMBasicLayout;
                    break;

                case "Discussion":
                    newLayout = MeetingRoomLayout.UMDiscussionLayout;
                    break;

                case "Note Taker":
                    newLayout = MeetingRoomLayout.UMNotetakerLayout;
                    break;

                case "Presenter":
                    newLayout = MeetingRoomLayout.UMPresenterLayout;
                    break;

                case "Standard":
                    newLayout = MeetingRoomLayout.UMStandardLayout;
                    break;

                default:
                    newLayout = MeetingRoomLayout.UMCustomLayout;
                    break;
            }


			// Both preferences are written: the layout as the enum's integer text, and the raw
			// name as passed in.
			Preferences.SetValue("DefaultLayout", ((int)newLayout).ToString());
            Preferences.SetValue("LayoutName", defaultTemplateName);
		}

        /// <summary>
        /// Removes the custom templates.
        /// </summary>
        /// <param name="buttonItem">The button item.</param>
		private void RemoveCustomTemplates(ButtonItem buttonItem)
		{
            // predefinedTemplates is rebuilt from scratch on each call, so it only lists the
            // predefined items of the last menu passed in.
            predefinedTemplates.Clear();

            // Each sub-item's Tag is read as an integer marker. -1 marks a custom entry added by
            // UpdateTemplateMenu, 1 marks a predefined template, and other values are left alone.
            for (int subItemCount = 0; subItemCount < buttonItem.SubItems.Count; subItemCount++)
			{
				ButtonItem subItem = (ButtonItem)buttonItem.SubItems[subItemCount];

                if (-1 == int.Parse(subItem.Tag.ToString()))
				{
					buttonItem.SubItems.Remove(subItemCount);
					// Removing at the current index shifts later items down, so the index steps
					// back to revisit the slot. With tags [1,-1,-1,0], index 0 is recorded, the
					// entries at 1 and then the shifted one at 1 are removed, and the loop ends on
					// the 0 item.
					subItemCount--;
				}
                else if (1 == int.Parse(subItem.Tag.ToString()))
                {
                    predefinedTemplates.Add(subItem.Text);
                }
			}
		}

        /// <summary>
        /// Updates the template menu.
        /// </summary>
        /// <param name="buttonItem">The button item.</param>
        /// <param name="insertBefore">The insert before.</param>
		private void UpdateTemplateMenu(ButtonItem buttonItem, int insertBefore)
		{
			// Adds one button per name in customTemplates, named mnuViewLayoutsCustom1, 2, … in
			// order and wired to OnLayoutsCustom_Click. Only the first gets BeginGroup, so a
			// single separator sets the custom block apart.
			bool firstCustomTemplate = true;

			int i=1;

			foreach (string strLayoutName in customTemplates)
			{
				ButtonItem item = new ButtonItem ("mnuViewLayoutsCustom"
					+ i.ToString() , strLayoutName) ;				

				item.Click += new EventHandler (this.OnLayoutsCustom_Click) ;
				i ++ ;

				if (firstCustomTemplate)
				{
					item.BeginGroup = true;
					firstCustomTemplate = false;
				}

				// Tag -1 is the marker RemoveCustomTemplates looks for, so these items are
				// stripped again on the next SetToolbar call instead of piling up.
				item.Tag = -1;
                item.ForeColor = Color.Black;
                
				// With an insert position the items go in one after another ahead of it. For
				// example, insertBefore 4 with two names puts them at 4 and 5, and the old item at
				// 4 moves to 6. With -1 they are appended at the end.
				if (-1 != insertBefore)
				{
					buttonItem.SubItems.Insert (insertBefore, item) ;
					insertBefore++;
				}
				else 
				{
					buttonItem.SubItems.Add (item) ;
				}
			}
		}

        /// <summary>
        /// Called when [manage layouts].
        /// </summary>
		private void OnManageLayouts()
		{
			// Shows the template manager modally with this form as owner, so the call returns only
			// after it is closed.
			Templates templateForm = new Templates() ;
            templateForm.ShowDialog(this);
        }
		#endregion

        /// <summary>
        /// Called when [online support].
        /// </summary>
		private void OnlineSupport()
		{
            // The wait cursor is set before the support page is opened in the default program and
            // is restored in finally whether or not the launch throws. A failure is only logged at
            // debug level.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Utils.OpenFileInDefaultProgram("http://www.helpdesk.example/support ");
            }
            catch (Exception ex)
            {
                logger.Debug("OnlineSupport: Problem opening browser", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

		}

        /// <summary>
        /// Subscribes the dot net bar events.
        /// </summary>
        private void SubscribeDotNetBarEvents()
        {
            // Hooks bar docking and the tab strip's click and close events. tabStrip_Click is what
            // moves between the dashboard and meeting rooms when a tab is chosen.
            this.dotNetBarManager.BarDock += new EventHandler(dotNetBarManager_BarDock);
            this.tabStrip.Click += new EventHandler(tabStrip_Click);
            this.tabStrip.TabItemClose += new TabStrip.UserActionEventHandler(tabStrip_TabItemClose);
        }

        /// <summary>
        /// Actions the item preview_ edit action item event.
        /// </summary>
        /// <param name="actionEntity">The action entity.</param>
        private void ActionItemPreview_EditActionItemEvent(ActionEntities actionEntity)
        {
            // A null entity is ignored. Action items with no parent meeting go to the non-meeting
            // editor and the rest to the meeting editor, each owned by this form. Unlike
            // MyCapeTownView_OpenActionItem, no check is made for an open room holding the parent
            // meeting.
            if (actionEntity == null)
            {
                return;
            }

            AB.ActionItem ai = new AB.ActionItem();
            if (null == actionEntity.ParentMeeting)
            {
                ai.EditNonMeetingActionItem(actionEntity, this);
                return;
            }

            ai.EditMeetingActionItem(actionEntity, this);
        }

        #region Event Handlers
    
        /// <summary>
        /// Actions the item_ refresh active action item view event.
        /// </summary>
        private void ActionItem_RefreshActiveActionItemViewEvent()
        {
            // Re-renders only the action-item view that matches the dashboard's current
            // navigation, passing the entity shown in that view's preview. The four action-item
            // cases differ only in the view used and the ActionItemType filter.
            if (dashboard != null)
            {
                switch (dashboard.CurrentView)
                {
                    case Navigate.OpenActionItems:

                        if (dashboard.OpenActionItemsView != null)
                        {
                            ActionEntities ae = dashboard.OpenActionItemsView.actionItemPreview.ActiveActionEntity;
                            dashboard.RenderActionItems(dashboard.OpenActionItemsView, ActionItemType.AI_OPEN, ae, false);
                            // If a row is still selected after rendering, the first selected row's
                            // Selected flag is set again before the list is repainted.
                            if (dashboard.OpenActionItemsView.actionItemList.actionItemsView.SelectedItems.Count > 0)
                            {
                                dashboard.OpenActionItemsView.actionItemList.actionItemsView.SelectedItems[0].Selected = true;
                            }
                            dashboard.OpenActionItemsView.actionItemList.actionItemsView.Refresh();
                        }

                        break;

                    case Navigate.CompletedActionItems:

                        if (dashboard.CompletedActionItemsView != null)
                        {
                            ActionEntities ae = dashboard.CompletedActionItemsView.actionItemPreview.ActiveActionEntity;
                            dashboard.RenderActionItems(dashboard.CompletedActionItemsView, ActionItemType.AI_COMPLETED, ae, false);
                            if (dashboard.CompletedActionItemsView.actionItemList.actionItemsView.SelectedItems.Count > 0)
                            {
                                dashboard.CompletedActionItemsView.actionItemList.actionItemsView.SelectedItems[0].Selected = true;
                            }
                            dashboard.CompletedActionItemsView.actionItemList.actionItemsView.Refresh();
                        }

                        break;

                    case Navigate.AllActionItems:

                        if (dashboard.AllActionItemsView != null)
                        {
                            ActionEntities ae = dashboard.AllActionItemsView.actionItemPreview.ActiveActionEntity;
                            dashboard.RenderActionItems(dashboard.AllActionItemsView, ActionItemType.AI_ALL, ae, false);
                            if (dashboard.AllActionItemsView.actionItemList.actionItemsView.SelectedItems.Count > 0)
                            {
                                dashboard.AllActionItemsView.actionItemList.actionItemsView.SelectedItems[0].Selected = true;
                            }
                            dashboard.AllActionItemsView.actionItemList.actionItemsView.Refresh();
                        }

                        break;
                    case Navigate.MyMeetings:

                        if (dashboard.MyMeetingsActionItemsView != null)
                        {
                            ActionEntities ae = dashboard.MyMeetingsActionItemsView.actionItemPreview.ActiveActionEntity;
                            dashboard.RenderActionItems(dashboard.MyMeetingsActionItemsView, ActionItemType.AI_MYMeetings, ae, false);
                            if (dashboard.MyMeetingsActionItemsView.actionItemList.actionItemsView.SelectedItems.Count > 0)
                            {
                                dashboard.MyMeetingsActionItemsView.actionItemList.actionItemsView.SelectedItems[0].Selected = true;
                            }
                            dashboard.MyMeetingsActionItemsView.actionItemList.actionItemsView.Refresh();
                        }
                        break;

                    // The CapeTown view has no list to re-render here. Its navigation button is
                    // checked and the option-selected handler is called, the same path a user's
                    // pick of that option takes.
                    case Navigate.CapeTown:

                        dashboard.NavigationPane.CheckSelectedButton(Navigate.CapeTown);
                        dashboard.navigationPane_OptionSelected(new NavigationEventArgs(Navigate.CapeTown, "My CapeTown"));	
                        break;

                    // Other views, like a null dashboard, get no refresh.
                    default:

                        break;
                }
            }
        }

        /// <summary>
        /// Called when [my cape town view_ open meeting in console].
        /// </summary>
        /// <param name="meeting">The meeting.</param>
        private void MyCapeTownView_OpenMeetingInConsole(MeetingEntities meeting)
        {
            // A null meeting is ignored. A meeting already in a running room opens with that
            // room's current mode. Otherwise a meeting with a non-zero MeetingId opens for
            // recording if live and for editing if not, and one with MeetingId 0 opens for
            // recording.
            if (meeting == null)
            {
                return;
            }

            if (meetingRooms != null)
            {
                MeetingRoom meetingRoom;
                // Search through list of running meeting rooms to see if this is pim meeting 
                foreach (object key in meetingRooms.Keys)
                {
                    meetingRoom = meetingRooms[key] as MeetingRoom;

                    // A PIM match needs both the item id and the scheduled start to agree. A room
                    // with the same PimItemId but a different scheduled start does not match here,
                    // and the loop goes on to the MeetingId test.
                    if (meetingRoom.PimId != null && meetingRoom.PimId == meeting.PimItemId && meetingRoom.ScheduledStartTime == meeting.ScheduledStartDateTime)
                    {
                        dashboard_OpenMeeting(new OpenMeetingEventArgs(meeting, meetingRoom.MeetingMode));
                        return;
                    }
                    // A MeetingId of 0 is excluded, so a meeting without an id can only match a
                    // room through the PIM test above.
                    if(meeting.MeetingId != 0 && meetingRoom.MeetingId == meeting.MeetingId)
                    {
                       dashboard_OpenMeeting(new OpenMeetingEventArgs(meeting, meetingRoom.MeetingMode));
                        return;
                    }
                }
            }

            // Look for Meeting in database
            // load Meeting
            // Attach it to RentaDor and open UI

            if(meeting.MeetingId != 0)
            {
                // No running room matched, so the stored mode decides: MEETINGMODE_LIVE opens in
                // record mode and any other mode opens in edit mode.
                if (meeting.Mode == MeetingMode.MEETINGMODE_LIVE)
                {
                    dashboard_OpenMeeting(new OpenMeetingEventArgs(meeting, enumMeetingRoomMode.MRMM_Record));
                    return;
                }
                else
                {
                    dashboard_OpenMeeting(new OpenMeetingEventArgs(meeting, enumMeetingRoomMode.MRMM_Edit));
                    return;
                }
            }
                
            // Record this meeting, load it in the Meeting Room (Send Meeting Request)
            dashboard_OpenMeeting(new OpenMeetingEventArgs(meeting, enumMeetingRoomMode.MRMM_Record));
        }

        /// <summary>
        /// Called when [my cape town view_ open action item].
        /// </summary>
        /// <param name="actionItem">The action item.</param>
        private void MyCapeTownView_OpenActionItem(ActionEntities actionItem)
        {
            // A null item is ignored, and action items without a parent meeting go straight to the
            // non-meeting editor.
            if (actionItem == null)
            {
                return;
            }

            AB.ActionItem ai = new AB.ActionItem();
            if (null == actionItem.ParentMeeting)
            {
                ai.EditNonMeetingActionItem(actionItem, this);
                return;
            }

            // If any open meeting room has the parent meeting's MeetingId, editing is refused with
            // a message instead of opening the meeting editor. Rooms are compared by MeetingId
            // only.
            MeetingEntities meeting = actionItem.ParentMeeting;
            // Search through list of running meeting rooms to see the meetinf item is already loaded
            if (meetingRooms != null)
            {
                MeetingRoom meetingRoom;
                foreach (object key in meetingRooms.Keys)
                {
                    meetingRoom = meetingRooms[key] as MeetingRoom;

                    if (meetingRoom.MeetingId == meeting.MeetingId)
                    {
                        MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_CantEditAI"), MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            ai.EditMeetingActionItem(actionItem, this);
        }

        /// <summary>
        /// Loads the UI elements.
        /// </summary>
        /// <returns></returns>
        private bool LoadUIElements()
        {
            // The order of start-up steps matters. Meetings are fetched and the form is shown and
            // made opaque before layout is suspended, and the dashboard is shown inside its own
            // suspended layout. The duration timer, app objects and saved window state are applied
            // only after InitializeApplication succeeds.
            PostMainClassInstantiation();
            DataCollection.FetchDatabaseMeetings();
            Show();
            Opacity = 1;
            SuspendLayout();
            DisableControlsBasedOnVersion();
            //Show the Navigation Pane (only menu items should be enabled, toolbar buttons should not be visible)
            ChangeExportToExcelControlStatus(Navigate.CapeTown);
            if (dashboard != null)
            {
                dashboard.SuspendLayout();

                ShowDashboard();

                dashboard.ResumeLayout();
            }

            // On failure the method returns false at once, so the timer start, window-state
            // restore, ResumeLayout and the isSilent reset below run only on success.
            if (!InitializeApplication())
            {
                return false;
            }
            durationTimer.Start();
            InitAppObjects();
            BringToFront();
            RestoreAppWindowState();
            ResumeLayout();

            isSilent = false;
            return true;
        }

        /// <summary>
        /// Meetings the sense_ load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RentaDor_Load(object sender, System.EventArgs e)
        {
            // Starts the message listener, then saves this window's handle as the Application
            // value under the current user's RentaDor key, creating the key if it is missing.
            StartMessageListener();
            try
            {
                logger.Debug("InitializeApplication: Set the application window handle");
                RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\OblaVan\RentaDor");

                if (softwareKey != null)
                {
                    // The handle is written as an int, so the registry value is stored as a DWORD.
                    softwareKey.SetValue("Application", Handle.ToInt32());
                    logger.Debug("InitializeApplication: Succeeded to set the application window handle - " + Handle.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("Faild to save application handle in registry", ex);
                // If the registry write throws, the user is asked whether to continue. Answering
                // No exits the application; any other answer lets loading go on without the stored
                // handle.
                if (MessageBoxExManager.ShowMessageBox(this, Utils.GetApplicationResourceString("message_NoRegitryWriteAccess"),
                    Utils.ProductName,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    MessageBoxExButtons.NoAllowDenyAccess) == "No")
                {
                    ExitApplication();
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the working set.
        /// </summary>
        private void UpdateWorkingSet()
        {
            try
            {
                // Any exception is swallowed, so calling this from CloseActiveMeetingRoom's
                // finally block cannot throw out of it.
                Process myProcess = System.Diagnostics.Process.GetCurrentProcess();
                // by setting min and max working set we tell
                // windows to garbage collect
                myProcess.MinWorkingSet = myProcess.MinWorkingSet;
                myProcess.MaxWorkingSet = myProcess.MaxWorkingSet;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes the dashboard.
        /// </summary>
        private void InitializeDashboard()
        {
            // Creates the dashboard as an MDI child that fills the client area and sends its
            // open-meeting and export-meeting events to this form. ShowDashboard uses dashboard
            // without a null check, so this must run before it.
            dashboard = new Dashboard();
            dashboard.MdiParent = this;
            dashboard.Dock = DockStyle.Fill;
            dashboard.OpenMeeting += new OblaVan.RentaDor.Application.Dashboard.OpenMeetingHandler(dashboard_OpenMeeting);
            dashboard.DashboardExportMeeting += new Dashboard.DashboardExportMeetingHandler(ExportMeeting);
        }

        /// <summary>
        /// Restores the app window state.
        /// </summary>
        private void RestoreAppWindowState()
        {
            // Reads the LastSavedLayout configuration string. A data-manager failure is logged and
            // handled like no saved value, which maximizes the window.
            string lastSavedLayout = null;
            try
            {
                DataManager.DataManager dm = DataManager.DataManager.GetDataManager();

                lastSavedLayout = dm.GetConfiguration("LastSavedLayout");
            }
            catch (DataManagerException ex)
            {
                logger.Error("Failed to retrieve last saved layout", ex);
            }

            if (lastSavedLayout != null)
            {
                string[] tokenLayout = lastSavedLayout.Split(',');

                // The saved value must have exactly five comma-separated integers, or it is
                // ignored and the window is left as it is. For example, "10,20,800,600,2" gives
                // Rectangle(10,20,800,600), whose third and fourth arguments are width and height,
                // and state 2, Maximized.
                if (tokenLayout.Length == 5) //L,T,R,B,WindowState
                {
                    // The state is applied before Bounds. A saved Minimized state is turned into
                    // Normal afterwards, so a restored layout does not open minimized.
                    this.WindowState = (FormWindowState)Convert.ToInt32(tokenLayout[4]);

                    this.Bounds = new Rectangle(Convert.ToInt32(tokenLayout[0]), Convert.ToInt32(tokenLayout[1]), 
                        Convert.ToInt32(tokenLayout[2]), Convert.ToInt32(tokenLayout[3]));

                    if (FormWindowState.Minimized == this.WindowState)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                }
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Handles the UnhandledException event of the CurrentDomain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.UnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // An ExceptionObject that is not an Exception makes ex null, which is not a
            // ThreadAbortException, so it also ends the process. Other exceptions are logged,
            // shown with appInstance as owner, and end with exit code 1. If logging or the message
            // box throws, that error is logged as fatal and the handler returns without calling
            // Exit.
            try
            {
                // since the exception is unhandled, lets exit the process once we output the error log
                Exception ex = e.ExceptionObject as Exception;

                // A thread abort is not treated as fatal. Any other unhandled exception is logged,
                // shown, and ends the process (ending the UI thread ends only the innermost message loop).
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    // try to exit the application
                    string exitingMessage = Utils.GetApplicationResourceString("message_AppTermination");
                    logger.Fatal(exitingMessage, ex);

                    MessageBoxExManager.ShowMessage(appInstance, exitingMessage, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }
            catch (Exception ex1)
            {
                logger.Fatal("Fatal Error", ex1);
            }
        }

        /// <summary>
        /// Returns the first room in Recording mode, or null if there is none. Entries that are not
        /// MeetingRoom are skipped, and the table's key order decides which room is returned if
        /// several are recording.
        /// </summary>
        private MeetingRoom GetRunningMeeting()
        {
            foreach (object key in meetingRooms.Keys)
            {
                MeetingRoom meetingRoom = meetingRooms[key] as MeetingRoom;
                if (meetingRoom != null && enumMeetingRoomMode.MRMM_Recording == meetingRoom.MeetingMode)
                {
                    return(meetingRoom);
                }
            }
            return (null);
        }

        /// <summary>
        /// Removes the bar.
        /// </summary>
        /// <param name="bar">The bar.</param>
        private void RemoveBar(Bar bar)
        {
            // Null bars and bars not in the manager are ignored, so SetToolbar can remove every
            // other mode's bars without tracking which are present.
            if (bar == null)
            {
                return;
            }

            if (dotNetBarManager.Bars.Contains(bar))
            {
                dotNetBarManager.Bars.Remove(bar);
            }
        }

        /// <summary>
        /// Adds the tool bar.
        /// </summary>
        /// <param name="bar">The bar.</param>
        private void AddToolBar(Bar bar)
        {
            // Only a bar not yet in the manager is added and given top docking, Office2003 style
            // and visibility. A bar already present is left as it is, so repeated SetToolbar calls
            // do not reset it.
            if (bar == null)
            {
                return;
            }

            if (!(dotNetBarManager.Bars.Contains(bar)))
            {
                dotNetBarManager.Bars.Add(bar);
                bar.DockSide = eDockSide.Top;
                bar.Style = eDotNetBarStyle.Office2003;
                bar.Visible = true;
            }
        }

        /// <summary>
        /// Adds the menu bar.
        /// </summary>
        /// <param name="bar">The bar.</param>
        private void AddMenuBar(Bar bar)
        {
            // Does the same steps as AddToolBar, for a menu bar.
            if (bar == null)
            {
                return;
            }

            if (!(dotNetBarManager.Bars.Contains(bar)))
            {
                dotNetBarManager.Bars.Add(bar);
                bar.DockSide = eDockSide.Top;
                bar.Style = eDotNetBarStyle.Office2003;
                bar.Visible = true;
            }
        }

        /// <summary>
        /// Sets the toolbar.
        /// </summary>
        /// <param name="enumMeetingMode">The enum meeting mode.</param>
		private void SetToolbar(enumMeetingRoomMode enumMeetingMode)
		{
			// Bar-manager layout is suspended for the whole switch and turned back on at the end,
			// so removing and adding bars is laid out once. The custom entries of btnRecordLayouts
			// are stripped before the switch in every mode.
			dotNetBarManager.SuspendLayout = true;

			//----
			RemoveCustomTemplates (btnRecordLayouts) ;

			//----
			int protoTemplate = -1 ;
			string _strTimeDate = string.Empty ;

			// Each mode keeps only its own menu and toolbar pair and removes the other three
			// pairs. For example, MRMM_Record adds menuMeetingRoomRecord and
			// toolbarMeetingRoomRecord and removes the dashboard, play and recording bars. A mode
			// outside these four cases leaves the bars unchanged.
			switch (enumMeetingMode)
			{
				case enumMeetingRoomMode.MRMM_Dashboard:
					
					this.AddMenuBar(this.menuDashboard);
					this.AddToolBar(this.toolbarDashboard);
					this.RemoveBar(this.menuMeetingRoomPlay);
					this.RemoveBar(this.toolbarMeetingRoomPlay);
					this.RemoveBar(this.menuMeetingRoomRecord);
					this.RemoveBar(this.toolbarMeetingRoomRecord);
					this.RemoveBar(this.menuMeetingRoomRecording);
					this.RemoveBar(this.toolbarMeetingRoomRecording);
					this.lblDashboardCurrentTime.Text = Utils.GetApplicationResourceString("label_CurrentTime") + 
                        DateTime.Now.ToString("h:mm tt");

					break;

				case enumMeetingRoomMode.MRMM_Record:

					this.RemoveBar(this.menuDashboard);
					this.RemoveBar(this.toolbarDashboard);
					this.RemoveBar(this.menuMeetingRoomPlay);
					this.RemoveBar(this.toolbarMeetingRoomPlay);
					this.AddMenuBar(this.menuMeetingRoomRecord);
					this.AddToolBar(this.toolbarMeetingRoomRecord);
					this.RemoveBar(this.menuMeetingRoomRecording);
					this.RemoveBar(this.toolbarMeetingRoomRecording);

					RemoveCustomTemplates(this.mnuRecordViewLayouts) ;
					// Custom templates go just before the menu's last item, counted after the old
					// custom entries were removed. For example, a menu left with 5 items gets its
					// custom entries inserted from index 4, ahead of the final item.
					protoTemplate = mnuRecordViewLayouts.SubItems.Count-1;
					UpdateTemplateMenu (mnuRecordViewLayouts, protoTemplate) ;

                    RemoveCustomTemplates(btnRecordLayouts);
                    // For the toolbar button, count minus 2 keeps the last two items after the
                    // custom entries. For example, 6 remaining items gives insertion starting at
                    // index 4.
                    protoTemplate = btnRecordLayouts.SubItems.Count - 2;
					UpdateTemplateMenu (btnRecordLayouts, protoTemplate) ;
                    
					break;

				case enumMeetingRoomMode.MRMM_Recording:
					
					this.RemoveBar(this.menuDashboard);
					this.RemoveBar(this.toolbarDashboard);
					this.RemoveBar(this.menuMeetingRoomPlay);
					this.RemoveBar(this.toolbarMeetingRoomPlay);
					this.RemoveBar(this.menuMeetingRoomRecord);
					this.RemoveBar(this.toolbarMeetingRoomRecord);
					this.AddMenuBar(this.menuMeetingRoomRecording);
					this.AddToolBar(this.toolbarMeetingRoomRecording);

					RemoveCustomTemplates(this.mnuRecordingViewLayouts) ;
					protoTemplate = mnuRecordingViewLayouts.SubItems.Count-1;
					UpdateTemplateMenu (mnuRecordingViewLayouts, protoTemplate) ;

                    RemoveCustomTemplates(btnRecordingLayouts);
                    protoTemplate = btnRecordingLayouts.SubItems.Count - 2;
					UpdateTemplateMenu (btnRecordingLayouts, protoTemplate) ;

					// Recording mode reads the room behind the selected tab, so a tab must be
					// selected and its name must be a key of meetingRooms. Its actual start time
					// fills the start label, and UpdateDurationString fills the duration label
					// right away.
					MeetingRoom mr = (MeetingRoom) meetingRooms[this.tabStrip.SelectedTab.Name];

					_strTimeDate = Utils.GetApplicationResourceString("label_StartTimeText") + 
                        mr.ActualMeetingStartTime.ToString("h:mm tt");

					this.lblRecordingStartTime.Text = _strTimeDate;

					UpdateDurationString();
					break;

				case enumMeetingRoomMode.MRMM_Edit:

					this.RemoveBar(this.menuDashboard);
					this.RemoveBar(this.toolbarDashboard);
					this.AddMenuBar(this.menuMeetingRoomPlay);
					this.AddToolBar(this.toolbarMeetingRoomPlay) ;
					this.RemoveBar(this.menuMeetingRoomRecord);
					this.RemoveBar(this.toolbarMeetingRoomRecord);
					this.RemoveBar(this.menuMeetingRoomRecording);
					this.RemoveBar(this.toolbarMeetingRoomRecording);

					RemoveCustomTemplates(this.mnuEditViewLayouts) ;
					protoTemplate = mnuEditViewLayouts.SubItems.Count-1;
					UpdateTemplateMenu (mnuEditViewLayouts, protoTemplate) ;

                    RemoveCustomTemplates(btnEditLayouts);
                    protoTemplate = btnEditLayouts.SubItems.Count - 2;
					UpdateTemplateMenu (btnEditLayouts, protoTemplate) ;

						// Edit mode enables the save, send-update and layout controls and shows
						// the meeting's date and time span.
						UpdateEditReviewModeMenuItems(true);
						ShowMeetingTime();

					break;
			}

			dotNetBarManager.SuspendLayout = false;
		}

        /// <summary>
        /// Updates the edit review mode menu items.
        /// </summary>
        /// <param name="isEditMode">if set to <c>true</c> [is edit mode].</param>
        private void UpdateEditReviewModeMenuItems(bool isEditMode)
        {
            // One flag enables or disables every save, send-update and layout control of the edit
            // menu and toolbar. SetToolbar calls this with true for edit mode.
            this.mnuEditFileSave.Enabled = isEditMode;
            this.mnuEditFileSaveAndClose.Enabled = isEditMode;
	        this.btnEditSaveAndClose.Enabled = isEditMode;
            this.mnuEditFileSendUpdate.Enabled = isEditMode;
            this.btnEditSendUpdate.Enabled = isEditMode;
            this.mnuEditFileSaveLayoutAs.Enabled = isEditMode;
            this.btnEditLayouts.Enabled = isEditMode;
            this.mnuEditToolsManageLayouts.Enabled = isEditMode;
            this.btnEditLayoutsManageLayouts.Enabled = isEditMode;
        }

        /// <summary>
        /// Shows the meeting time.
        /// </summary>
        private void ShowMeetingTime()
        {
            // Builds the edit label as "date | start - end", where end is the actual start plus
            // MeetingDuration in seconds. For example, a 9:00 AM start with duration 5400 shows
            // "9:00 AM - 10:30 AM" after the short date. A missing room or a zero duration clears
            // the label.
            MeetingRoom meetingRoom = (MeetingRoom)meetingRooms[this.tabStrip.SelectedTab.Name];
            if (meetingRoom != null && 0 != meetingRoom.MeetingDuration)
            {
                DateTime meetingEndTime = meetingRoom.ActualMeetingStartTime.AddSeconds(meetingRoom.MeetingDuration);
                string _strTimeDate = meetingRoom.ActualMeetingStartTime.ToString("d") + " | " + meetingRoom.ActualMeetingStartTime.ToString("h:mm tt") + " - ";
                _strTimeDate += meetingEndTime.ToString("h:mm tt");

                this.lblEditMeetingTime.Text = _strTimeDate;
            }
            else
            {
                this.lblEditMeetingTime.Text = "";
            }
        }

        /// <summary>
        /// Updates the current time.
        /// </summary>
        private void UpdateCurrentTime()
		{
			// The dashboard clock label is refreshed only while the dashboard is the active MDI
			// child.
			if (this.ActiveMdiChild != null && this.ActiveMdiChild is Dashboard)
			{
                lblDashboardCurrentTime.Text = Utils.GetApplicationResourceString("label_CurrentTime") + DateTime.Now.ToString("h:mm tt");
            }
		}

        /// <summary>
        /// Updates the duration string.
        /// </summary>
		private void UpdateDurationString()
		{
            // Runs only when the active child is named MeetingRoom, a tab is selected, its room
            // exists and the room is recording. Any other state returns without touching the
            // label.
            if (this.ActiveMdiChild.Name != "MeetingRoom")
                return;

			if (this.tabStrip.SelectedTab == null)
				return;

			MeetingRoom mr = (MeetingRoom) meetingRooms[this.tabStrip.SelectedTab.Name];

			if (mr == null)
				return;

			if (enumMeetingRoomMode.MRMM_Recording != mr.MeetingMode)
				return;

			// Elapsed time since the actual start picks the format. An hour or more uses the hours
			// template with hours, minutes and seconds; otherwise the minutes template is used.
			// For example, 1:05:09 elapsed passes 1, 5, 9, while 0:42:03 passes 42, 3.
			TimeSpan ts = DateTime.Now.Subtract(mr.ActualMeetingStartTime);
			
            string _strDuration;

			if ( ts.Hours > 0)
			{
				_strDuration = string.Format( Utils.GetApplicationResourceString("label_DurationTextHrs"), ts.Hours, ts.Minutes, ts.Seconds);
			}
			else
			{
				_strDuration = string.Format( Utils.GetApplicationResourceString("label_DurationText"), ts.Minutes, ts.Seconds);
			}

			this.lblRecordingDuration.Text = _strDuration;
			// The elapsed total seconds, rounded to an integer by Convert.ToInt32, are written
			// back as MeetingDuration, the value ShowMeetingTime adds to the start time.
			mr.MeetingDuration = Convert.ToInt32(ts.TotalSeconds);
		}

        /// <summary>
        /// Shows the dashboard.
        /// </summary>
        private void ShowDashboard()
        {
            // If the recording tab is among the tabs, it gets the blink colour and the blink timer
            // is started, so the running meeting stays marked while the dashboard is up.
            try
            {
                this.SuspendLayout();
                dashboard.SuspendLayout();

                for (int i = 0; i < tabStrip.Tabs.Count; i++)
                {
                    if (tabStrip.Tabs[i]== runningMeeting)
                    {
                        DevComponents.DotNetBar.TabItem recordingTab = tabStrip.Tabs[i];
                        recordingTab.BackColor = blinkColor;
                        blinkTimer.Start();
                        break;
                    }
                }


                oldActiveChild = dashboard;
                

                // A hidden dashboard is shown before SetToolbar runs. A visible one gets
                // SetToolbar first and is then brought to front and refreshed. Either way the
                // dashboard bars replace the meeting room bars.
                if (dashboard.Visible)
                {
                    SetToolbar(enumMeetingRoomMode.MRMM_Dashboard);
                    dashboard.BringToFront();
                    dashboard.RefreshView();
                }
                else
                {
                    dashboard.Show();
                    SetToolbar(enumMeetingRoomMode.MRMM_Dashboard);
                }

                // The tab strip is visible whenever any meeting room is open, whereas
                // ShowMeetingRoom hides it unless at least two are open.
                tabStrip.Visible = meetingRooms.Count != 0;

				UpdateWindowTitle("", true);
            }
            finally
            {
                // The finally block resumes both layouts and clears the status bar even if a step
                // above throws; the exception itself still propagates, since there is no catch.
                this.ResumeLayout();
                dashboard.ResumeLayout();

                SetStatusBarMessage(string.Empty, false);
            }
        }


        /// <summary>
        /// Shows the meeting room.
        /// </summary>
        /// <param name="meetingRoom">The meeting room.</param>
        public void ShowMeetingRoom(MeetingRoom meetingRoom)
		{
			// A null room is ignored. When the strip is visible and another tab is selected, the
			// tab whose Name equals MeetingName is selected.
			if (meetingRoom == null)
			{
				return;
			}

			this.SuspendLayout();

            if (tabStrip.Visible && meetingRoom.MeetingName != tabStrip.SelectedTab.Name) 
			{
				foreach(DevComponents.DotNetBar.TabItem tab in this.tabStrip.Tabs)
				{
					if (tab.Name == meetingRoom.MeetingName)
					{
						this.tabStrip.SelectedTab = tab;
						break;
					}
				}
			}

            // The recording tab blinks only while another view is shown. Selecting it stops the
            // timer and leaves it in the blink colour; selecting any other room restarts the
            // timer.
            if (this.tabStrip.SelectedTab == runningMeeting)
            {
                blinkTimer.Stop();
                this.tabStrip.SelectedTab.BackColor = blinkColor;
            }
            else if (runningMeeting != null)
            {
                runningMeeting.BackColor = blinkColor;
                blinkTimer.Start();
            }
			oldActiveChild = meetingRoom;
            if (meetingRoom.Visible)
			{
				SetToolbar(meetingRoom.MeetingMode);
			}
			else
			{
				meetingRoom.Show();
                SetToolbar(meetingRoom.MeetingMode);
			}

			meetingRoom.BringToFront();
			// With only one room open the tab strip is hidden.
			tabStrip.Visible = meetingRooms.Count > 1;
			UpdateWindowTitle(meetingRoom.MeetingTitle, false);

			// A reminder flagged on the room is shown as a balloon whenever the room is brought
			// forward while the flag is set.
			if (meetingRoom.ReminderFlagged)
			{
				meetingRoom_ShowReminderBalloon();
			}

			this.ResumeLayout();
		}

		#region Event Handlers

		/// <summary>
		/// Tabs the strip_ click.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void tabStrip_Click(object sender, EventArgs e)
		{
            // this is a work-around to ignore the "tabStrip_Click" event which refuses
            // to go away even after calling Reset on the "SingleMouseClick" Event
            if (ignoreTabClick)
            {
                ignoreTabClick = false;
                return;
            }

			// A selected tab switches to its room unless that room is already the active child.
			// With no tab selected, the dashboard is shown.
			if (this.tabStrip.SelectedTab != null)
			{
                MeetingRoom meetingRoom = (MeetingRoom)meetingRooms[this.tabStrip.SelectedTab.Name];
                if (ActiveMdiChild != meetingRoom)
                {
				    ShowMeetingRoom(meetingRoom);
                }
			}
            else
            {
                ShowDashboard();
            }
		}

        /// <summary>
        /// Closes the active meeting room.
        /// </summary>
        /// <param name="closeMeetingConfirmation">if set to <c>true</c> [close meeting confirmation].</param>
        /// <param name="endMeeting">if set to <c>true</c> [end meeting].</param>
        /// <returns></returns>
		private bool CloseActiveMeetingRoom(bool closeMeetingConfirmation, bool endMeeting)
		{
			// Returns false only when the selected tab has no room or ending the meeting is
			// refused. Any exception in between is logged, and the method still returns true.
			ProgressFormManager progressForm = null ;
			
            try
            {
                DevComponents.DotNetBar.TabItem selectedTab = tabStrip.SelectedTab;
                string _strMeetingRoom = tabStrip.SelectedTab.Name;
                MeetingRoom meetingRoom = (MeetingRoom)meetingRooms[_strMeetingRoom];
                if (meetingRoom == null)
                {
                    return false;
                }

                bool wasActive = false;
                // The active child is captured before anything closes, to decide afterwards
                // whether the closed room was the one on screen.
                Form newActiveForm = ActiveMdiChild;
                if (newActiveForm == meetingRoom)
                {
                    wasActive = true;
                }

                bool isMeetingRoomRecording = (enumMeetingRoomMode.MRMM_Recording == meetingRoom.MeetingMode);

                //Close the meeting before you close the form
                if (endMeeting && !meetingRoom.EndMeeting(closeMeetingConfirmation, ref progressForm))
                {
                    return false;
                }

                // When the last open room was recording, dashboard navigation is switched to the
                // CapeTown view before the room is removed.
                if (isMeetingRoomRecording && (1 == meetingRooms.Count))
                {
                    dashboard.NavigationPane.CheckSelectedButton(Navigate.CapeTown);
                    dashboard.navigationPane_OptionSelected(new NavigationEventArgs(Navigate.CapeTown, "My CapeTown"));			
                }

                // remove meeting room from running meetingRooms list and from tabs list
                meetingRooms.Remove(_strMeetingRoom);
				// The room is taken out of both meetingRooms and the tab strip before the next
				// view is chosen, so tab 0 below refers to a remaining room.
				if (this.tabStrip.Tabs.Contains(selectedTab))
				{
					this.tabStrip.Tabs.Remove(selectedTab);
				}

                // Choosing the next view: if the closed room was on screen, the first remaining
                // tab's room is shown. If another room was active, that room is shown. In every
                // other case, including no tabs left, the dashboard is refreshed and shown.
                if (wasActive && this.tabStrip.Tabs.Count > 0)
				{
					ShowMeetingRoom((MeetingRoom)meetingRooms[this.tabStrip.Tabs[0].Name]);
				}
                else if (!wasActive && newActiveForm is MeetingRoom)
                {
                    ShowMeetingRoom((MeetingRoom)newActiveForm);
                }
				else
				{
                    dashboard.RefreshView();
					ShowDashboard();
				}

                // The room form is closed and disposed only after another view has been shown.
                meetingRoom.Close();
				meetingRoom.Dispose();

				//for some reason my main form disappears when there is
				//actions in the meeting that display a messagebox
				//that causes the owner form to go into background.
				//while all those hapening the mainform so vanishes w/ 
				//this strange problem!!
                BringToFront();

                // If the closed tab was the recording tab, runningMeeting is cleared, so
                // ShowDashboard and ShowMeetingRoom no longer blink it.
                if (runningMeeting == selectedTab)
                    runningMeeting = null;

				tabStrip.Invalidate();
			}
			catch (Exception ex1)
			{
				logger.Error("CloseActiveMeetingRoom", ex1);
			}
			finally
			{
				// The progress form handed back by EndMeeting is ended here on every path,
				// including early returns and exceptions. UpdateWorkingSet then runs.
				if (progressForm != null)
				{
					progressForm.EndShowingProgress();
					progressForm = null;	
				}

				UpdateWorkingSet();
			}

			return true;
		}
		#endregion
		#endregion
	}
}
