/*
 * Opens, switches between and closes meeting-room tabs inside the main form, and also holds
 * several helpers for the window, dialogs, image files, layouts and licence display.
 * dashboard_OpenMeeting is the central path. It builds a room name from the meeting data and
 * decides the mode, asking the user when another meeting is already running. It then creates or
 * reuses a MeetingRoom, registers it in meetingRooms under that name, adds or selects a tab, and
 * calls StartMeeting for recording. The fields runningMeeting, currentMeeting, downloadProgress,
 * openingMeeting and the static isModalDialogVisible, isSilent and appLoaded flags are shared
 * state that these methods read and change. StartMeeting reads the selected tab, so a room's tab
 * must be selected before it is called.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.Collections;

using Microsoft.Win32;

using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;

using DevComponents.DotNetBar;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Application
{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;
    public partial class RentaDor : Form
    {
        #region Event Handlers

        #region Meetings tab

        /// <summary>
        /// Handles a close click on a meeting tab; when CloseActiveMeetingRoom returns false the
        /// close is cancelled and the tab stays open.
        /// </summary>
        private void tabStrip_TabItemClose(object sender, TabStripActionEventArgs e)
        {
            try
            {
                // The ignoreTabClick flag is raised only when more than one tab exists; it is not
                // cleared here.
                if (1 < tabStrip.Tabs.Count)
                {
                    ignoreTabClick = true;
                }
                if (!this.CloseActiveMeetingRoom(true, true))
                {
                    e.Cancel = true;
                }
            }
            catch (DataManagerException ex)
            {
                // Only DataManagerException is caught, and it is just logged; e.Cancel is left
                // unchanged in that case.
                logger.Fatal("TabItemClose", ex);
            }
        }

        #endregion Meetings tab

        #endregion Event Handlers

        /// <summary>
        /// creates a tab item based on tab id.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        private TabItem AddTab(string name, string title)
        {
            // Creates a tab, adds it to the strip and selects it at once, then sets its name, text
            // and tooltip. StartMeeting finds the room through tabStrip.SelectedTab.Name, so this
            // immediate selection is what lets a freshly added room be started.
            TabItem tabItem = new TabItem();

            tabStrip.Tabs.Add(tabItem);
            tabStrip.SelectedTab = tabItem;

            // A zero rectangle is assigned as the tab's close-button bounds.
            tabItem.CloseButtonBounds = new Rectangle(0, 0, 0, 0);
            // The name is the key shared with meetingRooms and with the tab search in
            // dashboard_OpenMeeting, so it must match the room name exactly.
            tabItem.Name = name;
            tabItem.Text = title;
            tabItem.Tooltip = title;
            return tabItem;
        }

        /// <summary>
        /// Confirm whether to prepare the meeting
        /// </summary>
        /// <returns></returns>
        private bool ConfirmPrepareMeeting()
        {
            // Asks whether to open the requested meeting in prepare mode because another meeting
            // is in progress; returns false only when the box returns the string "No".
            string strMessage = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_MeetingInProgress_Prepare");
            // Any result other than "No" counts as consent.
            if ("No" == MessageBoxExManager.ShowMessageBox(this, strMessage, CoreObjects.C3.Utils.Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return false;
            }

            // Pumps pending messages so the closed message box is repainted away before the caller
            // goes on to heavier work.
            System.Windows.Forms.Application.DoEvents();
            return true;
        }

        /// <summary>
        /// Event handler for the open meeting room in the dashboard.
        /// </summary>
        /// <param name="ome"></param>
        private void dashboard_OpenMeeting(OpenMeetingEventArgs ome)
        {
            // Opens a meeting in a tab, or brings its existing tab forward. Every return inside
            // the try still runs the finally block, which resets the cursor, ends any progress
            // form and clears openingMeeting; only a run that reaches the end writes the timing
            // log.
            DateTime begin = DateTime.Now;

            try
            {

                // A call made while another open is marked in progress returns without opening
                // anything.
                if (openingMeeting)
                {
                    return;
                }

                openingMeeting = true;

                logger.Debug("----- Started opening meeting in console -----");

                // Works on a new MeetingEntities built from the event's data; the quick-meeting
                // path overwrites several of its fields later.
                MeetingEntities meetingEntities = new MeetingEntities(ome.MeetingEntities);

                logger.Debug("Open Meeting called for meeting " + meetingEntities.Subject + " in mode: " + ome.MeetingRoomMode);

                // While a modal dialog is up, the request only activates the window (unless
                // running silently) and is otherwise dropped.
                if (RentaDor.isModalDialogVisible)
                {
                    if (!RentaDor.isSilent)
                    {
                        ActivateRentaDor();
                    }

                    logger.Debug("RentaDor has displayed a modal dialog. Hence just activate RentaDor");
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                //First check whether the meeting is already in meeting rooms

                bool newMeetingRoomNeeded = false;

                // mrm is a local copy of the requested mode, so later changes to Prepare do not
                // touch the event arguments.
                enumMeetingRoomMode mrm = ome.MeetingRoomMode;

                //Quick meeting will not have MeetingId or PimItemId
                bool isQuickMeeting = false;


                // The room name is the key into meetingRooms and the tab name. A meeting with
                // MeetingId 0 and no PimItemId is a quick meeting, named quickMeetingName plus the
                // current time. Any other meeting is named Subject +
                // ScheduledStartDateTime.ToString("G") + GlobalUniqueId (when not null), so two
                // meetings with the same subject but different start times get separate rooms.
                string meetingRoomName = "";
                //Meeting is different if the pimItemdId, subject OR the start time are different
                // This is because we can create a meeting from 1 completeted meeting that also has
                // the same pimItemId, but a different subject AND start time
                if (meetingEntities.MeetingId == 0 && (meetingEntities.PimItemId == null || meetingEntities.PimItemId == string.Empty))
                {
                    logger.Debug("User Selected to start a new quick meeting");
                    isQuickMeeting = true;
                    // The current time is appended as text in the culture's default format, so
                    // quick meetings opened in different seconds get distinct names.
                    meetingRoomName = quickMeetingName + System.DateTime.Now;
                }
                else
                {
                    //Include the Global Unique Id in the meeting room name.
                    meetingRoomName = meetingEntities.Subject + meetingEntities.ScheduledStartDateTime.ToString("G");
                    // A null GlobalUniqueId simply leaves the name as subject plus start time.
                    if (meetingEntities.GlobalUniqueId != null)
                    {
                        meetingRoomName += meetingEntities.GlobalUniqueId;
                    }
                }

                //If this is a record meeting mode, we will display a message box to the user whether
                //to record the current meeting or start the current meeting in prepared mode
                if (enumMeetingRoomMode.Record == mrm && runningMeeting != null)
                {
                    logger.Debug("User clicked on Start Meeting");
                    //If there is a already a running meeting and it is not the same as the 
                    //meeting being requested for opening i.e., two different meetings are being started
                    //We will error out saying only 1 meeting can be recorded at a time.
                    if (meetingRoomName != runningMeeting.Name)
                    {
                        logger.Debug("Another meeting already running in console");
                        //Give the user option to record the current meeting 
                        //or leave the existing meeting untouched and open the meeting in preapared mode
                        if (!ConfirmPrepareMeeting())
                        {
                            //User opted not to prepare the meeting. Rentador stays where it is before this open meeting call
                            return;
                        }
                    }

                    logger.Debug("User chose to open the meeting in Prepare mode");
                    // Changing to Prepare keeps the code below from calling StartMeeting for this
                    // request.
                    mrm = enumMeetingRoomMode.Prepare;
                }
                MeetingRoom meetingRoom = null;

                //A new quick meeting should have a room with a dummy name, 
                //and it will be opened in the Prepare mode
                if (isQuickMeeting)
                {
                    logger.Debug("Create and display Quick Meeting dialog");

                    // Raising the flag makes any other open request that arrives while the
                    // quick-meeting dialog is shown just activate the window and return.
                    RentaDor.isModalDialogVisible = true;

                    //Bring up the quick meeting dialog
                    QuickMeetingForm quickMeetingForm = new QuickMeetingForm();

                    // In silent mode the dialog is centred on screen and shown in the taskbar, so
                    // it can be found without the main window.
                    if (RentaDor.isSilent)
                    {
                        logger.Debug("RentaDor running in silent mode");

                        quickMeetingForm.StartPosition = FormStartPosition.CenterScreen;
                        quickMeetingForm.ShowInTaskbar = true;
                    }

                    // The dialog is modal to this form; its mode, title, location and project are
                    // read after it closes, and it is disposed only at the end of the path.
                    DialogResult r = quickMeetingForm.ShowDialog(this);

                    //If user want to start the meeting
                    if (DialogResult.Cancel == r)
                    {
                        // Cancelling clears the modal flag before returning, so later requests are
                        // not blocked.
                        logger.Debug("User cancelled from quick meeting dialog");
                        //User decided not to create any new quck meeting on any room
                        RentaDor.isModalDialogVisible = false;
                        return;
                    }

                    // The mode now comes from the dialog, so the running-meeting check must be
                    // repeated for it.
                    mrm = quickMeetingForm.MeetingMode;


                    if (enumMeetingRoomMode.Record == mrm && runningMeeting != null)
                    {
                        logger.Debug("Another meeting already running in console");
                        if (!ConfirmPrepareMeeting())
                        {
                            // Declining the prepare prompt also clears the modal flag so later
                            // open requests are not shut out.
                            RentaDor.isModalDialogVisible = false;
                            return;
                        }
                        logger.Debug("User chose to open the meeting in Prepare mode");
                        mrm = enumMeetingRoomMode.Prepare;
                    }

                    //Prepare the meeting
                    if (mrm == enumMeetingRoomMode.Prepare)
                    {
                        // In prepare mode the meeting's start time is set to now.
                        meetingEntities.StartDateTime = System.DateTime.Now;
                    }

                    //Display this form if any silent meeting called this form
                    bool isRentaDorAlreadySilent = RentaDor.isSilent;
                    // The silent state is captured before LoadUIElements, because loading the UI
                    // is what brings the application out of silent mode, and the captured value
                    // later decides whether a progress bar is shown.
                    if (isRentaDorAlreadySilent)
                    {
                        logger.Debug("RentaDor is in silent mode. Loading UI to come out of silent mode");

                        //Get out of silent mode
                        commandArg = olaCommandQuickMeeting;
                        LoadUIElements();
                        ActivateRentaDor();
                    }

                    // The modal flag is cleared before the wait loop, whose DoEvents calls can
                    // dispatch further open requests.
                    RentaDor.isModalDialogVisible = false;

                    //Wait here till the app has loaded
                    while (!RentaDor.appLoaded)
                    {
                        logger.Debug("Waiting for application to load completely before opening meeting console");
                        System.Threading.Thread.Sleep(1000);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // A progress bar is shown only if the application was visible before; after
                    // leaving silent mode none is created.
                    if (!isRentaDorAlreadySilent)
                    {
                        logger.Debug("Showing the open meeting progress bar");
                        downloadProgress = new ProgressFormManager(Utils.GetApplicationResourceString("message_PreparingMeetingConsole"));
                        downloadProgress.BeginShowingProgress(this);
                    }

                    logger.Debug("Initializing Meeting entities");

                    // The dialog's values replace the entity's location, subject, project and
                    // scheduled start; the room name computed earlier is kept.
                    meetingEntities.Location = quickMeetingForm.MeetingLocation;
                    meetingEntities.Subject = quickMeetingForm.MeetingTitle;
                    meetingEntities.ScheduledStartDateTime = System.DateTime.Now;
                    meetingEntities.Project = quickMeetingForm.Project;

                    logger.Debug("Creating new meeting room and subscribe to events");

                    // The true argument marks a quick-meeting room. Unlike opened meetings, this
                    // room is registered and tabbed without a LoadMeeting call.
                    meetingRoom = new MeetingRoom(meetingRoomName, true, meetingEntities);
                    // The room's own OpenMeeting event is routed back into this method, so a room
                    // can open other meetings through the same path.
                    meetingRoom.OpenMeeting += new MeetingRoom.OpenMeetingHandler(dashboard_OpenMeeting);
                    meetingRoom.ShowReminderBalloon += new MeetingRoom.ShowReminderBalloonHandler(meetingRoom_ShowReminderBalloon);
                    meetingRoom.HideReminderBalloon += new MeetingRoom.HideReminderBalloonHandler(meetingRoom_HideReminderBalloon);
                    meetingRoom.MdiParent = this;
                    meetingRoom.Dock = DockStyle.Fill;

                    // Registering under the room name lets a later open request with the same name
                    // find this room instead of creating a new one.
                    meetingRooms[meetingRoomName] = meetingRoom;

                    logger.Debug("Adding a new Tab for this meeting room");
                    AddTab(meetingRoomName, quickMeetingForm.MeetingTitle);

                    logger.Debug("Setting Meeting Notes default font");
                    meetingRoom.SetMeetingNotesDefaultFont();

                    logger.Debug("Adding past meetings to past meetings pod");
                    meetingRoom.PopulatePastMeetingInstances();

                    // Marks that a room was created in this call, so files are shown in its
                    // collaboration pod once it is displayed.
                    newMeetingRoomNeeded = true;

                    // The dialog is disposed only on this success path.
                    quickMeetingForm.Dispose();
                }
                else
                {
                    logger.Debug("Open meeting: " + meetingEntities.Subject);
                    //First check if the meeting being opened is already open
                    if (meetingRooms[meetingRoomName] == null)
                    {
                        logger.Debug("Showing open meeting progress bar");

                        downloadProgress = new ProgressFormManager(Utils.GetApplicationResourceString("message_PreparingMeetingConsole"));
                        downloadProgress.BeginShowingProgress(this);

                        // Edit uses the constructor that takes the mode; Prepare and Record share
                        // the constructor with a false flag. Any other mode is logged and returns
                        // before any room is registered or tabbed.
                        switch (mrm)
                        {
                            //Case of Edit Mode
                            case enumMeetingRoomMode.Edit:
                                {
                                    logger.Debug("Creating meeting room: Edit mode");
                                    meetingRoom = new MeetingRoom(meetingRoomName, meetingEntities, mrm);

                                    logger.Debug("Subscribing to Meeting Room events");
                                    meetingRoom.OpenMeeting += new MeetingRoom.OpenMeetingHandler(dashboard_OpenMeeting);
                                    meetingRoom.ShowReminderBalloon += new MeetingRoom.ShowReminderBalloonHandler(meetingRoom_ShowReminderBalloon);
                                    meetingRoom.HideReminderBalloon += new MeetingRoom.HideReminderBalloonHandler(meetingRoom_HideReminderBalloon);
                                }
                                break;

                            case enumMeetingRoomMode.Prepare:
                            case enumMeetingRoomMode.Record:
                                {
                                    logger.Debug("Creating meeting room: Prepare/Recording mode");
                                    meetingRoom = new MeetingRoom(meetingRoomName, false, meetingEntities);

                                    logger.Debug("Subscribing to Meeting Room events");
                                    meetingRoom.OpenMeeting += new MeetingRoom.OpenMeetingHandler(dashboard_OpenMeeting);
                                    meetingRoom.ShowReminderBalloon += new MeetingRoom.ShowReminderBalloonHandler(meetingRoom_ShowReminderBalloon);
                                    meetingRoom.HideReminderBalloon += new MeetingRoom.HideReminderBalloonHandler(meetingRoom_HideReminderBalloon);
                                }
                                break;

                            default:
                                {
                                    logger.Error("Incorrect enum passed to dashboard_OpenMeeting: " + mrm);
                                    return;
                                }
                        }

                        // The room is made an MDI child of this form before LoadMeeting runs.
                        meetingRoom.MdiParent = this;

                        logger.Debug("Loading meeting data from database");
                        // When LoadMeeting returns false the room is discarded before it is
                        // registered or tabbed. The progress form is hidden around the message so
                        // the message box is not covered, and is shown again before returning.
                        if (!meetingRoom.LoadMeeting())
                        {
                            DeactivateProgressForm();
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_OLMeetingDeleted"), MessageBoxIcon.Information);
                            System.Windows.Forms.Application.DoEvents();
                            ActivateProgressForm();
                            return;
                        }

                        // The room is docked, registered and given a tab only after its data has
                        // loaded successfully.
                        meetingRoom.Dock = DockStyle.Fill;

                        meetingRooms[meetingRoomName] = meetingRoom;

                        // Add a new tab for this meeting
                        logger.Debug("Adding a new Tab for this meeting room");
                        // Adding the tab also selects it, which StartMeeting relies on.
                        AddTab(meetingRoomName, meetingEntities.Subject);

                        newMeetingRoomNeeded = true;
                    }
                    else
                    {
                        logger.Debug("Meeting: " + meetingEntities.Subject + " is already open");
                        // For an open room the matching tab is selected by name, so a record
                        // request acts on this room's tab.
                        meetingRoom = (MeetingRoom)meetingRooms[meetingRoomName];

                        for (int i = 0; i < tabStrip.Tabs.Count; i++)
                        {
                            if (tabStrip.Tabs[i].Name == meetingRoomName)
                            {
                                tabStrip.SelectedTab = tabStrip.Tabs[i];
                                break;
                            }
                        }
                    }
                }

                // Recording starts only after the room's tab is selected; StartMeeting reads the
                // room through tabStrip.SelectedTab.
                if (mrm == enumMeetingRoomMode.Record)
                {
                    logger.Debug("Starting the meeting: " + meetingEntities.Subject);
                    StartMeeting();
                }


                logger.Debug("Show the meeting room to user");
                // The room is shown before the progress form is reactivated and before the
                // collaboration pod is filled.
                ShowMeetingRoom(meetingRoom);
                ActivateProgressForm();
                if (newMeetingRoomNeeded)
                {
                    logger.Debug("Show any old files open in collaboration pod");
                   // Only rooms created during this call show their files in the collaboration
                   // pod; a reused room is left as it was.
                   meetingRoom.ShowFilesInCollaborationPod();
                }
                // Cleared last, after all setup, so the room starts out with no changed data.
                meetingRoom.HasDataChanged = false;
            }
            catch (Exception e)
            {
                // Any failure is logged as fatal and reported to the user; the finally block still
                // cleans up.
                logger.Fatal("OpenMeeting", e);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_MeetingRoomFailed"), MessageBoxIcon.Error);
            }
            finally
            {

                Cursor.Current = Cursors.Default;
                // The form is activated on every exit, including the early returns.
                Activate();

                //Kill the progress dialog, if its around
                if (downloadProgress != null)
                {
                    // Ends and drops the progress form so the next open starts with no progress
                    // form.
                    downloadProgress.EndShowingProgress();
                    downloadProgress = null;
                }

                openingMeeting = false;
            }

            TimeSpan finish = DateTime.Now.Subtract(begin);
            logger.Debug("----- Finished opening meeting in console: Time consumed (in milliseconds): " + finish.TotalMilliseconds + " -----");
        }

        /// <summary>
        /// Creates the required images from the RentaDor resource.
        /// Used by the Editor.
        /// </summary>
        private void CreateImagesFromResource()
        {
            // Writes 15 embedded images to an Images folder under the user's application-data
            // folder. If the folder is missing it is created and every image is written; if the
            // folder exists but any one of the 15 files is missing, all 15 are written again,
            // overwriting those already present.
            string ImagesDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/OblaVan/RentaDor/Images";
            string imageClip = ImagesDirectory + @"/clip.gif";
            string imageHeader = ImagesDirectory + @"/capetown_header.jpg";
            string imageHeaderBG = ImagesDirectory + @"/capetown_header_bg.jpg";
            string imageHeadeLEFT = ImagesDirectory + @"/capetown_header_left.jpg";
            string imageHeaderRIGHT = ImagesDirectory + @"/capetown_header_right.jpg";
            string imageMidBarBG = ImagesDirectory + @"/capetown_midbar_bg.JPG";
            string imageMidBarLEFT = ImagesDirectory + @"/capetown_midbar_left.JPG";
            string imageMidBarRight = ImagesDirectory + @"/capetown_midbar_right.JPG";
            string imageSectionHeader = ImagesDirectory + @"/cp_section_header.gif";
            string imageDrillInArrow = ImagesDirectory + @"/redarrow.gif";
            string imageLockUpURL = ImagesDirectory + @"/presenterhelper_mslockup.gif";
            string imageActiveX = ImagesDirectory + @"/activex.gif";
            string imageBtmbarBG = ImagesDirectory + @"/capetown_btmbar_bg.JPG";
            string imageBtmbarLEFT = ImagesDirectory + @"/capetown_btmbar_left.JPG";
            string imageBtmbarRIGHT = ImagesDirectory + @"/capetown_btmbar_right.JPG";
            try
            {
                if (!Directory.Exists(ImagesDirectory))
                {
                    // A new folder always gets the full set.
                    Directory.CreateDirectory(ImagesDirectory);

                    //Save the Image as a file
                    Utils.GetApplicationResourceImage("clip.gif").Save(imageClip, System.Drawing.Imaging.ImageFormat.Gif);

                    Utils.GetApplicationResourceImage("capetown_header.jpg").Save(imageHeader, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_bg.jpg").Save(imageHeaderBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_left.jpg").Save(imageHeadeLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_right.jpg").Save(imageHeaderRIGHT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_bg.JPG").Save(imageMidBarBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_left.JPG").Save(imageMidBarLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_right.JPG").Save(imageMidBarRight, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("cp_section_header.gif").Save(imageSectionHeader, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("redarrow.gif").Save(imageDrillInArrow, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("presenterhelper_mslockup.gif").Save(imageLockUpURL, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("activex.gif").Save(imageActiveX, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("capetown_btmbar_bg.JPG").Save(imageBtmbarBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_btmbar_left.JPG").Save(imageBtmbarLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_btmbar_right.JPG").Save(imageBtmbarRIGHT, System.Drawing.Imaging.ImageFormat.Jpeg);

                }
                else if (!File.Exists(imageClip) ||
                         !File.Exists(imageHeader) ||
                         !File.Exists(imageHeaderBG) ||
                            !File.Exists(imageHeadeLEFT) ||
                            !File.Exists(imageHeaderRIGHT) ||
                            !File.Exists(imageMidBarBG) ||
                            !File.Exists(imageMidBarLEFT) ||
                            !File.Exists(imageMidBarRight) ||
                            !File.Exists(imageSectionHeader) ||
                            !File.Exists(imageDrillInArrow) ||
                            !File.Exists(imageLockUpURL) ||
                            !File.Exists(imageActiveX) ||
                            !File.Exists(imageBtmbarBG) ||
                            !File.Exists(imageBtmbarLEFT) ||
                            !File.Exists(imageBtmbarRIGHT))
                {
                    //Save the Image as a file
                    Utils.GetApplicationResourceImage("clip.gif").Save(imageClip, System.Drawing.Imaging.ImageFormat.Gif);

                    Utils.GetApplicationResourceImage("capetown_header.jpg").Save(imageHeader, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_bg.jpg").Save(imageHeaderBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_left.jpg").Save(imageHeadeLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_header_right.jpg").Save(imageHeaderRIGHT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_bg.JPG").Save(imageMidBarBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_left.JPG").Save(imageMidBarLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_midbar_right.JPG").Save(imageMidBarRight, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("cp_section_header.gif").Save(imageSectionHeader, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("redarrow.gif").Save(imageDrillInArrow, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("presenterhelper_mslockup.gif").Save(imageLockUpURL, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("activex.gif").Save(imageActiveX, System.Drawing.Imaging.ImageFormat.Gif);
                    Utils.GetApplicationResourceImage("capetown_btmbar_bg.JPG").Save(imageBtmbarBG, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_btmbar_left.JPG").Save(imageBtmbarLEFT, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Utils.GetApplicationResourceImage("capetown_btmbar_right.JPG").Save(imageBtmbarRIGHT, System.Drawing.Imaging.ImageFormat.Jpeg);

                }
            }
            catch (Exception ex)
            {
                // A failing save stops the remaining writes; the error is only logged, so some
                // files may not have been written.
                logger.Error("CreateImagesFromResource", ex);
            }
        }

        /// <summary>
        /// Puts the room of the selected tab into record mode. Only one meeting may run: if
        /// runningMeeting is already set, the user is told and nothing changes.
        /// </summary>
        private void StartMeeting()
        {
            try
            {
                logger.Debug("StartMeeting called");
                //We cannot have two running meetings at the same time, 
                //if a meeting is already running we just needs to show a error message
                if (runningMeeting != null)
                {
                    logger.Debug("A meeting is already running - inform user and return");
                    // The progress form is hidden around the message box so the box is not
                    // covered, then shown again.
                    DeactivateProgressForm();
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_MeetingInProgress"), MessageBoxIcon.Information);
                    System.Windows.Forms.Application.DoEvents();
                    ActivateProgressForm();
                    return;
                }

                //set the meeting status of the current meeting room
                logger.Debug("Get the active meeting room and set the meeting start time");
                // Relies on the selected tab's name being a key in meetingRooms; callers select
                // the tab first.
                MeetingRoom meetingRoom = (MeetingRoom)meetingRooms[tabStrip.SelectedTab.Name];
                currentMeeting = meetingRoom;
                // runningMeeting holds the tab, not the room; dashboard_OpenMeeting compares its
                // Name with room names to spot a second recording.
                runningMeeting = tabStrip.SelectedTab;

                // The actual start time is stamped before the mode changes, so the refreshed room
                // already shows both.
                meetingRoom.ActualMeetingStartTime = System.DateTime.Now;
                meetingRoom.MeetingMode = enumMeetingRoomMode.Record;

                // Show the meeting
                logger.Debug("Show the meeting room - this will update tool bar");
                // Shows the room again so the toolbar reflects record mode.
                ShowMeetingRoom(meetingRoom);

                //Update the color of the tab for the meeting
                tabStrip.SelectedTab.BackColor = blinkColor;

                //Reset reminder status on start of meeting
                meetingRoom.ReminderFlagged = false;
                // Any reminder balloon is hidden because the meeting has now started.
                meetingRoom_HideReminderBalloon();

                //Enable the audio program - this is done last
                meetingRoom.Audio.Enabled = true;
            }
            catch (Exception e)
            {
                // Fields already assigned before a failure, such as runningMeeting, keep their new
                // values; the error is logged and shown.
                logger.Error("An error occurred while starting a meeting", e);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_StartMeetingUnknownError"), MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Brings RentaDor to the focus on other active windows.
        /// </summary>
        public void ActivateRentaDor()
        {
            // Makes the window visible, restores it if minimized, activates it and brings it to
            // the front, then refreshes the reminder balloon.
            if (!Visible)
            {
                Visible = true;
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            Activate();

            BringToFront();

            UpdateReminderBalloon();
        }

        /// <summary>
        /// Hides the loading bar
        /// </summary>
        public void DeactivateProgressForm()
        {
            try
            {
                // Does nothing when no progress form exists; used in pairs with
                // ActivateProgressForm around message boxes.
                if (downloadProgress != null)
                {
                    downloadProgress.HideProgressForm();
                }
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so callers can hide the form around a message
                // without their own handling.
                logger.Error("Exception in DeactivateProgressForm", e);
            }
        }

        /// <summary>
        /// Displays the loading bar
        /// </summary>
        public void ActivateProgressForm()
        {
            try
            {
                if (downloadProgress != null)
                {
                    // Shows the progress form again if one exists; otherwise this is a no-op.
                    downloadProgress.ShowProgressForm();
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception in ActivateProgressForm", e);
            }
        }

        /// <summary>
        /// Returns the static appInstance, which DeleteLegacyCustomLayouts uses as its owner window
        /// and to reach instance methods.
        /// </summary>
        public static RentaDor GetApplicationInstance()
        {
            return (appInstance);
        }

        /// <summary>
        /// Updates the title of the RentaDor window.
        /// </summary>
        /// <param name="title">New title to be set.</param>
        public void UpdateWindowTitle(string title, bool showDashboardTitle)
        {
            // The given title is replaced by the dashboard title when showDashboardTitle is true,
            // and the application title is then put in front. For example, title "Weekly" with
            // false gives ApplicationTitle + " - Weekly".
            Text = title;
            if (showDashboardTitle)
            {
                Text = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DashboardTitle");
            }

            Text = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ApplicationTitle") + " - " + Text;
        }


        /// <summary>
        /// Deletes custom layouts that do not conform to the new format.
        /// </summary>
        public static void DeleteLegacyCustomLayouts()
        {
            try
            {
                // Runs once: the preference LegacyCustomLayoutsDeleted gates the whole check and
                // is set to true at the end. If an exception happens before that, the flag stays
                // unset and the check runs again next time. A stored value that bool.Parse cannot
                // read throws and is caught below.
                if (!bool.Parse(Preferences.GetValue("LegacyCustomLayoutsDeleted", "false")))
                {
                    string layoutDirectory = FileManager.GetFolder(MeetingComponent.CustomTemplates, 0);
                    // The layout folder is created first so Directory.GetFiles does not fail on a
                    // missing folder.
                    FileManager.CreateFolder(layoutDirectory);

                    string[] allCustomLayouts = Directory.GetFiles(layoutDirectory, "*.xml");

                    bool foundLegacy = false;
                    // Only the first XML file is checked. If its root element has no version
                    // attribute, all custom layouts count as legacy; an empty folder means no
                    // legacy files.
                    if (allCustomLayouts.Length != 0)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(allCustomLayouts[0]);
                        XmlNode docVersion = doc.DocumentElement.Attributes.GetNamedItem("version");
                        if (docVersion == null)
                        {
                            foundLegacy = true;
                        }
                    }

                    if (foundLegacy)
                    {
                        // The warning is shown before deleting, with the progress form hidden
                        // around it.
                        appInstance.DeactivateProgressForm();
                        MessageBoxExManager.ShowMessage(appInstance, Utils.GetApplicationResourceString("message_DeleteLegacyLayouts"), MessageBoxIcon.Warning);
                        appInstance.ActivateProgressForm();

                        foreach (string file in allCustomLayouts)
                        {
                            // Every XML file in the folder is deleted, not only the file that was
                            // checked.
                            File.Delete(file);
                        }

                        //need to reset any affected preferences
                        if (10 == int.Parse(Preferences.GetValue("DefaultLayout", "4")))
                        {
                            Preferences.SetValue("DefaultLayout", "4");
                            Preferences.SetValue("LayoutName", "Presenter");
                        }

                        // Custom templates are reloaded so menus no longer list the deleted files.
                        appInstance.LoadCustomTemplates();
                    }

                    // Written even when nothing legacy was found, so a folder that passed the
                    // check is never examined again.
                    Preferences.SetValue("LegacyCustomLayoutsDeleted", (true).ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("DeleteLegacyCustomLayouts", ex);
            }
        }

        /// <summary>
        /// Displays the action items details form for creating a new action item
        /// from outside a meeting room.
        /// </summary>
        private void ShowActionItemsDetailsForm()
        {
            try
            {
                // Creates an action item outside any meeting, assigned by default to the current
                // user.
                Cursor.Current = Cursors.WaitCursor;

                Participant currentUser = null;

                // When the current user cannot be fetched, an error is shown and the method
                // returns; the inner finally restores the cursor either way.
                try
                {
                    DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                    currentUser = dataManager.GetCurrentUser();
                }
                catch (DataManagerException e)
                {
                    logger.Fatal("ShowActionItemsDetailsForm", e);
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                ArrayList assignees = new ArrayList();
                // The assignee list starts with only the current user.
                assignees.Add(currentUser);

                OblaVan.RentaDor.MeetingRoom.Controls.ActionItemDetailsForm actionItemDetailsForm = new OblaVan.RentaDor.MeetingRoom.Controls.ActionItemDetailsForm(assignees, AIDialogInvokeLocation.InvokedFromOutsideMeeting, null);
                System.Windows.Forms.Application.DoEvents();
                // Nothing is saved unless the dialog returns OK.
                if (DialogResult.OK == actionItemDetailsForm.ShowDialog(this))
                {
                    System.Windows.Forms.Application.DoEvents();
                    // The form's layout is suspended while saving and resumed in the finally
                    // block.
                    actionItemDetailsForm.SuspendLayout();
                    Cursor.Current = Cursors.WaitCursor;
                    ActionEntities entered = actionItemDetailsForm.EnteredValues;
                    try
                    {
                        DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                        // The item is inserted with meeting id 0, and its attachments are inserted
                        // under its ActionId.
                        dataManager.InsertActionItemsData(0, entered, System.DateTime.Now);
                        dataManager.InsertActionItemAttachments(0, entered.ActionId, entered.Attachments);

                        OblaVan.RentaDor.Application.ActionItem.ActionItem actionItemPod = new OblaVan.RentaDor.Application.ActionItem.ActionItem();
                        // The assigned time, meeting id 0, owner "1" and null parent meeting are
                        // set on the entered object after the inserts and before it is added to
                        // the cache.
                        entered.AssignedDateTime = System.DateTime.Now;

                        entered.MeetingId = 0;
                        entered.OwnerId = "1";
                        entered.ParentMeeting = null;
                        DataManager.DataCollection.AddActionItemToCache(entered);
                        // Reminders are refreshed so the new item is taken into account.
                        SetAIReminder(false,true);
                    }
                    catch (DataManagerException e)
                    {
                        // A data failure is shown to the user; other exceptions reach the outer
                        // catch and are only logged.
                        logger.Error("In ShowActionItemsDetailsForm: InsertActionItemsData or InsertActionItemAttachments", e);
                        MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                        actionItemDetailsForm.ResumeLayout();
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("ShowActionItemsDetailsForm", e);
            }
        }

        // Export current meeting
        private void ExportMeeting(MeetingEntities meetingEntities)
        {
            // Hands the meeting to MeetingImportExporter, with this form as owner.
            MeetingImportExporter.ExportMeeting(this, meetingEntities);
        }

        /// <summary>
        /// Shows the about box and populates information in the about box.
        /// </summary>
        private void ShowAboutBox()
        {
            // The version label is always set; user and organization are filled in only for a
            // non-trial licence.
            AboutDialog aboutDialog = new AboutDialog();
            aboutDialog.SetVersionLabel(versionString);
            if (!LicensingInfo.IsTrial)
            {
                string user = string.Empty;
                string organization = string.Empty;
                // Both values come back empty when the registry holds no licensing data.
                GetLicensingInfo(out user, out organization);
                aboutDialog.SetLicenseInfo(user,
                                            organization,
                                            "00000000-0000-0000-0000-000000000000");
            }
            aboutDialog.ShowDialog(this);
        }

        /// <summary>
        /// Retrieves the user name and organization that the license is registered for.
        /// </summary>
        /// <param name="user">The user name for the license.</param>
        /// <param name="organization">The organization name for the license.</param>
        private void GetLicensingInfo(out string user, out string organization)
        {
            // Both outputs start as empty strings, so callers get empty values whenever the key or
            // a value is missing or reading fails.
            user = string.Empty;
            organization = string.Empty;

            try
            {
                // Reads User and Organization from a key under HKEY_LOCAL_MACHINE; a missing key
                // leaves both empty.
                RegistryKey preferencesKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OblaVan\RentaDor");
                if (preferencesKey != null)
                {
                    // Each value is read only if present, and converted with ToString.
                    if (null != preferencesKey.GetValue("User"))
                    {
                        user = preferencesKey.GetValue("User").ToString();
                    }
                    if (null != preferencesKey.GetValue("Organization"))
                    {
                        organization = preferencesKey.GetValue("Organization").ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetLicensingInfo", ex);
                // A read error is logged and shown; values read before the error stay set.
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_LicenseInfoRetrievalError"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wrapper for invoking the user's browser
        /// </summary>
        /// <param name="url"></param>
        private void InvokeExplorer(string url)
        {
            // A null or empty URL is ignored without any message.
            if (url != null && url != string.Empty)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The URL is opened in the default program, with the wait cursor shown until
                    // the call returns.
                    Utils.OpenFileInDefaultProgram(url);
                }
                catch (Exception ex)
                {
                    // Failures are only logged at debug level; the user sees no error.
                    logger.Debug("Problem opening browser", ex);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
