/*
 * Sets text, shortcuts, images and click handlers for the meeting menu bar and toolbar.
 */
#pragma warning disable 1591

namespace OblaVan.RentaDor.Application
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    partial class RentaDor
    {
        /// <summary>
        /// Menu and toolbar twins share handlers, so both paths act alike.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RentaDor));
            
            

            
            //
            // btnRecordingPodsMeetingFiles
            //
            this.btnRecordingPodsMeetingFiles.Text = "Meeting Files";
            this.btnRecordingPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            //
            // btnRecordingPodsMeetingNotes
            //
            this.btnRecordingPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnRecordingPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.btnRecordingPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsMeetingNotes.Name = "btnRecordingPodsMeetingNotes";
            this.btnRecordingPodsMeetingNotes.Text = "Meeting Notes";
            this.btnRecordingPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            //
            // btnRecordingPodsPastMeetings
            //
            this.btnRecordingPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnRecordingPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.btnRecordingPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsPastMeetings.Name = "btnRecordingPodsPastMeetings";
            this.btnRecordingPodsPastMeetings.Text = "Past Meetings";
            this.btnRecordingPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            //
            // btnRecordingPodsPresentation
            //
            this.btnRecordingPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnRecordingPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.btnRecordingPodsPresentation.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsPresentation.Name = "btnRecordingPodsPresentation";
            this.btnRecordingPodsPresentation.Text = "Presentation";
            this.btnRecordingPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            //
            // btnRecordingDashboard
            //
            this.btnRecordingDashboard.BeginGroup = true;
            this.btnRecordingDashboard.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordingDashboard.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnRecordingDashboard.GlobalName = "btnDashboard";
            this.btnRecordingDashboard.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingDashboard.Image")));
            this.btnRecordingDashboard.ImagePaddingHorizontal = 8;
            this.btnRecordingDashboard.Name = "btnRecordingDashboard";
            this.btnRecordingDashboard.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.btnRecordingDashboard.Text = " Dashboard";
            this.btnRecordingDashboard.MouseHover += new System.EventHandler(this.btnDashboard_MouseHover);
            this.btnRecordingDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            //
            // lblRecordingDuration
            //
            this.lblRecordingDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRecordingDuration.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblRecordingDuration.GlobalName = "duration";
            this.lblRecordingDuration.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblRecordingDuration.Name = "lblRecordingDuration";
            this.lblRecordingDuration.PaddingRight = 15;
            this.lblRecordingDuration.Text = "Duration: 00:00";
            //
            // lblRecordingStartTime
            //
            this.lblRecordingStartTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblRecordingStartTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblRecordingStartTime.GlobalName = "startTime";
            this.lblRecordingStartTime.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblRecordingStartTime.Name = "lblRecordingStartTime";
            this.lblRecordingStartTime.PaddingRight = 15;
            this.lblRecordingStartTime.Text = "Start Time: 00:00 AM";
            
            // 
            // menuMeetingRoomPlay
            // 
            this.menuMeetingRoomPlay.AccessibleDescription = "DotNetBar Bar (menuMeetingRoomPlay)";
            this.menuMeetingRoomPlay.AccessibleName = "DotNetBar Bar";
            this.menuMeetingRoomPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.menuMeetingRoomPlay.CanCustomize = false;
            this.menuMeetingRoomPlay.ColorScheme.MenuBarBackgroundGradientAngle = 45;
            this.menuMeetingRoomPlay.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.menuMeetingRoomPlay.DockLine = 6;
            this.menuMeetingRoomPlay.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.menuMeetingRoomPlay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.menuMeetingRoomPlay.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            mnuEditFile,
            mnuEditEdit,
            mnuEditView,
            mnuEditTools,
            mnuEditHelp,
            btnEditCloseMeeting});
            this.menuMeetingRoomPlay.Location = new System.Drawing.Point(0, 153);
            this.menuMeetingRoomPlay.MenuBar = true;
            this.menuMeetingRoomPlay.Name = "menuMeetingRoomPlay";
            this.menuMeetingRoomPlay.Size = new System.Drawing.Size(895, 24);
            this.menuMeetingRoomPlay.Stretch = true;
            this.menuMeetingRoomPlay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.menuMeetingRoomPlay.TabIndex = 6;
            this.menuMeetingRoomPlay.TabStop = false;
            this.menuMeetingRoomPlay.Text = "MeetingRoom Play Menu";
            // 
            // mnuEditFile
            // 
            this.mnuEditFile.GlobalName = "mnuFile";
            this.mnuEditFile.ImagePaddingHorizontal = 8;
            this.mnuEditFile.Name = "mnuEditFile";
            this.mnuEditFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditFileSave,
            this.mnuEditFileSaveAndClose,
            this.mnuEditFileSendUpdate,
            this.mnuEditFileCloseMeeting,
            this.mnuEditFileSaveLayoutAs,
            this.mnuEditFileExit});
            this.mnuEditFile.Text = "&File";
            // 
            // mnuEditFileSave
            // 
            this.mnuEditFileSave.GlobalName = "mnuFileSave";
            this.mnuEditFileSave.ImagePaddingHorizontal = 8;
            this.mnuEditFileSave.Name = "mnuEditFileSave";
            this.mnuEditFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.mnuEditFileSave.Text = "&Save";
            this.mnuEditFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuEditFileSaveAndClose
            // 
            this.mnuEditFileSaveAndClose.GlobalName = "mnuFileSaveAndClose";
            this.mnuEditFileSaveAndClose.ImagePaddingHorizontal = 8;
            this.mnuEditFileSaveAndClose.Name = "mnuEditFileSaveAndClose";
            this.mnuEditFileSaveAndClose.Text = "Sa&ve and Close";
            this.mnuEditFileSaveAndClose.Click += new System.EventHandler(this.mnuFileSaveAndClose_Click);
            // 
            // mnuEditFileSendUpdate
            // 
            this.mnuEditFileSendUpdate.GlobalName = "mnuFileSendUpdate";
            this.mnuEditFileSendUpdate.ImagePaddingHorizontal = 8;
            this.mnuEditFileSendUpdate.Name = "mnuEditFileSendUpdate";
            this.mnuEditFileSendUpdate.Text = "Sen&d Update...";
            this.mnuEditFileSendUpdate.Click += new System.EventHandler(this.mnuFileSendUpdate_Click);
            // 
            // mnuEditFileCloseMeeting
            // 
            this.mnuEditFileCloseMeeting.GlobalName = "mnuFileCloseMeeting";
            this.mnuEditFileCloseMeeting.ImagePaddingHorizontal = 8;
            this.mnuEditFileCloseMeeting.Name = "mnuEditFileCloseMeeting";
            this.mnuEditFileCloseMeeting.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF4);
            this.mnuEditFileCloseMeeting.Text = "C&lose Meeting";
            this.mnuEditFileCloseMeeting.Click += new System.EventHandler(this.mnuFileCloseMeeting_Click);
            // 
            // mnuEditFileSaveLayoutAs
            // 
            this.mnuEditFileSaveLayoutAs.BeginGroup = true;
            this.mnuEditFileSaveLayoutAs.GlobalName = "mnuFileSaveLayout";
            this.mnuEditFileSaveLayoutAs.ImagePaddingHorizontal = 8;
            this.mnuEditFileSaveLayoutAs.Name = "mnuEditFileSaveLayoutAs";
            this.mnuEditFileSaveLayoutAs.Text = "Save La&yout As...";
            this.mnuEditFileSaveLayoutAs.Click += new System.EventHandler(this.OnSaveLayout_Click);
            // 
            // mnuEditFileExit
            // 
            this.mnuEditFileExit.BeginGroup = true;
            this.mnuEditFileExit.GlobalName = "mnuFileExit";
            this.mnuEditFileExit.ImagePaddingHorizontal = 8;
            this.mnuEditFileExit.Name = "mnuEditFileExit";
            this.mnuEditFileExit.Text = "E&xit";
            this.mnuEditFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuEditEdit
            // 
            this.mnuEditEdit.GlobalName = "mnuEdit";
            this.mnuEditEdit.ImagePaddingHorizontal = 8;
            this.mnuEditEdit.Name = "mnuEditEdit";
            this.mnuEditEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditEditCut,
            this.mnuEditEditCopy,
            this.mnuEditEditPaste});
            this.mnuEditEdit.Text = "&Edit";
            this.mnuEditEdit.Click += new System.EventHandler(this.OnEditMenu_Click);
            // 
            // mnuEditEditCut
            // 
            this.mnuEditEditCut.GlobalName = "mnuEditCut";
            this.mnuEditEditCut.ImagePaddingHorizontal = 8;
            this.mnuEditEditCut.Name = "mnuEditEditCut";
            this.mnuEditEditCut.Text = "Cu&t         Ctrl+X";
            this.mnuEditEditCut.Click += new System.EventHandler(this.OnEditCut_Click);
            // 
            // mnuEditEditCopy
            // 
            this.mnuEditEditCopy.GlobalName = "mnuEditCopy";
            this.mnuEditEditCopy.ImagePaddingHorizontal = 8;
            this.mnuEditEditCopy.Name = "mnuEditEditCopy";
            this.mnuEditEditCopy.Text = "&Copy       Ctrl+C";
            this.mnuEditEditCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            // 
            // mnuEditEditPaste
            // 
            this.mnuEditEditPaste.GlobalName = "mnuEditPaste";
            this.mnuEditEditPaste.ImagePaddingHorizontal = 8;
            this.mnuEditEditPaste.Name = "mnuEditEditPaste";
            this.mnuEditEditPaste.Text = "&Paste      Ctrl+V";
            this.mnuEditEditPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            // 
            // mnuEditView
            // 
            this.mnuEditView.GlobalName = "mnuView";
            this.mnuEditView.ImagePaddingHorizontal = 8;
            this.mnuEditView.Name = "mnuEditView";
            this.mnuEditView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditViewDashboard,
            this.btnEditViewPods,
            this.mnuEditViewLayouts,
            this.btnEditViewDetails});
            this.mnuEditView.Text = "&View";
            // 
            // btnEditViewDashboard
            // 
            this.btnEditViewDashboard.GlobalName = "mnuViewDashboard";
            this.btnEditViewDashboard.ImagePaddingHorizontal = 8;
            this.btnEditViewDashboard.Name = "btnEditViewDashboard";
            this.btnEditViewDashboard.Text = "&Dashboard";
            this.btnEditViewDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // btnEditViewPods
            // 
            this.btnEditViewPods.BeginGroup = true;
            this.btnEditViewPods.GlobalName = "mnuViewPods";
            this.btnEditViewPods.ImagePaddingHorizontal = 8;
            this.btnEditViewPods.Name = "btnEditViewPods";
            this.btnEditViewPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditViewPodsActionItems,
            this.mnuEditViewPodsAgenda,
            this.mnuEditViewPodsAudio,
            this.mnuEditViewPodsInvitedParticipants,
            this.mnuEditViewPodsKeyPoints,
            this.mnuEditViewPodsMeetingFiles,
            this.mnuEditViewPodsMeetingNotes,
            this.mnuEditViewPodsPastMeetings,
            this.mnuEditViewPodsPresentation});
            this.btnEditViewPods.Text = "&Pods";
            this.btnEditViewPods.PopupShowing += new System.EventHandler(this.btnEditViewPods_PopupShowing);
            // 
            // mnuEditViewPodsActionItems
            // 
            this.mnuEditViewPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.mnuEditViewPodsActionItems.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsActionItems.Name = "mnuEditViewPodsActionItems";
            this.mnuEditViewPodsActionItems.Text = "&Action Items";
            this.mnuEditViewPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsAgenda
            // 
            this.mnuEditViewPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.mnuEditViewPodsAgenda.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsAgenda.Name = "mnuEditViewPodsAgenda";
            this.mnuEditViewPodsAgenda.Text = "A&genda";
            this.mnuEditViewPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsAudio
            // 
            this.mnuEditViewPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.mnuEditViewPodsAudio.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsAudio.Name = "mnuEditViewPodsAudio";
            this.mnuEditViewPodsAudio.Text = "Au&dio";
            this.mnuEditViewPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsInvitedParticipants
            // 
            this.mnuEditViewPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.mnuEditViewPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsInvitedParticipants.Name = "mnuEditViewPodsInvitedParticipants";
            this.mnuEditViewPodsInvitedParticipants.Text = "&Invited Participants";
            this.mnuEditViewPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsKeyPoints
            // 
            this.mnuEditViewPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.mnuEditViewPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsKeyPoints.Name = "mnuEditViewPodsKeyPoints";
            this.mnuEditViewPodsKeyPoints.Text = "&Key Points / Decisions";
            this.mnuEditViewPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsMeetingFiles
            // 
            this.mnuEditViewPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.mnuEditViewPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsMeetingFiles.Name = "mnuEditViewPodsMeetingFiles";
            this.mnuEditViewPodsMeetingFiles.Text = "Meeting &Files";
            this.mnuEditViewPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsMeetingNotes
            // 
            this.mnuEditViewPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.mnuEditViewPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsMeetingNotes.Name = "mnuEditViewPodsMeetingNotes";
            this.mnuEditViewPodsMeetingNotes.Text = "&Meeting Notes";
            this.mnuEditViewPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsPastMeetings
            // 
            this.mnuEditViewPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.mnuEditViewPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsPastMeetings.Name = "mnuEditViewPodsPastMeetings";
            this.mnuEditViewPodsPastMeetings.Text = "Pas&t Meetings";
            this.mnuEditViewPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewPodsPresentation
            // 
            this.mnuEditViewPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.mnuEditViewPodsPresentation.ImagePaddingHorizontal = 8;
            this.mnuEditViewPodsPresentation.Name = "mnuEditViewPodsPresentation";
            this.mnuEditViewPodsPresentation.Text = "&Presentation";
            this.mnuEditViewPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuEditViewLayouts
            // 
            this.mnuEditViewLayouts.GlobalName = "mnuViewLayouts";
            this.mnuEditViewLayouts.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayouts.Name = "mnuEditViewLayouts";
            this.mnuEditViewLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditViewLayoutsBasic,
            this.mnuEditViewLayoutsDiscussion,
            this.mnuEditViewLayoutsNoteTaker,
            this.mnuEditViewLayoutsPresenter,
            this.mnuEditViewLayoutsRecorder,
            this.mnuEditViewLayoutsStandard,
            this.mnuEditViewLayoutsManageLaouts});
            this.mnuEditViewLayouts.Text = "&Layouts";
            // 
            // mnuEditViewLayoutsBasic
            // 
            this.mnuEditViewLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.mnuEditViewLayoutsBasic.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsBasic.Name = "mnuEditViewLayoutsBasic";
            this.mnuEditViewLayoutsBasic.Tag = "1";
            this.mnuEditViewLayoutsBasic.Text = "&Basic";
            this.mnuEditViewLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            // 
            // mnuEditViewLayoutsDiscussion
            // 
            this.mnuEditViewLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.mnuEditViewLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsDiscussion.Name = "mnuEditViewLayoutsDiscussion";
            this.mnuEditViewLayoutsDiscussion.Tag = "1";
            this.mnuEditViewLayoutsDiscussion.Text = "&Discussion";
            this.mnuEditViewLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);
            // 
            // mnuEditViewLayoutsNoteTaker
            // 
            this.mnuEditViewLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.mnuEditViewLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsNoteTaker.Name = "mnuEditViewLayoutsNoteTaker";
            this.mnuEditViewLayoutsNoteTaker.Tag = "1";
            this.mnuEditViewLayoutsNoteTaker.Text = "&Note Taker";
            this.mnuEditViewLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            // 
            // mnuEditViewLayoutsPresenter
            // 
            this.mnuEditViewLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.mnuEditViewLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsPresenter.Name = "mnuEditViewLayoutsPresenter";
            this.mnuEditViewLayoutsPresenter.Tag = "1";
            this.mnuEditViewLayoutsPresenter.Text = "&Presenter";
            this.mnuEditViewLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            // 
            // mnuEditViewLayoutsRecorder
            // 
            this.mnuEditViewLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.mnuEditViewLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsRecorder.Name = "mnuEditViewLayoutsRecorder";
            this.mnuEditViewLayoutsRecorder.Tag = "1";
            this.mnuEditViewLayoutsRecorder.Text = "&Recorder";
            this.mnuEditViewLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            // 
            // mnuEditViewLayoutsStandard
            // 
            this.mnuEditViewLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.mnuEditViewLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.mnuEditViewLayoutsStandard.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsStandard.Name = "mnuEditViewLayoutsStandard";
            this.mnuEditViewLayoutsStandard.Tag = "1";
            this.mnuEditViewLayoutsStandard.Text = "&Standard";
            this.mnuEditViewLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            // 
            // mnuEditViewLayoutsManageLaouts
            // 
            this.mnuEditViewLayoutsManageLaouts.BeginGroup = true;
            this.mnuEditViewLayoutsManageLaouts.GlobalName = "mnuFileManageLayouts";
            this.mnuEditViewLayoutsManageLaouts.ImagePaddingHorizontal = 8;
            this.mnuEditViewLayoutsManageLaouts.Name = "mnuEditViewLayoutsManageLaouts";
            this.mnuEditViewLayoutsManageLaouts.Tag = "0";
            this.mnuEditViewLayoutsManageLaouts.Text = "Manage &Layouts...";
            this.mnuEditViewLayoutsManageLaouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // btnEditViewDetails
            // 
            this.btnEditViewDetails.BeginGroup = true;
            this.btnEditViewDetails.ImagePaddingHorizontal = 8;
            this.btnEditViewDetails.Name = "btnEditViewDetails";
            this.btnEditViewDetails.Text = "&Meeting Details...";
            this.btnEditViewDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            // 
            // mnuEditTools
            // 
            this.mnuEditTools.GlobalName = "mnuTools";
            this.mnuEditTools.ImagePaddingHorizontal = 8;
            this.mnuEditTools.Name = "mnuEditTools";
            this.mnuEditTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditToolsSpellCheck,
            this.mnuEditToolsPreferences,
            this.mnuEditToolsManageLayouts,
            this.mnuEditToolsManageProjects});
            this.mnuEditTools.Text = "&Tools";
            // 
            // mnuEditToolsSpellCheck
            // 
            this.mnuEditToolsSpellCheck.GlobalName = "mnuToolsSpellCheck";
            this.mnuEditToolsSpellCheck.ImagePaddingHorizontal = 8;
            this.mnuEditToolsSpellCheck.Name = "mnuEditToolsSpellCheck";
            this.mnuEditToolsSpellCheck.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
            this.mnuEditToolsSpellCheck.Text = "&Spell Check...";
            this.mnuEditToolsSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            // 
            // mnuEditToolsPreferences
            // 
            this.mnuEditToolsPreferences.GlobalName = "mnuToolsPreferences";
            this.mnuEditToolsPreferences.ImagePaddingHorizontal = 8;
            this.mnuEditToolsPreferences.Name = "mnuEditToolsPreferences";
            this.mnuEditToolsPreferences.Text = "&Preferences...";
            this.mnuEditToolsPreferences.Click += new System.EventHandler(this.OnPreferences_Click);
            // 
            // mnuEditToolsManageLayouts
            // 
            this.mnuEditToolsManageLayouts.BeginGroup = true;
            this.mnuEditToolsManageLayouts.GlobalName = "mnuFileManageLayouts";
            this.mnuEditToolsManageLayouts.ImagePaddingHorizontal = 8;
            this.mnuEditToolsManageLayouts.Name = "mnuEditToolsManageLayouts";
            this.mnuEditToolsManageLayouts.Text = "Manage &Layouts...";
            this.mnuEditToolsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // mnuEditToolsManageProjects
            // 
            this.mnuEditToolsManageProjects.ImagePaddingHorizontal = 8;
            this.mnuEditToolsManageProjects.Name = "mnuEditToolsManageProjects";
            this.mnuEditToolsManageProjects.Text = "Manage Pro&jects...";
            this.mnuEditToolsManageProjects.Click += new System.EventHandler(this.mnuManageProjects_Click);
            // 
            // mnuEditHelp
            // 
            this.mnuEditHelp.GlobalName = "mnuHelp";
            this.mnuEditHelp.ImagePaddingHorizontal = 8;
            this.mnuEditHelp.Name = "mnuEditHelp";
            this.mnuEditHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEditHelpF1,
            this.mnuEditHelpOnlineSupport,
            this.mnuEditHelpShareRentaDor,
            this.mnuEditHelpCheckUpdates,
            this.mnuEditHelpBuyRentaDor,
            this.mnuEditHelpAbout});
            this.mnuEditHelp.Text = "&Help";
            // 
            // mnuEditHelpF1
            // 
            this.mnuEditHelpF1.GlobalName = "mnuHelpF1";
            this.mnuEditHelpF1.ImagePaddingHorizontal = 8;
            this.mnuEditHelpF1.Name = "mnuEditHelpF1";
            this.mnuEditHelpF1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.mnuEditHelpF1.Text = "RentaDor &Help";
            this.mnuEditHelpF1.Click += new System.EventHandler(this.mnuHelpF1_Click);
            // 
            // mnuEditHelpOnlineSupport
            // 
            this.mnuEditHelpOnlineSupport.BeginGroup = true;
            this.mnuEditHelpOnlineSupport.GlobalName = "mnuHelpOnlineSupport";
            this.mnuEditHelpOnlineSupport.ImagePaddingHorizontal = 8;
            this.mnuEditHelpOnlineSupport.Name = "mnuEditHelpOnlineSupport";
            this.mnuEditHelpOnlineSupport.Text = "&Online Support";
            this.mnuEditHelpOnlineSupport.Click += new System.EventHandler(this.mnuHelpOnlineSupport_Click);
            // 
            // mnuEditHelpShareRentaDor
            // 
            this.mnuEditHelpShareRentaDor.BeginGroup = true;
            this.mnuEditHelpShareRentaDor.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuEditHelpShareRentaDor.Icon")));
            this.mnuEditHelpShareRentaDor.ImagePaddingHorizontal = 8;
            this.mnuEditHelpShareRentaDor.Name = "mnuEditHelpShareRentaDor";
            this.mnuEditHelpShareRentaDor.Text = "Share RentaDor";
            this.mnuEditHelpShareRentaDor.Click += new System.EventHandler(this.mnuHelpShareRentaDor_Click);
            // 
            // mnuEditHelpCheckUpdates
            // 
            this.mnuEditHelpCheckUpdates.BeginGroup = true;
            this.mnuEditHelpCheckUpdates.GlobalName = "mnuHelpCheckUpdates";
            this.mnuEditHelpCheckUpdates.ImagePaddingHorizontal = 8;
            this.mnuEditHelpCheckUpdates.Name = "mnuEditHelpCheckUpdates";
            this.mnuEditHelpCheckUpdates.Text = "Check for &Updates";
            this.mnuEditHelpCheckUpdates.Visible = false;
            // 
            // mnuEditHelpBuyRentaDor
            // 
            this.mnuEditHelpBuyRentaDor.BeginGroup = true;
            this.mnuEditHelpBuyRentaDor.GlobalName = "mnuHelpBuyRentaDor";
            this.mnuEditHelpBuyRentaDor.ImagePaddingHorizontal = 8;
            this.mnuEditHelpBuyRentaDor.Name = "mnuEditHelpBuyRentaDor";
            this.mnuEditHelpBuyRentaDor.Text = "&Buy RentaDor";
            this.mnuEditHelpBuyRentaDor.Click += new System.EventHandler(this.mnuHelpBuyRentaDor_Click);
            // 
            // mnuEditHelpAbout
            // 
            this.mnuEditHelpAbout.BeginGroup = true;
            this.mnuEditHelpAbout.GlobalName = "mnuHelpAbout";
            this.mnuEditHelpAbout.ImagePaddingHorizontal = 8;
            this.mnuEditHelpAbout.Name = "mnuEditHelpAbout";
            this.mnuEditHelpAbout.Text = "&About RentaDor";
            this.mnuEditHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // btnEditCloseMeeting
            // 
            this.btnEditCloseMeeting.FontBold = true;
            this.btnEditCloseMeeting.GlobalName = "btnCloseMeeting";
            this.btnEditCloseMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCloseMeeting.Image")));
            this.btnEditCloseMeeting.ImagePaddingHorizontal = 8;
            this.btnEditCloseMeeting.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnEditCloseMeeting.Name = "btnEditCloseMeeting";
            this.btnEditCloseMeeting.ShowSubItems = false;
            this.btnEditCloseMeeting.Text = " X";
            this.btnEditCloseMeeting.MouseHover += new System.EventHandler(this.btnCloseMeeting_MouseHover);
            this.btnEditCloseMeeting.Click += new System.EventHandler(this.mnuFileCloseMeeting_Click);
            // 
            // toolbarMeetingRoomPlay
            // 
            this.toolbarMeetingRoomPlay.AccessibleDescription = "MeetingRoom Play Toolbar (toolbarMeetingRoomPlay)";
            this.toolbarMeetingRoomPlay.AccessibleName = "MeetingRoom Play Toolbar";
            this.toolbarMeetingRoomPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.toolbarMeetingRoomPlay.CanCustomize = false;
            this.toolbarMeetingRoomPlay.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.toolbarMeetingRoomPlay.DockLine = 7;
            this.toolbarMeetingRoomPlay.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.toolbarMeetingRoomPlay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.toolbarMeetingRoomPlay.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditSaveAndClose,
            this.btnEditSendUpdate,
            this.btnEditMeetingDetails,
            this.btnEditSpellCheck,
            this.btnEditCut,
            this.btnEditCopy,
            this.btnEditPaste,
            this.btnEditLayouts,
            this.btnEditPods,
            this.btnEditDashboard,
            this.lblEditMeetingTime});
            this.toolbarMeetingRoomPlay.ItemSpacing = 4;
            this.toolbarMeetingRoomPlay.Location = new System.Drawing.Point(0, 178);
            this.toolbarMeetingRoomPlay.Name = "toolbarMeetingRoomPlay";
            this.toolbarMeetingRoomPlay.Size = new System.Drawing.Size(895, 25);
            this.toolbarMeetingRoomPlay.Stretch = true;
            this.toolbarMeetingRoomPlay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.toolbarMeetingRoomPlay.TabIndex = 7;
            this.toolbarMeetingRoomPlay.TabStop = false;
            this.toolbarMeetingRoomPlay.Text = "MeetingRoom Play Toolbar";
            // 
            // btnEditSaveAndClose
            // 
            this.btnEditSaveAndClose.BeginGroup = true;
            this.btnEditSaveAndClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditSaveAndClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditSaveAndClose.GlobalName = "btnSaveAndClose";
            this.btnEditSaveAndClose.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSaveAndClose.Image")));
            this.btnEditSaveAndClose.ImagePaddingHorizontal = 8;
            this.btnEditSaveAndClose.Name = "btnEditSaveAndClose";
            this.btnEditSaveAndClose.Text = " Save and Close";
            this.btnEditSaveAndClose.MouseHover += new System.EventHandler(this.btnEditSaveAndClose_MouseHover);
            this.btnEditSaveAndClose.Click += new System.EventHandler(this.mnuFileSaveAndClose_Click);
            // 
            // btnEditSendUpdate
            // 
            this.btnEditSendUpdate.BeginGroup = true;
            this.btnEditSendUpdate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditSendUpdate.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditSendUpdate.GlobalName = "btnSendUpdate";
            this.btnEditSendUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSendUpdate.Image")));
            this.btnEditSendUpdate.ImagePaddingHorizontal = 8;
            this.btnEditSendUpdate.Name = "btnEditSendUpdate";
            this.btnEditSendUpdate.Text = " Send Update";
            this.btnEditSendUpdate.MouseHover += new System.EventHandler(this.btnEditSendUpdate_MouseHover);
            this.btnEditSendUpdate.Click += new System.EventHandler(this.mnuFileSendUpdate_Click);
            // 
            // btnEditMeetingDetails
            // 
            this.btnEditMeetingDetails.BeginGroup = true;
            this.btnEditMeetingDetails.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditMeetingDetails.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditMeetingDetails.GlobalName = "btnMeetingDetails";
            this.btnEditMeetingDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMeetingDetails.Image")));
            this.btnEditMeetingDetails.ImagePaddingHorizontal = 8;
            this.btnEditMeetingDetails.Name = "btnEditMeetingDetails";
            this.btnEditMeetingDetails.Text = "Meeting Details";
            this.btnEditMeetingDetails.MouseHover += new System.EventHandler(this.btnMeetingDetails_MouseHover);
            this.btnEditMeetingDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            // 
            // btnEditSpellCheck
            // 
            this.btnEditSpellCheck.BeginGroup = true;
            this.btnEditSpellCheck.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditSpellCheck.GlobalName = "btnSpellCheck";
            this.btnEditSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSpellCheck.Image")));
            this.btnEditSpellCheck.ImagePaddingHorizontal = 8;
            this.btnEditSpellCheck.Name = "btnEditSpellCheck";
            this.btnEditSpellCheck.Text = "Spell Check";
            this.btnEditSpellCheck.MouseHover += new System.EventHandler(this.btnSpellCheck_MouseHover);
            this.btnEditSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            // 
            // btnEditCut
            // 
            this.btnEditCut.BeginGroup = true;
            this.btnEditCut.Enabled = false;
            this.btnEditCut.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditCut.GlobalName = "btnCut";
            this.btnEditCut.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCut.Image")));
            this.btnEditCut.ImagePaddingHorizontal = 8;
            this.btnEditCut.Name = "btnEditCut";
            this.btnEditCut.Text = " Cut";
            this.btnEditCut.MouseHover += new System.EventHandler(this.btnCut_MouseHover);
            this.btnEditCut.Click += new System.EventHandler(this.OnEditCut_Click);
            // 
            // btnEditCopy
            // 
            this.btnEditCopy.Enabled = false;
            this.btnEditCopy.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditCopy.GlobalName = "btnCopy";
            this.btnEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCopy.Image")));
            this.btnEditCopy.ImagePaddingHorizontal = 8;
            this.btnEditCopy.Name = "btnEditCopy";
            this.btnEditCopy.Text = " Copy";
            this.btnEditCopy.MouseHover += new System.EventHandler(this.btnCopy_MouseHover);
            this.btnEditCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            // 
            // btnEditPaste
            // 
            this.btnEditPaste.Enabled = false;
            this.btnEditPaste.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPaste.GlobalName = "btnPaste";
            this.btnEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPaste.Image")));
            this.btnEditPaste.ImagePaddingHorizontal = 8;
            this.btnEditPaste.Name = "btnEditPaste";
            this.btnEditPaste.Text = " Paste";
            this.btnEditPaste.MouseHover += new System.EventHandler(this.btnPaste_MouseHover);
            this.btnEditPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            // 
            // btnEditLayouts
            // 
            this.btnEditLayouts.AutoExpandOnClick = true;
            this.btnEditLayouts.BeginGroup = true;
            this.btnEditLayouts.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditLayouts.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayouts.GlobalName = "btnLayouts";
            this.btnEditLayouts.Image = ((System.Drawing.Image)(resources.GetObject("btnEditLayouts.Image")));
            this.btnEditLayouts.ImagePaddingHorizontal = 8;
            this.btnEditLayouts.Name = "btnEditLayouts";
            this.btnEditLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditLayoutsBasic,
            this.btnEditLayoutsDiscussion,
            this.btnEditLayoutsNoteTaker,
            this.btnEditLayoutsPresenter,
            this.btnEditLayoutsRecorder,
            this.btnEditLayoutsStandard,
            this.btnEditLayoutsManageLayouts,
            this.btnEditLayoutsSaveLayout});
            this.btnEditLayouts.Text = " Layouts";
            this.btnEditLayouts.MouseHover += new System.EventHandler(this.btnLayouts_MouseHover);
            // 
            // btnEditLayoutsBasic
            // 
            this.btnEditLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.btnEditLayoutsBasic.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsBasic.Name = "btnEditLayoutsBasic";
            this.btnEditLayoutsBasic.Tag = "1";
            this.btnEditLayoutsBasic.Text = "Basic";
            this.btnEditLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            // 
            // btnEditLayoutsDiscussion
            // 
            this.btnEditLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.btnEditLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsDiscussion.Name = "btnEditLayoutsDiscussion";
            this.btnEditLayoutsDiscussion.Tag = "1";
            this.btnEditLayoutsDiscussion.Text = "Discussion";
            this.btnEditLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);

            // 
            // btnEditLayoutsNoteTaker
            // 
            this.btnEditLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.btnEditLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsNoteTaker.Name = "btnEditLayoutsNoteTaker";
            this.btnEditLayoutsNoteTaker.Tag = "1";
            this.btnEditLayoutsNoteTaker.Text = "Note Taker";
            this.btnEditLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            // 
            // btnEditLayoutsPresenter
            // 
            this.btnEditLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.btnEditLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsPresenter.Name = "btnEditLayoutsPresenter";
            this.btnEditLayoutsPresenter.Tag = "1";
            this.btnEditLayoutsPresenter.Text = "Presenter";
            this.btnEditLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            // 
            // btnEditLayoutsRecorder
            // 
            this.btnEditLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.btnEditLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsRecorder.Name = "btnEditLayoutsRecorder";
            this.btnEditLayoutsRecorder.Tag = "1";
            this.btnEditLayoutsRecorder.Text = "Recorder";
            this.btnEditLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            // 
            // btnEditLayoutsStandard
            // 
            this.btnEditLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.btnEditLayoutsStandard.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsStandard.Name = "btnEditLayoutsStandard";
            this.btnEditLayoutsStandard.Tag = "1";
            this.btnEditLayoutsStandard.Text = "Standard";
            this.btnEditLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            // 
            // btnEditLayoutsManageLayouts
            // 
            this.btnEditLayoutsManageLayouts.BeginGroup = true;
            this.btnEditLayoutsManageLayouts.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsManageLayouts.GlobalName = "btnManageLayouts";
            this.btnEditLayoutsManageLayouts.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsManageLayouts.Name = "btnEditLayoutsManageLayouts";
            this.btnEditLayoutsManageLayouts.Tag = "0";
            this.btnEditLayoutsManageLayouts.Text = "Manage Layouts...";
            this.btnEditLayoutsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // btnEditLayoutsSaveLayout
            // 
            this.btnEditLayoutsSaveLayout.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditLayoutsSaveLayout.GlobalName = "btnSaveLayout";
            this.btnEditLayoutsSaveLayout.ImagePaddingHorizontal = 8;
            this.btnEditLayoutsSaveLayout.Name = "btnEditLayoutsSaveLayout";
            this.btnEditLayoutsSaveLayout.Tag = "0";
            this.btnEditLayoutsSaveLayout.Text = "Save Layout As...";
            this.btnEditLayoutsSaveLayout.Click += new System.EventHandler(this.OnSaveLayout_Click);

            // 
            // btnEditPods
            // 
            this.btnEditPods.AutoExpandOnClick = true;
            this.btnEditPods.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditPods.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPods.GlobalName = "btnPods";
            this.btnEditPods.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPods.Image")));
            this.btnEditPods.ImagePaddingHorizontal = 8;
            this.btnEditPods.Name = "btnEditPods";
            this.btnEditPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditPodsActionItems,
            this.btnEditPodsAgenda,
            this.btnEditPodsAudio,
            this.btnEditPodsInvitedParticipants,
            this.btnEditPodsKeyPoints,
            this.btnEditPodsMeetingFiles,
            this.btnEditPodsMeetingNotes,
            this.btnEditPodsPastMeetings,
            this.btnEditPodsPresentation});
            this.btnEditPods.Text = " Pods";
            this.btnEditPods.PopupShowing += new System.EventHandler(this.btnEditPods_PopupShowing);
            this.btnEditPods.MouseHover += new System.EventHandler(this.btnPods_MouseHover);
            // 
            // btnEditPodsActionItems
            // 
            this.btnEditPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.btnEditPodsActionItems.ImagePaddingHorizontal = 8;
            this.btnEditPodsActionItems.Name = "btnEditPodsActionItems";
            this.btnEditPodsActionItems.Text = "Action Items";
            this.btnEditPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsAgenda
            // 
            this.btnEditPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.btnEditPodsAgenda.ImagePaddingHorizontal = 8;
            this.btnEditPodsAgenda.Name = "btnEditPodsAgenda";
            this.btnEditPodsAgenda.Text = "Agenda";
            this.btnEditPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsAudio
            // 
            this.btnEditPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.btnEditPodsAudio.ImagePaddingHorizontal = 8;
        }
    }
}

#pragma warning restore 1591
