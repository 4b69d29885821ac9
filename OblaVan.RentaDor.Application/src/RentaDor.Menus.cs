/*
 * Carries out the main window's menu, toolbar and tray commands by sending each one either to the
 * dashboard or to the meeting room in the selected tab. GetActiveMeetingRoom is the gate for room
 * commands: when the dashboard is showing it returns null, and those commands then do nothing.
 * Popup handlers update Enabled and Checked states just before a menu opens, so those states
 * reflect the moment of opening and are not kept in step otherwise. The handlers share the form's
 * state: the tabStrip, the meetingRooms lookup keyed by tab Name, the dashboard, and the isSilent
 * and isModalDialogVisible flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using DevComponents.DotNetBar;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.Application
{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;

    /// <summary>
    /// The jobs of the main window's menus, toolbars and tray menu. Menu items and toolbar
    /// buttons for the same command share one handler.
    /// </summary>
    public partial class RentaDor
    {
        #region Helpers

        /// <summary>The meeting room of the selected tab, or null on the dashboard.</summary>
        private MeetingRoom GetActiveMeetingRoom()
        {
            // Both checks are needed because a tab can stay selected while the dashboard is the
            // active MDI child. The room is found by the selected tab's Name, so a room must be
            // stored in meetingRooms under the same key as its tab's Name, or this returns null.
            if (tabStrip.SelectedTab == null || !(ActiveMdiChild is MeetingRoom))
            {
                return null;
            }
            return meetingRooms[tabStrip.SelectedTab.Name] as MeetingRoom;
        }

        /// <summary>Opens the QuickMeeting dialog and then a room for the new meeting.</summary>
        private void OpenQuickMeeting()
        {
            // An empty MeetingEntities in Prepare mode goes down the same dashboard_OpenMeeting
            // path that the dashboard uses to open an existing meeting.
            dashboard_OpenMeeting(new OpenMeetingEventArgs(new MeetingEntities(), enumMeetingRoomMode.Prepare));
        }

        /// <summary>
        /// ShowDashboard runs first so the dashboard is on screen. Then the navigation button is
        /// checked and the pane's option handler is called directly with the view and text, so the
        /// list switches as if the user had clicked the pane.
        /// </summary>
        private void ShowDashboardView(Navigate view, string text)
        {
            ShowDashboard();
            dashboard.NavigationPane.CheckSelectedButton(view);
            dashboard.navigationPane_OptionSelected(new NavigationEventArgs(view, text));
        }

        /// <summary>Shows the button's tooltip: its text and the resource text of the key.</summary>
        private void ShowButtonTooltip(object sender, string resourceKey)
        {
            // Senders that are not a ButtonItem are ignored. The header is the button text,
            // trimmed: btnEditDashboard's " Dashboard" becomes "Dashboard". The body is the
            // resource string for the key.
            ButtonItem button = sender as ButtonItem;
            if (button != null)
            {
                superTooltip.SetSuperTooltip(button, new SuperTooltipInfo(button.Text.Trim(), string.Empty,
                    Utils.GetApplicationResourceString(resourceKey), null, null, eTooltipColor.Gray));
            }
        }

        private void ChangeLayout(MeetingRoomLayout layout, string layoutName)
        {
            // Does nothing when no room is active, so layout commands chosen while the dashboard
            // is showing have no effect.
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                meetingRoom.ChangeLayout(layout, layoutName);
            }
        }

        /// <summary>Asks the name of a new custom layout; null when cancelled or empty.</summary>
        private string AskLayoutName()
        {
            // The using block disposes the form and the controls added to it, and the text is read
            // before that because both returns are inside the block.
            using (Form form = new Form())
            {
                TextBox txtName = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();
                Label lblName = new Label();
                lblName.Text = Utils.GetApplicationResourceString("label_LayoutName");
                lblName.SetBounds(12, 12, 260, 16);
                txtName.SetBounds(12, 32, 260, 21);
                btnOK.Text = "OK";
                // Because each button has a DialogResult set, clicking either one closes the modal
                // form with that result, with no click handler needed.
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(116, 64, 75, 23);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(197, 64, 75, 23);
                form.Text = Utils.GetApplicationResourceString("title_SaveLayout");
                form.ClientSize = new Size(284, 96);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                // Enter acts as OK and Esc as Cancel.
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;
                form.Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
                // Cancel, closing the window, or a blank or whitespace-only name all give null. A
                // name such as "  Review " comes back as "Review".
                if (DialogResult.OK != form.ShowDialog(this) || txtName.Text.Trim() == string.Empty)
                {
                    return null;
                }
                return txtName.Text.Trim();
            }
        }

        /// <summary>Opens a new mail through the PIM with the resource subject and body.</summary>
        private void SendRecommendationMail()
        {
            try
            {
                // If the PIM cannot be made to run, the method returns without any message.
                if (!General.EnsureRunningPIM())
                {
                    return;
                }
                IPIMAdapter pimAdapter = PIMManager.PIMManager.Instance.GetAdapter();
                IPIMMailItem mailItem = pimAdapter.GetMailItemObject();
                mailItem.Subject = Utils.GetApplicationResourceString("RecommendMailSubject");
                mailItem.HTMLBody = Utils.GetApplicationResourceString("RecommendMailBody");
                // The new mail window opens with this form as its owner, and the user sends or
                // drops the mail there.
                pimAdapter.DisplayNewMailWindow(this, mailItem);
            }
            catch (PIMAdapterException ex)
            {
                logger.Error("SendRecommendationMail", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Window

        private void RentaDor_Activated(object sender, EventArgs e)
        {
            // The shown time is refreshed each time the main window gains focus.
            UpdateCurrentTime();
        }

        private void OnDeactivate(object sender, EventArgs e)
        {
            // A shown super tooltip is hidden as soon as the main window loses focus.
            superTooltip.HideTooltip();
        }

        private void RentaDor_MDIChildActivate(object sender, EventArgs e)
        {
            // When the active child is neither a room nor the dashboard, for example null while a
            // child closes, the title and buttons stay as they were.
            MeetingRoom meetingRoom = ActiveMdiChild as MeetingRoom;
            if (meetingRoom != null)
            {
                UpdateWindowTitle(meetingRoom.MeetingTitle, false);
                // Like the Edit menu's, the toolbars' Cut, Copy and Paste act on the room's last focused text box.
                btnRecordCut.Enabled = btnRecordCopy.Enabled = btnRecordPaste.Enabled = true;
                btnRecordingCut.Enabled = btnRecordingCopy.Enabled = btnRecordingPaste.Enabled = true;
                btnEditCut.Enabled = btnEditCopy.Enabled = btnEditPaste.Enabled = true;
            }
            else if (ActiveMdiChild is Dashboard)
            {
                // The dashboard gets an empty meeting title, with the second argument true where
                // rooms pass false.
                UpdateWindowTitle(string.Empty, true);
            }
        }

        #endregion

        #region Dashboard menus and toolbar

        private void mnuDashboardFile_PopupShowing(object sender, EventArgs e)
        {
            // Worked out each time the File menu opens, so Export follows whatever is currently
            // selected on the dashboard.
            mnuDashboardFileExport.Enabled = dashboard.CanExportMeeting();
        }

        private void mnuDashboardFileQuickMeeting_Click(object sender, EventArgs e)
        {
            OpenQuickMeeting();
        }

        private void mnuDashboardFileNewActionItem_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button below both open the same action item form.
            ShowActionItemsDetailsForm();
        }

        private void btnDashboardNewAI_Click(object sender, EventArgs e)
        {
            ShowActionItemsDetailsForm();
        }

        /// <summary>Writes the current dashboard list to a workbook file the user names.</summary>
        private void mnuDashboardExportToExcel_Click(object sender, EventArgs e)
        {
            // With no list view showing, there is nothing to export and the method returns
            // quietly.
            if (dashboard.ActiveListView == null)
            {
                return;
            }
            ExcelWriter excelWriter = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The writer is built from the active list view and the current view, so only what
                // the dashboard lists right now is written.
                excelWriter = new ExcelWriter(dashboard.ActiveListView, dashboard.CurrentView);
                excelWriter.WriteListViewData();
                // The cursor goes back to normal before SaveExcelFile, and again in finally, so a
                // failure in either step cannot leave the wait cursor on.
                Cursor.Current = Cursors.Default;
                excelWriter.SaveExcelFile();
            }
            catch (Exception ex)
            {
                logger.Error("Export to Excel", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_ExportToExcelFailed"), MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Cleanup runs whenever the writer was created, including after a failure. An
                // ArgumentException from it is only logged at debug level; other exceptions from
                // cleanup are not caught.
                if (excelWriter != null)
                {
                    try
                    {
                        excelWriter.CleanUpObjects();
                    }
                    catch (ArgumentException ex)
                    {
                        logger.Debug("Export to Excel: release of the workbook objects", ex);
                    }
                }
            }
        }

        private void mnuDashboardFileImport_Click(object sender, EventArgs e)
        {
            // The importer gets this form and the open rooms collection.
            MeetingImportExporter.ImportMeeting(this, meetingRooms);
        }

        private void mnuDashboardFileExport_Click(object sender, EventArgs e)
        {
            // A null selection means there is nothing to export.
            MeetingEntities meetingEntities = dashboard.GetSelectedMeetingEntityForExport();
            if (meetingEntities != null)
            {
                ExportMeeting(meetingEntities);
            }
        }

        private void mnuDashboardViewMyRentaDor_Click(object sender, EventArgs e)
        {
            // Unlike the entries below, this one passes a fixed text rather than the menu item's
            // own text.
            ShowDashboardView(Navigate.MyRentaDor, "My CapeTown");
        }

        private void mnuDashboardViewMeetingsUpcoming_Click(object sender, EventArgs e)
        {
            // Each View entry passes its own menu text with the matching Navigate value, so the
            // text sent to the dashboard is the menu's wording.
            ShowDashboardView(Navigate.PreparedMeetings, mnuDashboardViewMeetingsUpcoming.Text);
        }

        private void mnuDashboardViewMeetingsPrevious_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.ConductedMeetings, mnuDashboardViewMeetingsPrevious.Text);
        }

        private void mnuDashboardViewMeetingsAll_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.AllMeetings, mnuDashboardViewMeetingsAll.Text);
        }

        private void mnuDashboardViewActionOpen_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.OpenActionItems, mnuDashboardViewActionOpen.Text);
        }

        private void mnuDashboardViewActionCompleted_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.CompletedActionItems, mnuDashboardViewActionCompleted.Text);
        }

        private void mnuDashboardViewActionAll_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.AllActionItems, mnuDashboardViewActionAll.Text);
        }

        private void mnuDashboardViewActionMyMeetings_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.MyMeetingsActionItems, mnuDashboardViewActionMyMeetings.Text);
        }

        private void mnuDashboardViewFilesAll_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.AllMeetingFiles, mnuDashboardViewFilesAll.Text);
        }

        private void mnuDashboardViewFilesLastWeek_Click(object sender, EventArgs e)
        {
            ShowDashboardView(Navigate.LastWeekMeetingFiles, mnuDashboardViewFilesLastWeek.Text);
        }

        private void mnuDashboardHelpReportIssue_Click(object sender, EventArgs e)
        {
            // Help's issue report goes to the dashboard's Common helper.
            OblaVan.RentaDor.Dashboard.Common.SendBetaFeedbackEmail();
        }

        private void menuDashboardRecommendMS_Click(object sender, EventArgs e)
        {
            // The dashboard's recommend command and Help's share command both open the same
            // recommendation mail.
            SendRecommendationMail();
        }

        private void btnDashboard_Click(object sender, EventArgs e)
        {
            ShowDashboard();
        }

        #endregion

        #region Meeting room menus and toolbars

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                // Save acts only on the active room and does nothing on the dashboard.
                meetingRoom.SaveMeeting();
            }
        }

        private void mnuRecordFileSave_Click(object sender, EventArgs e)
        {
            // The record-mode Save reuses the main Save handler unchanged.
            mnuFileSave_Click(sender, e);
        }

        private void mnuFileSaveAndClose_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            // The room is closed only when SaveMeeting returns true, so a failed or refused save
            // keeps it open. This call passes false, false, while Close Meeting and End Meeting
            // pass true, true.
            if (meetingRoom != null && meetingRoom.SaveMeeting())
            {
                CloseActiveMeetingRoom(false, false);
            }
        }

        private void mnuFileCloseMeeting_Click(object sender, EventArgs e)
        {
            // Close acts only while a room tab is active.
            if (GetActiveMeetingRoom() != null)
            {
                CloseActiveMeetingRoom(true, true);
            }
        }

        private void mnuFileStartMeeting_Click(object sender, EventArgs e)
        {
            if (GetActiveMeetingRoom() != null)
            {
                // StartMeeting takes no room argument; the check here only stops it from running
                // on the dashboard.
                StartMeeting();
            }
        }

        private void mnuFileEndMeeting_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            // End Meeting applies only in MRMM_Recording mode; in any other mode the click is
            // ignored.
            if (meetingRoom != null && enumMeetingRoomMode.MRMM_Recording == meetingRoom.MeetingMode)
            {
                CloseActiveMeetingRoom(true, true);
            }
        }

        private void mnuFileSendUpdate_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                // The active room sends the update itself.
                meetingRoom.SendUpdate();
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>Meeting Details: subject, place, times, conference data and project.</summary>
        private void mnuViewDetails_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom == null)
            {
                return;
            }
            // The dialog edits the room's MeetingEntities and is given the room's mode.
            MeetingDetails meetingDetails = new MeetingDetails();
            meetingDetails.Initialize(meetingRoom.MeetingEntities, meetingRoom.MeetingMode);
            if (DialogResult.OK == meetingDetails.ShowDialog(this))
            {
                // Only OK marks the room as changed and copies the subject to the tab text, the
                // tab tooltip and the window title. Cancel leaves all of these unchanged.
                meetingRoom.HasDataChanged = true;
                tabStrip.SelectedTab.Text = meetingRoom.MeetingEntities.Subject;
                tabStrip.SelectedTab.Tooltip = meetingRoom.MeetingEntities.Subject;
                UpdateWindowTitle(meetingRoom.MeetingTitle, false);
            }
            meetingDetails.Dispose();
        }

        private void OnEditMenu_Click(object sender, EventArgs e)
        {
            // All three Edit menus are set together. Paste also needs data on the clipboard, so
            // with the dashboard active all nine entries end up disabled.
            bool isRoomOpen = GetActiveMeetingRoom() != null;
            bool canPaste = isRoomOpen && Clipboard.GetDataObject() != null;
            mnuRecordEditCut.Enabled = mnuRecordingEditCut.Enabled = mnuEditEditCut.Enabled = isRoomOpen;
            mnuRecordEditCopy.Enabled = mnuRecordingEditCopy.Enabled = mnuEditEditCopy.Enabled = isRoomOpen;
            mnuRecordEditPaste.Enabled = mnuRecordingEditPaste.Enabled = mnuEditEditPaste.Enabled = canPaste;
        }

        private void OnEditCut_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                // The room decides what to cut; the Copy and Paste handlers below likewise pass
                // straight to the room.
                meetingRoom.Cut();
            }
        }

        private void OnEditCopy_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                meetingRoom.Copy();
            }
        }

        private void OnEditPaste_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                meetingRoom.Paste();
            }
        }

        private void OnSpellCheck_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                // The active room runs the spelling check itself.
                meetingRoom.CheckSpelling();
            }
        }

        /// <summary>A View > Pods entry shows or hides the pod its GlobalName names.</summary>
        private void OnViewPods_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            ButtonItem item = sender as ButtonItem;
            if (meetingRoom != null && item != null)
            {
                // Toggles the pod: a visible pod is hidden and a hidden one shown. The key is the
                // entry's GlobalName, for example mnuViewPodsNotes for Meeting Notes, so changing
                // a GlobalName breaks the link between that entry and its pod.
                meetingRoom.ShowPod(item.GlobalName, !meetingRoom.IsPodVisible(item.GlobalName));
            }
        }

        /// <summary>Ticks the pods the room shows before a Pods menu opens.</summary>
        private void UpdatePodsMenu(object sender)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            ButtonItem podsMenu = sender as ButtonItem;
            // With no active room the ticks are left as they were.
            if (meetingRoom == null || podsMenu == null)
            {
                return;
            }
            // Every ButtonItem entry is ticked from IsPodVisible on its own GlobalName; entries of
            // any other type are skipped.
            for (int i = 0; i < podsMenu.SubItems.Count; i++)
            {
                ButtonItem item = podsMenu.SubItems[i] as ButtonItem;
                if (item != null)
                {
                    item.Checked = meetingRoom.IsPodVisible(item.GlobalName);
                }
            }
        }

        private void mnuRecordViewPods_PopupShowing(object sender, EventArgs e)
        {
            // The menu and toolbar Pods popups of all three modes come through here, so they all
            // tick entries the same way.
            UpdatePodsMenu(sender);
        }

        private void btnRecordPods_PopupShowing(object sender, EventArgs e)
        {
            UpdatePodsMenu(sender);
        }

        private void btnRecordingPods_PopupShowing(object sender, EventArgs e)
        {
            UpdatePodsMenu(sender);
        }

        private void btnRecordingViewPods_PopupShowing(object sender, EventArgs e)
        {
            UpdatePodsMenu(sender);
        }

        private void btnEditPods_PopupShowing(object sender, EventArgs e)
        {
            UpdatePodsMenu(sender);
        }

        private void btnEditViewPods_PopupShowing(object sender, EventArgs e)
        {
            UpdatePodsMenu(sender);
        }

        private void OnLayoutsBasic_Click(object sender, EventArgs e)
        {
            // Each built-in layout passes its enum value and its display name together.
            ChangeLayout(MeetingRoomLayout.Basic, "Basic");
        }

        private void OnLayoutsDiscussion_Click(object sender, EventArgs e)
        {
            ChangeLayout(MeetingRoomLayout.Discussion, "Discussion");
        }

        private void OnLayoutsNoteTaker_Click(object sender, EventArgs e)
        {
            ChangeLayout(MeetingRoomLayout.NoteTaker, "Note Taker");
        }

        private void OnLayoutsPresenter_Click(object sender, EventArgs e)
        {
            ChangeLayout(MeetingRoomLayout.Presenter, "Presenter");
        }

        private void OnLayoutsRecorder_Click(object sender, EventArgs e)
        {
            // The Recorder entry maps to the Audio layout value.
            ChangeLayout(MeetingRoomLayout.Audio, "Recorder");
        }

        private void OnLayoutsStandard_Click(object sender, EventArgs e)
        {
            ChangeLayout(MeetingRoomLayout.Standard, "Standard");
        }

        /// <summary>A custom layout entry carries the layout's name as its text.</summary>
        private void OnLayoutsCustom_Click(object sender, EventArgs e)
        {
            ButtonItem item = sender as ButtonItem;
            if (item != null)
            {
                // A custom entry's text is used as the layout name, so the entry's text must match
                // the saved layout's name exactly.
                ChangeLayout(MeetingRoomLayout.Custom, item.Text);
            }
        }

        /// <summary>Save Layout As: the room writes its layout as a custom layout file.</summary>
        private void OnSaveLayout_Click(object sender, EventArgs e)
        {
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom == null)
            {
                return;
            }
            // A cancelled or blank name ends the command before anything is saved.
            string layoutName = AskLayoutName();
            if (layoutName == null)
            {
                return;
            }
            meetingRoom.SaveLayout(layoutName);
            // The custom layouts are reloaded so the new one shows up, and then the toolbar is
            // rebuilt for the room's mode.
            LoadCustomTemplates();
            SetToolbar(meetingRoom.MeetingMode);
        }

        private void OnManageLayouts_Click(object sender, EventArgs e)
        {
            // Once layouts have been managed, the toolbar is rebuilt only if a room is active.
            OnManageLayouts();
            MeetingRoom meetingRoom = GetActiveMeetingRoom();
            if (meetingRoom != null)
            {
                SetToolbar(meetingRoom.MeetingMode);
            }
        }

        private void OnPreferences_Click(object sender, EventArgs e)
        {
            CustomPreferences customPreferences = new CustomPreferences();
            // When the dialog closes it raises the same refresh that data changes use.
            customPreferences.PreferenceDialogClosed += new CustomPreferences.PreferenceDialogClosedHandler(DataCollection_RefreshViewEvent);
            // The flag is true while the dialog is open, and finally clears it and disposes the
            // dialog even if ShowDialog throws.
            isModalDialogVisible = true;
            try
            {
                customPreferences.ShowDialog(this);
            }
            finally
            {
                isModalDialogVisible = false;
                customPreferences.Dispose();
            }
            // The notes font is reapplied in every open room, not only the active one.
            foreach (MeetingRoom meetingRoom in meetingRooms.Values)
            {
                meetingRoom.SetMeetingNotesDefaultFont();
            }
        }

        /// <summary>Manage Projects: the projects are created, renamed and deleted in their dialog; the meetings and
        /// action items are read again afterwards, so the dashboard shows their projects as they are now.</summary>
        private void mnuManageProjects_Click(object sender, EventArgs e)
        {
            ManageProjects manageProjects = new ManageProjects();
            manageProjects.ShowDialog(this);
            manageProjects.Dispose();
            // Both caches are emptied and filled again after the dialog is disposed, however it
            // was closed.
            DataCollection.NullifyAndRefillPreviousMeetingsCache();
            DataCollection.NullifyAndRefillActionItemsCache();
        }

        #endregion

        #region Help menus

        private void mnuHelpF1_Click(object sender, EventArgs e)
        {
            // The application path and the constant are joined without adding a separator, so the
            // constant has to start with any separator it needs. A missing help file shows a
            // warning instead of opening.
            string helpFile = Utils.GetApplicationPath() + CommonDefines.HELP_FILE_PATH;
            if (System.IO.File.Exists(helpFile))
                Utils.OpenFileInDefaultProgram(helpFile);
            else
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("msgHelpFileNotFound"), MessageBoxIcon.Warning);
        }

        private void mnuHelpOnlineSupport_Click(object sender, EventArgs e)
        {
            OnlineSupport();
        }

        private void mnuHelpShareRentaDor_Click(object sender, EventArgs e)
        {
            SendRecommendationMail();
        }

        private void mnuHelpBuyRentaDor_Click(object sender, EventArgs e)
        {
            // The shop address comes from the ShopUrl value in the ApplicationDefaults section of
            // the configuration.
            InvokeExplorer(ServiceManager.ConfigService.GetValue("ApplicationDefaults", "ShopUrl"));
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            ShowAboutBox();
        }

        #endregion

        #region Tray menu

        private void menuItemStartQuickMeeting_Click(object sender, EventArgs e)
        {
            // The window is brought forward only when not silent; in silent mode the meeting opens
            // without activating it.
            if (!isSilent)
            {
                ActivateRentaDor();
            }
            OpenQuickMeeting();
        }

        private void menuItemOpenRentaDor_Click(object sender, EventArgs e)
        {
            // In silent mode the UI elements are loaded first, then the window is activated. A
            // double-click on the tray icon comes through this same handler.
            if (isSilent)
            {
                LoadUIElements();
            }
            ActivateRentaDor();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        #endregion

        #region Tooltips

        /// <summary>
        /// Each hover sets the button's tooltip again from its resource key through
        /// ShowButtonTooltip.
        /// </summary>
        private void btnDashboardMSToday_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_RentaDorToday"); }
        private void btnDashboardQuickMeeting_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_QuickMeeting"); }
        private void btnDashboardNewAI_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_NewActionItem"); }
        private void btnExportToExcel_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_ExportToExcel"); }
        private void btnDashboardRecommnedMS_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Recommend"); }
        private void btnDashboardBuyNow_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_BuyNow"); }
        private void btnRecordStartMeeting_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_StartMeeting"); }
        private void btnRecordingEndMeeting_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_EndMeeting"); }
        private void btnEditSaveAndClose_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_SaveAndClose"); }
        private void btnEditSendUpdate_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_SendUpdate"); }
        private void btnSave_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Save"); }
        private void btnCloseMeeting_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_CloseMeeting"); }
        private void btnMeetingDetails_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_MeetingDetails"); }
        private void btnSpellCheck_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_SpellCheck"); }
        private void btnCut_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Cut"); }
        private void btnCopy_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Copy"); }
        private void btnPaste_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Paste"); }
        private void btnLayouts_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Layouts"); }
        private void btnPods_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Pods"); }
        private void btnDashboard_MouseHover(object sender, EventArgs e) { ShowButtonTooltip(sender, "tooltip_Dashboard"); }

        #endregion
    }
}
