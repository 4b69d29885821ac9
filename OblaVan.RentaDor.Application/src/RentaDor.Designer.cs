using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.MeetingRoom;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.Dashboard;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Application
{

	#region RentaDor Class

	public partial class RentaDor : System.Windows.Forms.Form
	{
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RentaDor));
            this.btnRecordPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.btnRecordPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.btnRecordPodsMeetingFiles.Name = "btnRecordPodsMeetingFiles";
            this.btnRecordPodsMeetingFiles.Text = "Meeting Files";
            this.btnRecordPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.btnRecordPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.btnRecordPodsMeetingNotes.Name = "btnRecordPodsMeetingNotes";
            this.btnRecordPodsMeetingNotes.Text = "Meeting Notes";
            this.btnRecordPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.btnRecordPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.btnRecordPodsPastMeetings.Name = "btnRecordPodsPastMeetings";
            this.btnRecordPodsPastMeetings.Text = "Past Meetings";
            this.btnRecordPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.btnRecordPodsPresentation.ImagePaddingHorizontal = 8;
            this.btnRecordPodsPresentation.Name = "btnRecordPodsPresentation";
            this.btnRecordPodsPresentation.Text = "Presentation";
            this.btnRecordPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordDashboard.BeginGroup = true;
            this.btnRecordDashboard.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordDashboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordDashboard.GlobalName = "btnDashboard";
            this.btnRecordDashboard.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordDashboard.Image")));
            this.btnRecordDashboard.ImagePaddingHorizontal = 8;
            this.btnRecordDashboard.Name = "btnRecordDashboard";
            this.btnRecordDashboard.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.btnRecordDashboard.Text = " Dashboard";
            this.btnRecordDashboard.MouseHover += new System.EventHandler(this.btnDashboard_MouseHover);
            this.btnRecordDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            this.lblPrepareMeeting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrepareMeeting.ForeColor = System.Drawing.Color.Black;
            this.lblPrepareMeeting.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblPrepareMeeting.Name = "lblPrepareMeeting";
            this.lblPrepareMeeting.PaddingRight = 15;
            this.lblPrepareMeeting.Text = "Preparing Meeting";
            this.menuMeetingRoomRecording.AccessibleDescription = "DotNetBar Bar (menuMeetingRoomRecording)";
            this.menuMeetingRoomRecording.AccessibleName = "DotNetBar Bar";
            this.menuMeetingRoomRecording.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.menuMeetingRoomRecording.CanCustomize = false;
            this.menuMeetingRoomRecording.ColorScheme.MenuBarBackgroundGradientAngle = 45;
            this.menuMeetingRoomRecording.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2000;
            this.menuMeetingRoomRecording.DockLine = 4;
            this.menuMeetingRoomRecording.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.menuMeetingRoomRecording.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMeetingRoomRecording.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingFile,
            this.mnuRecordingEdit,
            this.mnuRecordingView,
            this.mnuRecordingTools,
            this.mnuRecordingHelp,
            this.btnRecordingCloseMeeting});
            this.menuMeetingRoomRecording.Location = new System.Drawing.Point(0, 102);
            this.menuMeetingRoomRecording.MenuBar = true;
            this.menuMeetingRoomRecording.Name = "menuMeetingRoomRecording";
            this.menuMeetingRoomRecording.Size = new System.Drawing.Size(895, 24);
            this.menuMeetingRoomRecording.Stretch = true;
            this.menuMeetingRoomRecording.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.menuMeetingRoomRecording.TabIndex = 4;
            this.menuMeetingRoomRecording.TabStop = false;
            this.menuMeetingRoomRecording.Text = "MeetingRoom Recording Menu";
            this.mnuRecordingFile.GlobalName = "mnuFile";
            this.mnuRecordingFile.ImagePaddingHorizontal = 8;
            this.mnuRecordingFile.Name = "mnuRecordingFile";
            this.mnuRecordingFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingFileSave,
            this.mnuRecordingFileEndMeeting,
            this.mnuRecordingFileSaveLayout,
            this.mnuRecordingFileExit});
            this.mnuRecordingFile.Text = "&File";
            this.mnuRecordingFileSave.GlobalName = "mnuFileSave";
            this.mnuRecordingFileSave.ImagePaddingHorizontal = 8;
            this.mnuRecordingFileSave.Name = "mnuRecordingFileSave";
            this.mnuRecordingFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.mnuRecordingFileSave.Text = "&Save";
            this.mnuRecordingFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            this.mnuRecordingFileEndMeeting.GlobalName = "mnuFileEndMeeting";
            this.mnuRecordingFileEndMeeting.ImagePaddingHorizontal = 8;
            this.mnuRecordingFileEndMeeting.Name = "mnuRecordingFileEndMeeting";
            this.mnuRecordingFileEndMeeting.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.mnuRecordingFileEndMeeting.Text = "&End Meeting...";
            this.mnuRecordingFileEndMeeting.Click += new System.EventHandler(this.mnuFileEndMeeting_Click);
            this.mnuRecordingFileSaveLayout.BeginGroup = true;
            this.mnuRecordingFileSaveLayout.GlobalName = "mnuFileSaveLayout";
            this.mnuRecordingFileSaveLayout.ImagePaddingHorizontal = 8;
            this.mnuRecordingFileSaveLayout.Name = "mnuRecordingFileSaveLayout";
            this.mnuRecordingFileSaveLayout.Text = "Save La&yout As...";
            this.mnuRecordingFileSaveLayout.Click += new System.EventHandler(this.OnSaveLayout_Click);
            this.mnuRecordingFileExit.BeginGroup = true;
            this.mnuRecordingFileExit.GlobalName = "mnuFileExit";
            this.mnuRecordingFileExit.ImagePaddingHorizontal = 8;
            this.mnuRecordingFileExit.Name = "mnuRecordingFileExit";
            this.mnuRecordingFileExit.Text = "E&xit";
            this.mnuRecordingFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            this.mnuRecordingEdit.GlobalName = "mnuEdit";
            this.mnuRecordingEdit.ImagePaddingHorizontal = 8;
            this.mnuRecordingEdit.Name = "mnuRecordingEdit";
            this.mnuRecordingEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingEditCut,
            this.mnuRecordingEditCopy,
            this.mnuRecordingEditPaste});
            this.mnuRecordingEdit.Text = "&Edit";
            this.mnuRecordingEdit.Click += new System.EventHandler(this.OnEditMenu_Click);
            this.mnuRecordingEditCut.GlobalName = "mnuEditCut";
            this.mnuRecordingEditCut.ImagePaddingHorizontal = 8;
            this.mnuRecordingEditCut.Name = "mnuRecordingEditCut";
            this.mnuRecordingEditCut.Text = "Cu&t         Ctrl+X";
            this.mnuRecordingEditCut.Click += new System.EventHandler(this.OnEditCut_Click);
            this.mnuRecordingEditCopy.GlobalName = "mnuEditCopy";
            this.mnuRecordingEditCopy.ImagePaddingHorizontal = 8;
            this.mnuRecordingEditCopy.Name = "mnuRecordingEditCopy";
            this.mnuRecordingEditCopy.Text = "&Copy       Ctrl+C";
            this.mnuRecordingEditCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            this.mnuRecordingEditPaste.GlobalName = "mnuEditPaste";
            this.mnuRecordingEditPaste.ImagePaddingHorizontal = 8;
            this.mnuRecordingEditPaste.Name = "mnuRecordingEditPaste";
            this.mnuRecordingEditPaste.Text = "&Paste      Ctrl+V";
            this.mnuRecordingEditPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            this.mnuRecordingView.GlobalName = "mnuView";
            this.mnuRecordingView.ImagePaddingHorizontal = 8;
            this.mnuRecordingView.Name = "mnuRecordingView";
            this.mnuRecordingView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordingViewDashboard,
            this.btnRecordingViewPods,
            this.mnuRecordingViewLayouts,
            this.btnRecordingViewDetails});
            this.mnuRecordingView.Text = "&View";
            this.btnRecordingViewDashboard.GlobalName = "mnuViewDashboard";
            this.btnRecordingViewDashboard.ImagePaddingHorizontal = 8;
            this.btnRecordingViewDashboard.Name = "btnRecordingViewDashboard";
            this.btnRecordingViewDashboard.Text = "&Dashboard";
            this.btnRecordingViewDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            this.btnRecordingViewPods.BeginGroup = true;
            this.btnRecordingViewPods.GlobalName = "mnuViewPods";
            this.btnRecordingViewPods.ImagePaddingHorizontal = 8;
            this.btnRecordingViewPods.Name = "btnRecordingViewPods";
            this.btnRecordingViewPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingViewPodsActionItems,
            this.mnuRecordingViewPodsAgenda,
            this.mnuRecordingViewPodsAudio,
            this.mnuRecordingViewPodsInvitedParticipants,
            this.mnuRecordingViewPodsKeyPoints,
            this.mnuRecordingViewPodsMeetingFiles,
            this.mnuRecordingViewPodsMeetingNotes,
            this.mnuRecordingViewPodsPastMeetings,
            this.mnuRecordingViewPodsPresentation});
            this.btnRecordingViewPods.Text = "&Pods";
            this.btnRecordingViewPods.PopupShowing += new System.EventHandler(this.btnRecordingViewPods_PopupShowing);
            this.mnuRecordingViewPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.mnuRecordingViewPodsActionItems.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsActionItems.Name = "mnuRecordingViewPodsActionItems";
            this.mnuRecordingViewPodsActionItems.Text = "&Action Items";
            this.mnuRecordingViewPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.mnuRecordingViewPodsAgenda.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsAgenda.Name = "mnuRecordingViewPodsAgenda";
            this.mnuRecordingViewPodsAgenda.Text = "A&genda";
            this.mnuRecordingViewPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.mnuRecordingViewPodsAudio.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsAudio.Name = "mnuRecordingViewPodsAudio";
            this.mnuRecordingViewPodsAudio.Text = "Au&dio";
            this.mnuRecordingViewPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.mnuRecordingViewPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsInvitedParticipants.Name = "mnuRecordingViewPodsInvitedParticipants";
            this.mnuRecordingViewPodsInvitedParticipants.Text = "&Invited Participants";
            this.mnuRecordingViewPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.mnuRecordingViewPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsKeyPoints.Name = "mnuRecordingViewPodsKeyPoints";
            this.mnuRecordingViewPodsKeyPoints.Text = "&Key Points / Decisions";
            this.mnuRecordingViewPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.mnuRecordingViewPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsMeetingFiles.Name = "mnuRecordingViewPodsMeetingFiles";
            this.mnuRecordingViewPodsMeetingFiles.Text = "Meeting &Files";
            this.mnuRecordingViewPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.mnuRecordingViewPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsMeetingNotes.Name = "mnuRecordingViewPodsMeetingNotes";
            this.mnuRecordingViewPodsMeetingNotes.Text = "&Meeting Notes";
            this.mnuRecordingViewPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.mnuRecordingViewPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsPastMeetings.Name = "mnuRecordingViewPodsPastMeetings";
            this.mnuRecordingViewPodsPastMeetings.Text = "Pas&t Meetings";
            this.mnuRecordingViewPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.mnuRecordingViewPodsPresentation.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewPodsPresentation.Name = "mnuRecordingViewPodsPresentation";
            this.mnuRecordingViewPodsPresentation.Text = "&Presentation";
            this.mnuRecordingViewPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            this.mnuRecordingViewLayouts.GlobalName = "mnuViewLayouts";
            this.mnuRecordingViewLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayouts.Name = "mnuRecordingViewLayouts";
            this.mnuRecordingViewLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingViewLayoutsBasic,
            this.mnuRecordingViewLayoutsDiscussion,
            this.mnuRecordingViewLayoutsNoteTaker,
            this.mnuRecordingViewLayoutsPresenter,
            this.mnuRecordingViewLayoutsRecorder,
            this.mnuRecordingViewLayoutsStandard,
            this.mnuRecordingViewLayoutsManageLayouts});
            this.mnuRecordingViewLayouts.Text = "&Layouts";
            this.mnuRecordingViewLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.mnuRecordingViewLayoutsBasic.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsBasic.Name = "mnuRecordingViewLayoutsBasic";
            this.mnuRecordingViewLayoutsBasic.Tag = "1";
            this.mnuRecordingViewLayoutsBasic.Text = "&Basic";
            this.mnuRecordingViewLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            this.mnuRecordingViewLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.mnuRecordingViewLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsDiscussion.Name = "mnuRecordingViewLayoutsDiscussion";
            this.mnuRecordingViewLayoutsDiscussion.Tag = "1";
            this.mnuRecordingViewLayoutsDiscussion.Text = "&Discussion";
            this.mnuRecordingViewLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);
            this.mnuRecordingViewLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.mnuRecordingViewLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsNoteTaker.Name = "mnuRecordingViewLayoutsNoteTaker";
            this.mnuRecordingViewLayoutsNoteTaker.Tag = "1";
            this.mnuRecordingViewLayoutsNoteTaker.Text = "&Note Taker";
            this.mnuRecordingViewLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            this.mnuRecordingViewLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.mnuRecordingViewLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsPresenter.Name = "mnuRecordingViewLayoutsPresenter";
            this.mnuRecordingViewLayoutsPresenter.Tag = "1";
            this.mnuRecordingViewLayoutsPresenter.Text = "&Presenter";
            this.mnuRecordingViewLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            this.mnuRecordingViewLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.mnuRecordingViewLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsRecorder.Name = "mnuRecordingViewLayoutsRecorder";
            this.mnuRecordingViewLayoutsRecorder.Tag = "1";
            this.mnuRecordingViewLayoutsRecorder.Text = "&Recorder";
            this.mnuRecordingViewLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            this.mnuRecordingViewLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordingViewLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.mnuRecordingViewLayoutsStandard.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsStandard.Name = "mnuRecordingViewLayoutsStandard";
            this.mnuRecordingViewLayoutsStandard.Tag = "1";
            this.mnuRecordingViewLayoutsStandard.Text = "&Standard";
            this.mnuRecordingViewLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            this.mnuRecordingViewLayoutsManageLayouts.BeginGroup = true;
            this.mnuRecordingViewLayoutsManageLayouts.GlobalName = "mnuFileManageLayouts";
            this.mnuRecordingViewLayoutsManageLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordingViewLayoutsManageLayouts.Name = "mnuRecordingViewLayoutsManageLayouts";
            this.mnuRecordingViewLayoutsManageLayouts.Tag = "0";
            this.mnuRecordingViewLayoutsManageLayouts.Text = "Manage &Layouts...";
            this.mnuRecordingViewLayoutsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            this.btnRecordingViewDetails.BeginGroup = true;
            this.btnRecordingViewDetails.ImagePaddingHorizontal = 8;
            this.btnRecordingViewDetails.Name = "btnRecordingViewDetails";
            this.btnRecordingViewDetails.Text = "&Meeting Details...";
            this.btnRecordingViewDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            this.mnuRecordingTools.GlobalName = "mnuTools";
            this.mnuRecordingTools.ImagePaddingHorizontal = 8;
            this.mnuRecordingTools.Name = "mnuRecordingTools";
            this.mnuRecordingTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingToolsSpellCheck,
            this.mnuRecordingToolsPreferences,
            this.mnuRecordingToolsManageLayouts,
            this.mnuRecordingToolsManageProjects});
            this.mnuRecordingTools.Text = "&Tools";
            this.mnuRecordingToolsSpellCheck.GlobalName = "mnuToolsSpellCheck";
            this.mnuRecordingToolsSpellCheck.ImagePaddingHorizontal = 8;
            this.mnuRecordingToolsSpellCheck.Name = "mnuRecordingToolsSpellCheck";
            this.mnuRecordingToolsSpellCheck.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
            this.mnuRecordingToolsSpellCheck.Text = "&Spell Check...";
            this.mnuRecordingToolsSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            this.mnuRecordingToolsPreferences.GlobalName = "mnuToolsPreferences";
            this.mnuRecordingToolsPreferences.ImagePaddingHorizontal = 8;
            this.mnuRecordingToolsPreferences.Name = "mnuRecordingToolsPreferences";
            this.mnuRecordingToolsPreferences.Text = "&Preferences...";
            this.mnuRecordingToolsPreferences.Click += new System.EventHandler(this.OnPreferences_Click);
            this.mnuRecordingToolsManageLayouts.BeginGroup = true;
            this.mnuRecordingToolsManageLayouts.GlobalName = "mnuFileManageLayouts";
            this.mnuRecordingToolsManageLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordingToolsManageLayouts.Name = "mnuRecordingToolsManageLayouts";
            this.mnuRecordingToolsManageLayouts.Text = "Manage &Layouts...";
            this.mnuRecordingToolsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            this.mnuRecordingToolsManageProjects.ImagePaddingHorizontal = 8;
            this.mnuRecordingToolsManageProjects.Name = "mnuRecordingToolsManageProjects";
            this.mnuRecordingToolsManageProjects.Text = "Manage Pro&jects...";
            this.mnuRecordingToolsManageProjects.Click += new System.EventHandler(this.mnuManageProjects_Click);
            this.mnuRecordingHelp.GlobalName = "mnuHelp";
            this.mnuRecordingHelp.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelp.Name = "mnuRecordingHelp";
            this.mnuRecordingHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordingHelpF1,
            this.mnuRecordingHelpOnlineSupport,
            this.mnuRecordingHelpShareRentaDor,
            this.mnuRecordingHelpCheckUpdates,
            this.mnuRecordingHelpBuyRentaDor,
            this.mnuRecordingHelpAbout});
            this.mnuRecordingHelp.Text = "&Help";
            this.mnuRecordingHelpF1.GlobalName = "mnuHelpF1";
            this.mnuRecordingHelpF1.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpF1.Name = "mnuRecordingHelpF1";
            this.mnuRecordingHelpF1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.mnuRecordingHelpF1.Text = "RentaDor &Help";
            this.mnuRecordingHelpF1.Click += new System.EventHandler(this.mnuHelpF1_Click);
            this.mnuRecordingHelpOnlineSupport.BeginGroup = true;
            this.mnuRecordingHelpOnlineSupport.GlobalName = "mnuHelpOnlineSupport";
            this.mnuRecordingHelpOnlineSupport.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpOnlineSupport.Name = "mnuRecordingHelpOnlineSupport";
            this.mnuRecordingHelpOnlineSupport.Text = "&Online Support";
            this.mnuRecordingHelpOnlineSupport.Click += new System.EventHandler(this.mnuHelpOnlineSupport_Click);
            this.mnuRecordingHelpShareRentaDor.BeginGroup = true;
            this.mnuRecordingHelpShareRentaDor.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuRecordingHelpShareRentaDor.Icon")));
            this.mnuRecordingHelpShareRentaDor.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpShareRentaDor.Name = "mnuRecordingHelpShareRentaDor";
            this.mnuRecordingHelpShareRentaDor.Text = "Share RentaDor";
            this.mnuRecordingHelpShareRentaDor.Click += new System.EventHandler(this.mnuHelpShareRentaDor_Click);
            this.mnuRecordingHelpCheckUpdates.BeginGroup = true;
            this.mnuRecordingHelpCheckUpdates.GlobalName = "mnuHelpCheckUpdates";
            this.mnuRecordingHelpCheckUpdates.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpCheckUpdates.Name = "mnuRecordingHelpCheckUpdates";
            this.mnuRecordingHelpCheckUpdates.Text = "Check for &Updates";
            this.mnuRecordingHelpCheckUpdates.Visible = false;
            this.mnuRecordingHelpBuyRentaDor.BeginGroup = true;
            this.mnuRecordingHelpBuyRentaDor.GlobalName = "mnuHelpBuyRentaDor";
            this.mnuRecordingHelpBuyRentaDor.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpBuyRentaDor.Name = "mnuRecordingHelpBuyRentaDor";
            this.mnuRecordingHelpBuyRentaDor.Text = "&Buy RentaDor";
            this.mnuRecordingHelpBuyRentaDor.Click += new System.EventHandler(this.mnuHelpBuyRentaDor_Click);
            this.mnuRecordingHelpAbout.BeginGroup = true;
            this.mnuRecordingHelpAbout.GlobalName = "mnuHelpAbout";
            this.mnuRecordingHelpAbout.ImagePaddingHorizontal = 8;
            this.mnuRecordingHelpAbout.Name = "mnuRecordingHelpAbout";
            this.mnuRecordingHelpAbout.Text = "&About RentaDor";
            this.mnuRecordingHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            this.btnRecordingCloseMeeting.FontBold = true;
            this.btnRecordingCloseMeeting.GlobalName = "btnCloseMeeting";
            this.btnRecordingCloseMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingCloseMeeting.Image")));
            this.btnRecordingCloseMeeting.ImagePaddingHorizontal = 8;
            this.btnRecordingCloseMeeting.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRecordingCloseMeeting.Name = "btnRecordingCloseMeeting";
            this.btnRecordingCloseMeeting.ShowSubItems = false;
            this.btnRecordingCloseMeeting.Text = " X";
            this.btnRecordingCloseMeeting.MouseHover += new System.EventHandler(this.btnCloseMeeting_MouseHover);
            this.btnRecordingCloseMeeting.Click += new System.EventHandler(this.mnuFileCloseMeeting_Click);
            this.toolbarMeetingRoomRecording.AccessibleDescription = "MeetingRoom Recording Toolbar (toolbarMeetingRoomRecording)";
            this.toolbarMeetingRoomRecording.AccessibleName = "MeetingRoom Recording Toolbar";
            this.toolbarMeetingRoomRecording.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.toolbarMeetingRoomRecording.CanCustomize = false;
            this.toolbarMeetingRoomRecording.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2000;
            this.toolbarMeetingRoomRecording.DockLine = 5;
            this.toolbarMeetingRoomRecording.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.toolbarMeetingRoomRecording.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarMeetingRoomRecording.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordingEndMeeting,
            this.btnRecordingSave,
            this.btnRecordingMeetingDetails,
            this.btnRecordingSpellCheck,
            this.btnRecordingCut,
            this.btnRecordingCopy,
            this.btnRecordingPaste,
            this.btnRecordingLayouts,
            this.btnRecordingPods,
            this.btnRecordingDashboard,
            this.lblRecordingDuration,
            this.lblRecordingStartTime});
            this.toolbarMeetingRoomRecording.ItemSpacing = 4;
            this.toolbarMeetingRoomRecording.Location = new System.Drawing.Point(0, 127);
            this.toolbarMeetingRoomRecording.Name = "toolbarMeetingRoomRecording";
            this.toolbarMeetingRoomRecording.Size = new System.Drawing.Size(895, 25);
            this.toolbarMeetingRoomRecording.Stretch = true;
            this.toolbarMeetingRoomRecording.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.toolbarMeetingRoomRecording.TabIndex = 5;
            this.toolbarMeetingRoomRecording.TabStop = false;
            this.toolbarMeetingRoomRecording.Text = "MeetingRoom Recording Toolbar";
            this.btnRecordingEndMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordingEndMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingEndMeeting.GlobalName = "btnEndMeeting";
            this.btnRecordingEndMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingEndMeeting.Image")));
            this.btnRecordingEndMeeting.ImagePaddingHorizontal = 8;
            this.btnRecordingEndMeeting.Name = "btnRecordingEndMeeting";
            this.btnRecordingEndMeeting.Text = " End Meeting";
            this.btnRecordingEndMeeting.MouseHover += new System.EventHandler(this.btnRecordingEndMeeting_MouseHover);
            this.btnRecordingEndMeeting.Click += new System.EventHandler(this.mnuFileEndMeeting_Click);
            this.btnRecordingSave.BeginGroup = true;
            this.btnRecordingSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingSave.GlobalName = "btnSave";
            this.btnRecordingSave.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingSave.Image")));
            this.btnRecordingSave.ImagePaddingHorizontal = 8;
            this.btnRecordingSave.Name = "btnRecordingSave";
            this.btnRecordingSave.Text = " Save";
            this.btnRecordingSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            this.btnRecordingSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            this.btnRecordingMeetingDetails.BeginGroup = true;
            this.btnRecordingMeetingDetails.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordingMeetingDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingMeetingDetails.GlobalName = "btnMeetingDetails";
            this.btnRecordingMeetingDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingMeetingDetails.Image")));
            this.btnRecordingMeetingDetails.ImagePaddingHorizontal = 8;
            this.btnRecordingMeetingDetails.Name = "btnRecordingMeetingDetails";
            this.btnRecordingMeetingDetails.Text = "Meeting Details";
            this.btnRecordingMeetingDetails.MouseHover += new System.EventHandler(this.btnMeetingDetails_MouseHover);
            this.btnRecordingMeetingDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            this.btnRecordingSpellCheck.BeginGroup = true;
            this.btnRecordingSpellCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingSpellCheck.GlobalName = "btnSpellCheck";
            this.btnRecordingSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingSpellCheck.Image")));
            this.btnRecordingSpellCheck.ImagePaddingHorizontal = 8;
            this.btnRecordingSpellCheck.Name = "btnRecordingSpellCheck";
            this.btnRecordingSpellCheck.Text = "Spell Check";
            this.btnRecordingSpellCheck.MouseHover += new System.EventHandler(this.btnSpellCheck_MouseHover);
            this.btnRecordingSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            this.btnRecordingCut.BeginGroup = true;
            this.btnRecordingCut.Enabled = false;
            this.btnRecordingCut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingCut.GlobalName = "btnCut";
            this.btnRecordingCut.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingCut.Image")));
            this.btnRecordingCut.ImagePaddingHorizontal = 8;
            this.btnRecordingCut.Name = "btnRecordingCut";
            this.btnRecordingCut.Text = " Cut";
            this.btnRecordingCut.MouseHover += new System.EventHandler(this.btnCut_MouseHover);
            this.btnRecordingCut.Click += new System.EventHandler(this.OnEditCut_Click);
            this.btnRecordingCopy.Enabled = false;
            this.btnRecordingCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingCopy.GlobalName = "btnCopy";
            this.btnRecordingCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingCopy.Image")));
            this.btnRecordingCopy.ImagePaddingHorizontal = 8;
            this.btnRecordingCopy.Name = "btnRecordingCopy";
            this.btnRecordingCopy.Text = " Copy";
            this.btnRecordingCopy.MouseHover += new System.EventHandler(this.btnCopy_MouseHover);
            this.btnRecordingCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            this.btnRecordingPaste.Enabled = false;
            this.btnRecordingPaste.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPaste.GlobalName = "btnPaste";
            this.btnRecordingPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingPaste.Image")));
            this.btnRecordingPaste.ImagePaddingHorizontal = 8;
            this.btnRecordingPaste.Name = "btnRecordingPaste";
            this.btnRecordingPaste.Text = " Paste";
            this.btnRecordingPaste.MouseHover += new System.EventHandler(this.btnPaste_MouseHover);
            this.btnRecordingPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            this.btnRecordingLayouts.AutoExpandOnClick = true;
            this.btnRecordingLayouts.BeginGroup = true;
            this.btnRecordingLayouts.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordingLayouts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayouts.GlobalName = "btnLayouts";
            this.btnRecordingLayouts.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingLayouts.Image")));
            this.btnRecordingLayouts.ImagePaddingHorizontal = 8;
            this.btnRecordingLayouts.Name = "btnRecordingLayouts";
            this.btnRecordingLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordingLayoutsBasic,
            this.btnRecordingLayoutsDiscussion,
            this.btnRecordingLayoutsNoteTaker,
            this.btnRecordingLayoutsPresenter,
            this.btnRecordingLayoutsRecorder,
            this.btnRecordingLayoutsStandard,
            this.btnRecordingLayoutsManageLayouts,
            this.btnRecordingLayoutsSaveLayout});
            this.btnRecordingLayouts.Text = " Layouts";
            this.btnRecordingLayouts.MouseHover += new System.EventHandler(this.btnLayouts_MouseHover);
            this.btnRecordingLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.btnRecordingLayoutsBasic.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsBasic.Name = "btnRecordingLayoutsBasic";
            this.btnRecordingLayoutsBasic.Tag = "1";
            this.btnRecordingLayoutsBasic.Text = "Basic";
            this.btnRecordingLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            this.btnRecordingLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.btnRecordingLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsDiscussion.Name = "btnRecordingLayoutsDiscussion";
            this.btnRecordingLayoutsDiscussion.Tag = "1";
            this.btnRecordingLayoutsDiscussion.Text = "Discussion";
            this.btnRecordingLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);
            this.btnRecordingLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.btnRecordingLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsNoteTaker.Name = "btnRecordingLayoutsNoteTaker";
            this.btnRecordingLayoutsNoteTaker.Tag = "1";
            this.btnRecordingLayoutsNoteTaker.Text = "Note Taker";
            this.btnRecordingLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            this.btnRecordingLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.btnRecordingLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsPresenter.Name = "btnRecordingLayoutsPresenter";
            this.btnRecordingLayoutsPresenter.Tag = "1";
            this.btnRecordingLayoutsPresenter.Text = "Presenter";
            this.btnRecordingLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            this.btnRecordingLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.btnRecordingLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsRecorder.Name = "btnRecordingLayoutsRecorder";
            this.btnRecordingLayoutsRecorder.Tag = "1";
            this.btnRecordingLayoutsRecorder.Text = "Recorder";
            this.btnRecordingLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            this.btnRecordingLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.btnRecordingLayoutsStandard.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsStandard.Name = "btnRecordingLayoutsStandard";
            this.btnRecordingLayoutsStandard.Tag = "1";
            this.btnRecordingLayoutsStandard.Text = "Standard";
            this.btnRecordingLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            this.btnRecordingLayoutsManageLayouts.BeginGroup = true;
            this.btnRecordingLayoutsManageLayouts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsManageLayouts.GlobalName = "btnManageLayouts";
            this.btnRecordingLayoutsManageLayouts.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsManageLayouts.Name = "btnRecordingLayoutsManageLayouts";
            this.btnRecordingLayoutsManageLayouts.Tag = "0";
            this.btnRecordingLayoutsManageLayouts.Text = "Manage Layouts...";
            this.btnRecordingLayoutsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            this.btnRecordingLayoutsSaveLayout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingLayoutsSaveLayout.GlobalName = "btnSaveLayout";
            this.btnRecordingLayoutsSaveLayout.ImagePaddingHorizontal = 8;
            this.btnRecordingLayoutsSaveLayout.Name = "btnRecordingLayoutsSaveLayout";
            this.btnRecordingLayoutsSaveLayout.Tag = "0";
            this.btnRecordingLayoutsSaveLayout.Text = "Save Layout As...";
            this.btnRecordingLayoutsSaveLayout.Click += new System.EventHandler(this.OnSaveLayout_Click);
            this.btnRecordingPods.AutoExpandOnClick = true;
            this.btnRecordingPods.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordingPods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPods.GlobalName = "btnPods";
            this.btnRecordingPods.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingPods.Image")));
            this.btnRecordingPods.ImagePaddingHorizontal = 8;
            this.btnRecordingPods.Name = "btnRecordingPods";
            this.btnRecordingPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordingPodsActionItems,
            this.btnRecordingPodsAgenda,
            this.btnRecordingPodsAudio,
            this.btnRecordingPodsInvitedParticipants,
            this.btnRecordingPodsKeyPoints,
            this.btnRecordingPodsMeetingFiles,
            this.btnRecordingPodsMeetingNotes,
            this.btnRecordingPodsPastMeetings,
            this.btnRecordingPodsPresentation});
            this.btnRecordingPods.Text = " Pods";
            this.btnRecordingPods.PopupShowing += new System.EventHandler(this.btnRecordingPods_PopupShowing);
            this.btnRecordingPods.MouseHover += new System.EventHandler(this.btnPods_MouseHover);
            this.btnRecordingPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.btnRecordingPodsActionItems.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsActionItems.Name = "btnRecordingPodsActionItems";
            this.btnRecordingPodsActionItems.Text = "Action Items";
            this.btnRecordingPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordingPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.btnRecordingPodsAgenda.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsAgenda.Name = "btnRecordingPodsAgenda";
            this.btnRecordingPodsAgenda.Text = "Agenda";
            this.btnRecordingPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordingPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.btnRecordingPodsAudio.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsAudio.Name = "btnRecordingPodsAudio";
            this.btnRecordingPodsAudio.Text = "Audio";
            this.btnRecordingPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordingPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.btnRecordingPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsInvitedParticipants.Name = "btnRecordingPodsInvitedParticipants";
            this.btnRecordingPodsInvitedParticipants.Text = "Invited Participants";
            this.btnRecordingPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordingPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.btnRecordingPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsKeyPoints.Name = "btnRecordingPodsKeyPoints";
            this.btnRecordingPodsKeyPoints.Text = "Key Points / Decisions";
            this.btnRecordingPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            this.btnRecordingPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordingPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.btnRecordingPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.btnRecordingPodsMeetingFiles.Name = "btnRecordingPodsMeetingFiles";
        }
	}

	#endregion
}
