/*
 * Sets up dashboard buttons and the meeting-record menu bar and toolbar, routing menu items and
 * toolbar buttons that do the same job to shared click handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using DevComponents.DotNetBar;
using OblaVan;
using DotNetBarXP;


namespace OblaVan.RentaDor.Application
{
	#region class RentaDor

	public partial class RentaDor
	{
        #region Private Methods

        /// <summary>
        /// Images come from the form's resources by "ItemName.Image" key; each layout item is
        /// tagged "1", while manage and save items are tagged "0".
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RentaDor));

            ((DevComponents.DotNetBar.ButtonItem)(this.btnDashboardMSToday)).Click += new System.EventHandler(this.mnuDashboardViewMyRentaDor_Click);

            // 
            // btnDashboardQuickMeeting
            // 
            this.btnDashboardQuickMeeting.BeginGroup = true;
            this.btnDashboardQuickMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDashboardQuickMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDashboardQuickMeeting.GlobalName = "btnDashboardQuickMeeting";
            this.btnDashboardQuickMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboardQuickMeeting.Image")));
            this.btnDashboardQuickMeeting.ImagePaddingHorizontal = 8;
            this.btnDashboardQuickMeeting.Name = "btnDashboardQuickMeeting";
            this.btnDashboardQuickMeeting.Text = " QuickMeeting";
            this.btnDashboardQuickMeeting.MouseHover += new System.EventHandler(this.btnDashboardQuickMeeting_MouseHover);
            this.btnDashboardQuickMeeting.Click += new System.EventHandler(this.mnuDashboardFileQuickMeeting_Click);
            // 
            // btnDashboardNewAI
            // 
            this.btnDashboardNewAI.BeginGroup = true;
            this.btnDashboardNewAI.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDashboardNewAI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDashboardNewAI.GlobalName = "btnDashboardNewAI";
            this.btnDashboardNewAI.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboardNewAI.Image")));
            this.btnDashboardNewAI.ImagePaddingHorizontal = 8;
            this.btnDashboardNewAI.Name = "btnDashboardNewAI";
            this.btnDashboardNewAI.Text = " New Action Item";
            this.btnDashboardNewAI.MouseHover += new System.EventHandler(this.btnDashboardNewAI_MouseHover);
            this.btnDashboardNewAI.Click += new System.EventHandler(this.btnDashboardNewAI_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BeginGroup = true;
            this.btnExportToExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.ImagePaddingHorizontal = 8;
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Text = " Export to Excel";
            this.btnExportToExcel.MouseHover += new System.EventHandler(this.btnExportToExcel_MouseHover);
            this.btnExportToExcel.Click += new System.EventHandler(this.mnuDashboardExportToExcel_Click);
            // 
            // btnDashboardRecommendMS
            // 
            this.btnDashboardRecommendMS.BeginGroup = true;
            this.btnDashboardRecommendMS.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDashboardRecommendMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDashboardRecommendMS.GlobalName = "btnDashboardRecommendMS";
            this.btnDashboardRecommendMS.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboardRecommendMS.Image")));
            this.btnDashboardRecommendMS.ImagePaddingHorizontal = 8;
            this.btnDashboardRecommendMS.Name = "btnDashboardRecommendMS";
            this.btnDashboardRecommendMS.Text = "Recommend RentaDor";
            this.btnDashboardRecommendMS.MouseHover += new System.EventHandler(this.btnDashboardRecommnedMS_MouseHover);
            this.btnDashboardRecommendMS.Click += new System.EventHandler(this.menuDashboardRecommendMS_Click);
            // 
            // btnDashboardBuyNow
            // 
            this.btnDashboardBuyNow.BeginGroup = true;
            this.btnDashboardBuyNow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDashboardBuyNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDashboardBuyNow.GlobalName = "btnDashboardBuyNow";
            this.btnDashboardBuyNow.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboardBuyNow.Image")));
            this.btnDashboardBuyNow.ImagePaddingHorizontal = 8;
            this.btnDashboardBuyNow.Name = "btnDashboardBuyNow";
            this.btnDashboardBuyNow.Text = "Buy Now";
            this.btnDashboardBuyNow.MouseHover += new System.EventHandler(this.btnDashboardBuyNow_MouseHover);
            this.btnDashboardBuyNow.Click += new System.EventHandler(this.mnuHelpBuyRentaDor_Click);
            // 
            // lblDashboardCurrentTime
            // 
            this.lblDashboardCurrentTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDashboardCurrentTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDashboardCurrentTime.GlobalName = "labelCurrentTime";
            this.lblDashboardCurrentTime.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblDashboardCurrentTime.Name = "lblDashboardCurrentTime";
            this.lblDashboardCurrentTime.PaddingRight = 10;
            this.lblDashboardCurrentTime.Text = "Time: 12:00 PM";
            // 
            // menuMeetingRoomRecord
            // 
            this.menuMeetingRoomRecord.AccessibleDescription = "DotNetBar Bar (menuMeetingRoomRecord)";
            this.menuMeetingRoomRecord.AccessibleName = "DotNetBar Bar";
            this.menuMeetingRoomRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.menuMeetingRoomRecord.CanCustomize = false;
            this.menuMeetingRoomRecord.ColorScheme.MenuBarBackgroundGradientAngle = 45;
            this.menuMeetingRoomRecord.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.menuMeetingRoomRecord.DockLine = 2;
            this.menuMeetingRoomRecord.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.menuMeetingRoomRecord.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMeetingRoomRecord.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordFile,
            this.mnuRecordEdit,
            this.mnuRecordView,
            this.mnuRecordTools,
            this.mnuRecordHelp,
            this.btnRecordCloseMeeting});
            this.menuMeetingRoomRecord.Location = new System.Drawing.Point(0, 51);
            this.menuMeetingRoomRecord.MenuBar = true;
            this.menuMeetingRoomRecord.Name = "menuMeetingRoomRecord";
            this.menuMeetingRoomRecord.Size = new System.Drawing.Size(895, 24);
            this.menuMeetingRoomRecord.Stretch = true;
            this.menuMeetingRoomRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.menuMeetingRoomRecord.TabIndex = 2;
            this.menuMeetingRoomRecord.TabStop = false;
            this.menuMeetingRoomRecord.Text = "MeetingRoom Record Menu";
            // 
            // mnuRecordFile
            // 
            this.mnuRecordFile.GlobalName = "mnuFile";
            this.mnuRecordFile.ImagePaddingHorizontal = 8;
            this.mnuRecordFile.Name = "mnuRecordFile";
            this.mnuRecordFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordFileSave,
            this.mnuRecordFileSaveAndClose,
            this.mnuRecordFileStartMeeting,
            this.mnuRecordFileCloseMeeting,
            this.mnuRecordFileSaveLayout,
            this.mnuRecordFileExit});
            this.mnuRecordFile.Text = "&File";
            // 
            // mnuRecordFileSave
            // 
            this.mnuRecordFileSave.ImagePaddingHorizontal = 8;
            this.mnuRecordFileSave.Name = "mnuRecordFileSave";
            this.mnuRecordFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.mnuRecordFileSave.Text = "&Save";
            this.mnuRecordFileSave.Click += new System.EventHandler(this.mnuRecordFileSave_Click);
            // 
            // mnuRecordFileSaveAndClose
            // 
            this.mnuRecordFileSaveAndClose.ImagePaddingHorizontal = 8;
            this.mnuRecordFileSaveAndClose.Name = "mnuRecordFileSaveAndClose";
            this.mnuRecordFileSaveAndClose.Text = "Sa&ve and Close";
            this.mnuRecordFileSaveAndClose.Click += new System.EventHandler(this.mnuFileSaveAndClose_Click);
            // 
            // mnuRecordFileStartMeeting
            // 
            this.mnuRecordFileStartMeeting.GlobalName = "mnuFileStartMeeting";
            this.mnuRecordFileStartMeeting.ImagePaddingHorizontal = 8;
            this.mnuRecordFileStartMeeting.Name = "mnuRecordFileStartMeeting";
            this.mnuRecordFileStartMeeting.Text = "Start &Meeting";
            this.mnuRecordFileStartMeeting.Click += new System.EventHandler(this.mnuFileStartMeeting_Click);
            // 
            // mnuRecordFileCloseMeeting
            // 
            this.mnuRecordFileCloseMeeting.GlobalName = "mnuFileCloseMeeting";
            this.mnuRecordFileCloseMeeting.ImagePaddingHorizontal = 8;
            this.mnuRecordFileCloseMeeting.Name = "mnuRecordFileCloseMeeting";
            this.mnuRecordFileCloseMeeting.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF4);
            this.mnuRecordFileCloseMeeting.Text = "C&lose Meeting";
            this.mnuRecordFileCloseMeeting.Click += new System.EventHandler(this.mnuFileCloseMeeting_Click);
            // 
            // mnuRecordFileSaveLayout
            // 
            this.mnuRecordFileSaveLayout.BeginGroup = true;
            this.mnuRecordFileSaveLayout.GlobalName = "mnuFileSaveLayout";
            this.mnuRecordFileSaveLayout.ImagePaddingHorizontal = 8;
            this.mnuRecordFileSaveLayout.Name = "mnuRecordFileSaveLayout";
            this.mnuRecordFileSaveLayout.Text = "Save La&yout As...";
            this.mnuRecordFileSaveLayout.Click += new System.EventHandler(this.OnSaveLayout_Click);
            // 
            // mnuRecordFileExit
            // 
            this.mnuRecordFileExit.BeginGroup = true;
            this.mnuRecordFileExit.GlobalName = "mnuFileExit";
            this.mnuRecordFileExit.ImagePaddingHorizontal = 8;
            this.mnuRecordFileExit.Name = "mnuRecordFileExit";
            this.mnuRecordFileExit.Text = "E&xit";
            this.mnuRecordFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuRecordEdit
            // 
            this.mnuRecordEdit.GlobalName = "mnuEdit";
            this.mnuRecordEdit.ImagePaddingHorizontal = 8;
            this.mnuRecordEdit.Name = "mnuRecordEdit";
            this.mnuRecordEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordEditCut,
            this.mnuRecordEditCopy,
            this.mnuRecordEditPaste});
            this.mnuRecordEdit.Text = "&Edit";
            this.mnuRecordEdit.Click += new System.EventHandler(this.OnEditMenu_Click);
            // 
            // mnuRecordEditCut
            // 
            this.mnuRecordEditCut.GlobalName = "mnuEditCut";
            this.mnuRecordEditCut.ImagePaddingHorizontal = 8;
            this.mnuRecordEditCut.Name = "mnuRecordEditCut";
            this.mnuRecordEditCut.Text = "Cu&t         Ctrl+X";
            this.mnuRecordEditCut.Click += new System.EventHandler(this.OnEditCut_Click);
            // 
            // mnuRecordEditCopy
            // 
            this.mnuRecordEditCopy.GlobalName = "mnuEditCopy";
            this.mnuRecordEditCopy.ImagePaddingHorizontal = 8;
            this.mnuRecordEditCopy.Name = "mnuRecordEditCopy";
            this.mnuRecordEditCopy.Text = "&Copy       Ctrl+C";
            this.mnuRecordEditCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            // 
            // mnuRecordEditPaste
            // 
            this.mnuRecordEditPaste.GlobalName = "mnuEditPaste";
            this.mnuRecordEditPaste.ImagePaddingHorizontal = 8;
            this.mnuRecordEditPaste.Name = "mnuRecordEditPaste";
            this.mnuRecordEditPaste.Text = "&Paste      Ctrl+V";
            this.mnuRecordEditPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            // 
            // mnuRecordView
            // 
            this.mnuRecordView.GlobalName = "mnuView";
            this.mnuRecordView.ImagePaddingHorizontal = 8;
            this.mnuRecordView.Name = "mnuRecordView";
            this.mnuRecordView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordViewDashboard,
            this.mnuRecordViewPods,
            this.mnuRecordViewLayouts,
            this.mnuRecordViewDetails});
            this.mnuRecordView.Text = "&View";
            // 
            // mnuRecordViewDashboard
            // 
            this.mnuRecordViewDashboard.GlobalName = "mnuViewDashboard";
            this.mnuRecordViewDashboard.ImagePaddingHorizontal = 8;
            this.mnuRecordViewDashboard.Name = "mnuRecordViewDashboard";
            this.mnuRecordViewDashboard.Text = "&Dashboard";
            this.mnuRecordViewDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // mnuRecordViewPods
            // 
            this.mnuRecordViewPods.BeginGroup = true;
            this.mnuRecordViewPods.GlobalName = "mnuViewPods";
            this.mnuRecordViewPods.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPods.Name = "mnuRecordViewPods";
            this.mnuRecordViewPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordViewPodsActionItems,
            this.mnuRecordViewPodsAgenda,
            this.mnuRecordViewPodsAudio,
            this.mnuRecordViewPodsInvitedParticipants,
            this.mnuRecordViewPodsKeyPoints,
            this.mnuRecordViewPodsMeetingFiles,
            this.mnuRecordViewPodsMeetingNotes,
            this.mnuRecordViewPodsPastMeetings,
            this.mnuRecordViewPodsPresentation});
            this.mnuRecordViewPods.Text = "&Pods";
            this.mnuRecordViewPods.PopupShowing += new System.EventHandler(this.mnuRecordViewPods_PopupShowing);
            // 
            // mnuRecordViewPodsActionItems
            // 
            this.mnuRecordViewPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.mnuRecordViewPodsActionItems.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsActionItems.Name = "mnuRecordViewPodsActionItems";
            this.mnuRecordViewPodsActionItems.Text = "&Action Items";
            this.mnuRecordViewPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsAgenda
            // 
            this.mnuRecordViewPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.mnuRecordViewPodsAgenda.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsAgenda.Name = "mnuRecordViewPodsAgenda";
            this.mnuRecordViewPodsAgenda.Text = "A&genda";
            this.mnuRecordViewPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsAudio
            // 
            this.mnuRecordViewPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.mnuRecordViewPodsAudio.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsAudio.Name = "mnuRecordViewPodsAudio";
            this.mnuRecordViewPodsAudio.Text = "Au&dio";
            this.mnuRecordViewPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsInvitedParticipants
            // 
            this.mnuRecordViewPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.mnuRecordViewPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsInvitedParticipants.Name = "mnuRecordViewPodsInvitedParticipants";
            this.mnuRecordViewPodsInvitedParticipants.Text = "&Invited Participants";
            this.mnuRecordViewPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsKeyPoints
            // 
            this.mnuRecordViewPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.mnuRecordViewPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsKeyPoints.Name = "mnuRecordViewPodsKeyPoints";
            this.mnuRecordViewPodsKeyPoints.Text = "&Key Points / Decisions";
            this.mnuRecordViewPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsMeetingFiles
            // 
            this.mnuRecordViewPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.mnuRecordViewPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsMeetingFiles.Name = "mnuRecordViewPodsMeetingFiles";
            this.mnuRecordViewPodsMeetingFiles.Text = "Meeting &Files";
            this.mnuRecordViewPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsMeetingNotes
            // 
            this.mnuRecordViewPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.mnuRecordViewPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsMeetingNotes.Name = "mnuRecordViewPodsMeetingNotes";
            this.mnuRecordViewPodsMeetingNotes.Text = "&Meeting Notes";
            this.mnuRecordViewPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsPastMeetings
            // 
            this.mnuRecordViewPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.mnuRecordViewPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsPastMeetings.Name = "mnuRecordViewPodsPastMeetings";
            this.mnuRecordViewPodsPastMeetings.Text = "Pas&t Meetings";
            this.mnuRecordViewPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewPodsPresentation
            // 
            this.mnuRecordViewPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.mnuRecordViewPodsPresentation.ImagePaddingHorizontal = 8;
            this.mnuRecordViewPodsPresentation.Name = "mnuRecordViewPodsPresentation";
            this.mnuRecordViewPodsPresentation.Text = "&Presentation";
            this.mnuRecordViewPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // mnuRecordViewLayouts
            // 
            this.mnuRecordViewLayouts.GlobalName = "mnuViewLayouts";
            this.mnuRecordViewLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayouts.Name = "mnuRecordViewLayouts";
            this.mnuRecordViewLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordViewLayoutsBasic,
            this.mnuRecordViewLayoutsDiscussion,
            this.mnuRecordViewLayoutsNoteTaker,
            this.mnuRecordViewLayoutsPresenter,
            this.mnuRecordViewLayoutsRecorder,
            this.mnuRecordViewLayoutsStandard,
            this.mnuRecordViewLayoutsManageLayouts});
            this.mnuRecordViewLayouts.Text = "&Layouts";
            // 
            // mnuRecordViewLayoutsBasic
            // 
            this.mnuRecordViewLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.mnuRecordViewLayoutsBasic.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsBasic.Name = "mnuRecordViewLayoutsBasic";
            this.mnuRecordViewLayoutsBasic.Tag = "1";
            this.mnuRecordViewLayoutsBasic.Text = "&Basic";
            this.mnuRecordViewLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            // 
            // mnuRecordViewLayoutsDiscussion
            // 
            this.mnuRecordViewLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.mnuRecordViewLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsDiscussion.Name = "mnuRecordViewLayoutsDiscussion";
            this.mnuRecordViewLayoutsDiscussion.Tag = "1";
            this.mnuRecordViewLayoutsDiscussion.Text = "&Discussion";
            this.mnuRecordViewLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);
            // 
            // mnuRecordViewLayoutsNoteTaker
            // 
            this.mnuRecordViewLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.mnuRecordViewLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsNoteTaker.Name = "mnuRecordViewLayoutsNoteTaker";
            this.mnuRecordViewLayoutsNoteTaker.Tag = "1";
            this.mnuRecordViewLayoutsNoteTaker.Text = "&Note Taker";
            this.mnuRecordViewLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            // 
            // mnuRecordViewLayoutsPresenter
            // 
            this.mnuRecordViewLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.mnuRecordViewLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsPresenter.Name = "mnuRecordViewLayoutsPresenter";
            this.mnuRecordViewLayoutsPresenter.Tag = "1";
            this.mnuRecordViewLayoutsPresenter.Text = "&Presenter";
            this.mnuRecordViewLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            // 
            // mnuRecordViewLayoutsRecorder
            // 
            this.mnuRecordViewLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.mnuRecordViewLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsRecorder.Name = "mnuRecordViewLayoutsRecorder";
            this.mnuRecordViewLayoutsRecorder.Tag = "1";
            this.mnuRecordViewLayoutsRecorder.Text = "&Recorder";
            this.mnuRecordViewLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            // 
            // mnuRecordViewLayoutsStandard
            // 
            this.mnuRecordViewLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mnuRecordViewLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.mnuRecordViewLayoutsStandard.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsStandard.Name = "mnuRecordViewLayoutsStandard";
            this.mnuRecordViewLayoutsStandard.Tag = "1";
            this.mnuRecordViewLayoutsStandard.Text = "&Standard";
            this.mnuRecordViewLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            // 
            // mnuRecordViewLayoutsManageLayouts
            // 
            this.mnuRecordViewLayoutsManageLayouts.BeginGroup = true;
            this.mnuRecordViewLayoutsManageLayouts.GlobalName = "mnuFileManageLayouts";
            this.mnuRecordViewLayoutsManageLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordViewLayoutsManageLayouts.Name = "mnuRecordViewLayoutsManageLayouts";
            this.mnuRecordViewLayoutsManageLayouts.Tag = "0";
            this.mnuRecordViewLayoutsManageLayouts.Text = "Manage &Layouts...";
            this.mnuRecordViewLayoutsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // mnuRecordViewDetails
            // 
            this.mnuRecordViewDetails.BeginGroup = true;
            this.mnuRecordViewDetails.ImagePaddingHorizontal = 8;
            this.mnuRecordViewDetails.Name = "mnuRecordViewDetails";
            this.mnuRecordViewDetails.Text = "&Meeting Details...";
            this.mnuRecordViewDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            // 
            // mnuRecordTools
            // 
            this.mnuRecordTools.GlobalName = "mnuTools";
            this.mnuRecordTools.ImagePaddingHorizontal = 8;
            this.mnuRecordTools.Name = "mnuRecordTools";
            this.mnuRecordTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordToolsSpellCheck,
            this.mnuRecordToolsPreferences,
            this.mnuRecordToolsManageLayouts,
            this.mnuRecordToolsManageProjects});
            this.mnuRecordTools.Text = "&Tools";
            // 
            // mnuRecordToolsSpellCheck
            // 
            this.mnuRecordToolsSpellCheck.GlobalName = "mnuToolsSpellCheck";
            this.mnuRecordToolsSpellCheck.ImagePaddingHorizontal = 8;
            this.mnuRecordToolsSpellCheck.Name = "mnuRecordToolsSpellCheck";
            this.mnuRecordToolsSpellCheck.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
            this.mnuRecordToolsSpellCheck.Text = "&Spell Check...";
            this.mnuRecordToolsSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            // 
            // mnuRecordToolsPreferences
            // 
            this.mnuRecordToolsPreferences.GlobalName = "mnuToolsPreferences";
            this.mnuRecordToolsPreferences.ImagePaddingHorizontal = 8;
            this.mnuRecordToolsPreferences.Name = "mnuRecordToolsPreferences";
            this.mnuRecordToolsPreferences.Text = "&Preferences...";
            this.mnuRecordToolsPreferences.Click += new System.EventHandler(this.OnPreferences_Click);
            // 
            // mnuRecordToolsManageLayouts
            // 
            this.mnuRecordToolsManageLayouts.BeginGroup = true;
            this.mnuRecordToolsManageLayouts.GlobalName = "mnuFileManageLayouts";
            this.mnuRecordToolsManageLayouts.ImagePaddingHorizontal = 8;
            this.mnuRecordToolsManageLayouts.Name = "mnuRecordToolsManageLayouts";
            this.mnuRecordToolsManageLayouts.Text = "Manage &Layouts...";
            this.mnuRecordToolsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // mnuRecordToolsManageProjects
            // 
            this.mnuRecordToolsManageProjects.ImagePaddingHorizontal = 8;
            this.mnuRecordToolsManageProjects.Name = "mnuRecordToolsManageProjects";
            this.mnuRecordToolsManageProjects.Text = "Manage Pro&jects...";
            this.mnuRecordToolsManageProjects.Click += new System.EventHandler(this.mnuManageProjects_Click);
            // 
            // mnuRecordHelp
            // 
            this.mnuRecordHelp.GlobalName = "mnuHelp";
            this.mnuRecordHelp.ImagePaddingHorizontal = 8;
            this.mnuRecordHelp.Name = "mnuRecordHelp";
            this.mnuRecordHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuRecordHelpF1,
            this.mnuRecordHelpOnlineSupport,
            this.mnuRecordHelpShareRentaDor,
            this.mnuRecordHelpCheckUpdates,
            this.mnuRecordHelpBuyRentaDor,
            this.mnuRecordHelpAbout});
            this.mnuRecordHelp.Text = "&Help";
            // 
            // mnuRecordHelpF1
            // 
            this.mnuRecordHelpF1.GlobalName = "mnuHelpF1";
            this.mnuRecordHelpF1.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpF1.Name = "mnuRecordHelpF1";
            this.mnuRecordHelpF1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.mnuRecordHelpF1.Text = "RentaDor &Help";
            this.mnuRecordHelpF1.Click += new System.EventHandler(this.mnuHelpF1_Click);
            // 
            // mnuRecordHelpOnlineSupport
            // 
            this.mnuRecordHelpOnlineSupport.BeginGroup = true;
            this.mnuRecordHelpOnlineSupport.GlobalName = "mnuHelpOnlineSupport";
            this.mnuRecordHelpOnlineSupport.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpOnlineSupport.Name = "mnuRecordHelpOnlineSupport";
            this.mnuRecordHelpOnlineSupport.Text = "&Online Support";
            this.mnuRecordHelpOnlineSupport.Click += new System.EventHandler(this.mnuHelpOnlineSupport_Click);
            // 
            // mnuRecordHelpShareRentaDor
            // 
            this.mnuRecordHelpShareRentaDor.BeginGroup = true;
            this.mnuRecordHelpShareRentaDor.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuRecordHelpShareRentaDor.Icon")));
            this.mnuRecordHelpShareRentaDor.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpShareRentaDor.Name = "mnuRecordHelpShareRentaDor";
            this.mnuRecordHelpShareRentaDor.Text = "Share RentaDor";
            this.mnuRecordHelpShareRentaDor.Click += new System.EventHandler(this.mnuHelpShareRentaDor_Click);
            // 
            // mnuRecordHelpCheckUpdates
            // 
            this.mnuRecordHelpCheckUpdates.BeginGroup = true;
            this.mnuRecordHelpCheckUpdates.GlobalName = "mnuHelpCheckUpdates";
            this.mnuRecordHelpCheckUpdates.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpCheckUpdates.Name = "mnuRecordHelpCheckUpdates";
            this.mnuRecordHelpCheckUpdates.Text = "Check for &Updates";
            this.mnuRecordHelpCheckUpdates.Visible = false;
            // 
            // mnuRecordHelpBuyRentaDor
            // 
            this.mnuRecordHelpBuyRentaDor.BeginGroup = true;
            this.mnuRecordHelpBuyRentaDor.GlobalName = "mnuHelpBuyRentaDor";
            this.mnuRecordHelpBuyRentaDor.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpBuyRentaDor.Name = "mnuRecordHelpBuyRentaDor";
            this.mnuRecordHelpBuyRentaDor.Text = "&Buy RentaDor";
            this.mnuRecordHelpBuyRentaDor.Click += new System.EventHandler(this.mnuHelpBuyRentaDor_Click);
            // 
            // mnuRecordHelpAbout
            // 
            this.mnuRecordHelpAbout.BeginGroup = true;
            this.mnuRecordHelpAbout.GlobalName = "mnuHelpAbout";
            this.mnuRecordHelpAbout.ImagePaddingHorizontal = 8;
            this.mnuRecordHelpAbout.Name = "mnuRecordHelpAbout";
            this.mnuRecordHelpAbout.Text = "&About RentaDor";
            this.mnuRecordHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // btnRecordCloseMeeting
            // 
            this.btnRecordCloseMeeting.FontBold = true;
            this.btnRecordCloseMeeting.GlobalName = "btnCloseMeeting";
            this.btnRecordCloseMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordCloseMeeting.Image")));
            this.btnRecordCloseMeeting.ImagePaddingHorizontal = 8;
            this.btnRecordCloseMeeting.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRecordCloseMeeting.Name = "btnRecordCloseMeeting";
            this.btnRecordCloseMeeting.ShowSubItems = false;
            this.btnRecordCloseMeeting.Text = " X";
            this.btnRecordCloseMeeting.MouseHover += new System.EventHandler(this.btnCloseMeeting_MouseHover);
            this.btnRecordCloseMeeting.Click += new System.EventHandler(this.mnuFileCloseMeeting_Click);
            // 
            // toolbarMeetingRoomRecord
            // 
            this.toolbarMeetingRoomRecord.AccessibleDescription = "MeetingRoom Record Toolbar (toolbarMeetingRoomRecord)";
            this.toolbarMeetingRoomRecord.AccessibleName = "MeetingRoom Record Toolbar";
            this.toolbarMeetingRoomRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.toolbarMeetingRoomRecord.CanCustomize = false;
            this.toolbarMeetingRoomRecord.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.toolbarMeetingRoomRecord.DockLine = 3;
            this.toolbarMeetingRoomRecord.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.toolbarMeetingRoomRecord.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarMeetingRoomRecord.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordStartMeeting,
            this.btnRecordSaveAndClose,
            this.btnRecordMeetingDetails,
            this.btnRecordSpellCheck,
            this.btnRecordCut,
            this.btnRecordCopy,
            this.btnRecordPaste,
            this.btnRecordLayouts,
            this.btnRecordPods,
            this.btnRecordDashboard,
            this.lblPrepareMeeting});
            this.toolbarMeetingRoomRecord.ItemSpacing = 4;
            this.toolbarMeetingRoomRecord.Location = new System.Drawing.Point(0, 76);
            this.toolbarMeetingRoomRecord.Name = "toolbarMeetingRoomRecord";
            this.toolbarMeetingRoomRecord.Size = new System.Drawing.Size(895, 25);
            this.toolbarMeetingRoomRecord.Stretch = true;
            this.toolbarMeetingRoomRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.toolbarMeetingRoomRecord.TabIndex = 3;
            this.toolbarMeetingRoomRecord.TabStop = false;
            this.toolbarMeetingRoomRecord.Text = "MeetingRoom Record Toolbar";
            // 
            // btnRecordStartMeeting
            // 
            this.btnRecordStartMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordStartMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordStartMeeting.GlobalName = "btnStartMeeting";
            this.btnRecordStartMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordStartMeeting.Image")));
            this.btnRecordStartMeeting.ImagePaddingHorizontal = 8;
            this.btnRecordStartMeeting.Name = "btnRecordStartMeeting";
            this.btnRecordStartMeeting.Text = " Start Meeting";
            this.btnRecordStartMeeting.MouseHover += new System.EventHandler(this.btnRecordStartMeeting_MouseHover);
            this.btnRecordStartMeeting.Click += new System.EventHandler(this.mnuFileStartMeeting_Click);
            // 
            // btnRecordSaveAndClose
            // 
            this.btnRecordSaveAndClose.BeginGroup = true;
            this.btnRecordSaveAndClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordSaveAndClose.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordSaveAndClose.Image")));
            this.btnRecordSaveAndClose.ImagePaddingHorizontal = 8;
            this.btnRecordSaveAndClose.Name = "btnRecordSaveAndClose";
            this.btnRecordSaveAndClose.Text = " Save and Close";
            this.btnRecordSaveAndClose.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            this.btnRecordSaveAndClose.Click += new System.EventHandler(this.mnuFileSaveAndClose_Click);
            // 
            // btnRecordMeetingDetails
            // 
            this.btnRecordMeetingDetails.BeginGroup = true;
            this.btnRecordMeetingDetails.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordMeetingDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordMeetingDetails.GlobalName = "btnMeetingDetails";
            this.btnRecordMeetingDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordMeetingDetails.Image")));
            this.btnRecordMeetingDetails.ImagePaddingHorizontal = 8;
            this.btnRecordMeetingDetails.Name = "btnRecordMeetingDetails";
            this.btnRecordMeetingDetails.Text = "Meeting Details";
            this.btnRecordMeetingDetails.MouseHover += new System.EventHandler(this.btnMeetingDetails_MouseHover);
            this.btnRecordMeetingDetails.Click += new System.EventHandler(this.mnuViewDetails_Click);
            // 
            // btnRecordSpellCheck
            // 
            this.btnRecordSpellCheck.BeginGroup = true;
            this.btnRecordSpellCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordSpellCheck.GlobalName = "btnSpellCheck";
            this.btnRecordSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordSpellCheck.Image")));
            this.btnRecordSpellCheck.ImagePaddingHorizontal = 8;
            this.btnRecordSpellCheck.Name = "btnRecordSpellCheck";
            this.btnRecordSpellCheck.Text = "Spell Check";
            this.btnRecordSpellCheck.MouseHover += new System.EventHandler(this.btnSpellCheck_MouseHover);
            this.btnRecordSpellCheck.Click += new System.EventHandler(this.OnSpellCheck_Click);
            // 
            // btnRecordCut
            // 
            this.btnRecordCut.BeginGroup = true;
            this.btnRecordCut.Enabled = false;
            this.btnRecordCut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordCut.GlobalName = "btnCut";
            this.btnRecordCut.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordCut.Image")));
            this.btnRecordCut.ImagePaddingHorizontal = 8;
            this.btnRecordCut.Name = "btnRecordCut";
            this.btnRecordCut.Text = " Cut";
            this.btnRecordCut.MouseHover += new System.EventHandler(this.btnCut_MouseHover);
            this.btnRecordCut.Click += new System.EventHandler(this.OnEditCut_Click);
            // 
            // btnRecordCopy
            // 
            this.btnRecordCopy.Enabled = false;
            this.btnRecordCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordCopy.GlobalName = "btnCopy";
            this.btnRecordCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordCopy.Image")));
            this.btnRecordCopy.ImagePaddingHorizontal = 8;
            this.btnRecordCopy.Name = "btnRecordCopy";
            this.btnRecordCopy.Text = " Copy";
            this.btnRecordCopy.MouseHover += new System.EventHandler(this.btnCopy_MouseHover);
            this.btnRecordCopy.Click += new System.EventHandler(this.OnEditCopy_Click);
            // 
            // btnRecordPaste
            // 
            this.btnRecordPaste.Enabled = false;
            this.btnRecordPaste.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPaste.GlobalName = "btnPaste";
            this.btnRecordPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordPaste.Image")));
            this.btnRecordPaste.ImagePaddingHorizontal = 8;
            this.btnRecordPaste.Name = "btnRecordPaste";
            this.btnRecordPaste.Text = " Paste";
            this.btnRecordPaste.MouseHover += new System.EventHandler(this.btnPaste_MouseHover);
            this.btnRecordPaste.Click += new System.EventHandler(this.OnEditPaste_Click);
            // 
            // btnRecordLayouts
            // 
            this.btnRecordLayouts.AutoExpandOnClick = true;
            this.btnRecordLayouts.BeginGroup = true;
            this.btnRecordLayouts.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordLayouts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayouts.GlobalName = "btnLayouts";
            this.btnRecordLayouts.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordLayouts.Image")));
            this.btnRecordLayouts.ImagePaddingHorizontal = 8;
            this.btnRecordLayouts.Name = "btnRecordLayouts";
            this.btnRecordLayouts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordLayoutsBasic,
            this.btnRecordLayoutsDiscussion,
            this.btnRecordLayoutsNoteTaker,
            this.btnRecordLayoutsPresenter,
            this.btnRecordLayoutsRecorder,
            this.btnRecordLayoutsStandard,
            this.btnRecordLayoutsManageLayouts,
            this.btnRecordLayoutsSaveLayout});
            this.btnRecordLayouts.Text = " Layouts";
            this.btnRecordLayouts.MouseHover += new System.EventHandler(this.btnLayouts_MouseHover);
            // 
            // btnRecordLayoutsBasic
            // 
            this.btnRecordLayoutsBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsBasic.GlobalName = "mnuViewLayoutsBasic";
            this.btnRecordLayoutsBasic.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsBasic.Name = "btnRecordLayoutsBasic";
            this.btnRecordLayoutsBasic.Tag = "1";
            this.btnRecordLayoutsBasic.Text = "Basic";
            this.btnRecordLayoutsBasic.Click += new System.EventHandler(this.OnLayoutsBasic_Click);
            // 
            // btnRecordLayoutsDiscussion
            // 
            this.btnRecordLayoutsDiscussion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsDiscussion.GlobalName = "mnuViewLayoutsDiscussion";
            this.btnRecordLayoutsDiscussion.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsDiscussion.Name = "btnRecordLayoutsDiscussion";
            this.btnRecordLayoutsDiscussion.Tag = "1";
            this.btnRecordLayoutsDiscussion.Text = "Discussion";
            this.btnRecordLayoutsDiscussion.Click += new System.EventHandler(this.OnLayoutsDiscussion_Click);
            // 
            // btnRecordLayoutsNoteTaker
            // 
            this.btnRecordLayoutsNoteTaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsNoteTaker.GlobalName = "mnuViewLayoutsNoteTaker";
            this.btnRecordLayoutsNoteTaker.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsNoteTaker.Name = "btnRecordLayoutsNoteTaker";
            this.btnRecordLayoutsNoteTaker.Tag = "1";
            this.btnRecordLayoutsNoteTaker.Text = "Note Taker";
            this.btnRecordLayoutsNoteTaker.Click += new System.EventHandler(this.OnLayoutsNoteTaker_Click);
            // 
            // btnRecordLayoutsPresenter
            // 
            this.btnRecordLayoutsPresenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsPresenter.GlobalName = "mnuViewLayoutsPresenter";
            this.btnRecordLayoutsPresenter.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsPresenter.Name = "btnRecordLayoutsPresenter";
            this.btnRecordLayoutsPresenter.Tag = "1";
            this.btnRecordLayoutsPresenter.Text = "Presenter";
            this.btnRecordLayoutsPresenter.Click += new System.EventHandler(this.OnLayoutsPresenter_Click);
            // 
            // btnRecordLayoutsRecorder
            // 
            this.btnRecordLayoutsRecorder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsRecorder.GlobalName = "mnuViewLayoutsAudio";
            this.btnRecordLayoutsRecorder.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsRecorder.Name = "btnRecordLayoutsRecorder";
            this.btnRecordLayoutsRecorder.Tag = "1";
            this.btnRecordLayoutsRecorder.Text = "Recorder";
            this.btnRecordLayoutsRecorder.Click += new System.EventHandler(this.OnLayoutsRecorder_Click);
            // 
            // btnRecordLayoutsStandard
            // 
            this.btnRecordLayoutsStandard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsStandard.GlobalName = "mnuViewLayoutsStandard";
            this.btnRecordLayoutsStandard.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsStandard.Name = "btnRecordLayoutsStandard";
            this.btnRecordLayoutsStandard.Tag = "1";
            this.btnRecordLayoutsStandard.Text = "Standard";
            this.btnRecordLayoutsStandard.Click += new System.EventHandler(this.OnLayoutsStandard_Click);
            // 
            // btnRecordLayoutsManageLayouts
            // 
            this.btnRecordLayoutsManageLayouts.BeginGroup = true;
            this.btnRecordLayoutsManageLayouts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsManageLayouts.GlobalName = "btnManageLayouts";
            this.btnRecordLayoutsManageLayouts.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsManageLayouts.Name = "btnRecordLayoutsManageLayouts";
            this.btnRecordLayoutsManageLayouts.Tag = "0";
            this.btnRecordLayoutsManageLayouts.Text = "Manage Layouts...";
            this.btnRecordLayoutsManageLayouts.Click += new System.EventHandler(this.OnManageLayouts_Click);
            // 
            // btnRecordLayoutsSaveLayout
            // 
            this.btnRecordLayoutsSaveLayout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordLayoutsSaveLayout.GlobalName = "btnSaveLayout";
            this.btnRecordLayoutsSaveLayout.ImagePaddingHorizontal = 8;
            this.btnRecordLayoutsSaveLayout.Name = "btnRecordLayoutsSaveLayout";
            this.btnRecordLayoutsSaveLayout.Tag = "0";
            this.btnRecordLayoutsSaveLayout.Text = "Save Layout As...";
            this.btnRecordLayoutsSaveLayout.Click += new System.EventHandler(this.OnSaveLayout_Click);
            // 
            // btnRecordPods
            // 
            this.btnRecordPods.AutoExpandOnClick = true;
            this.btnRecordPods.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecordPods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPods.GlobalName = "btnPods";
            this.btnRecordPods.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordPods.Image")));
            this.btnRecordPods.ImagePaddingHorizontal = 8;
            this.btnRecordPods.Name = "btnRecordPods";
            this.btnRecordPods.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRecordPodsActionItems,
            this.btnRecordPodsAgenda,
            this.btnRecordPodsAudio,
            this.btnRecordPodsInvitedParticipants,
            this.btnRecordPodsKeyPoints,
            this.btnRecordPodsMeetingFiles,
            this.btnRecordPodsMeetingNotes,
            this.btnRecordPodsPastMeetings,
            this.btnRecordPodsPresentation});
            this.btnRecordPods.Text = " Pods";
            this.btnRecordPods.PopupShowing += new System.EventHandler(this.btnRecordPods_PopupShowing);
            this.btnRecordPods.MouseHover += new System.EventHandler(this.btnPods_MouseHover);
            // 
            // btnRecordPodsActionItems
            // 
            this.btnRecordPodsActionItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsActionItems.GlobalName = "mnuViewPodsAction";
            this.btnRecordPodsActionItems.ImagePaddingHorizontal = 8;
            this.btnRecordPodsActionItems.Name = "btnRecordPodsActionItems";
            this.btnRecordPodsActionItems.Text = "Action Items";
            this.btnRecordPodsActionItems.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnRecordPodsAgenda
            // 
            this.btnRecordPodsAgenda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsAgenda.GlobalName = "mnuViewPodsAgenda";
            this.btnRecordPodsAgenda.ImagePaddingHorizontal = 8;
            this.btnRecordPodsAgenda.Name = "btnRecordPodsAgenda";
            this.btnRecordPodsAgenda.Text = "Agenda";
            this.btnRecordPodsAgenda.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnRecordPodsAudio
            // 
            this.btnRecordPodsAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsAudio.GlobalName = "mnuViewPodsAudio";
            this.btnRecordPodsAudio.ImagePaddingHorizontal = 8;
            this.btnRecordPodsAudio.Name = "btnRecordPodsAudio";
            this.btnRecordPodsAudio.Text = "Audio";
            this.btnRecordPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnRecordPodsInvitedParticipants
            // 
            this.btnRecordPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.btnRecordPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.btnRecordPodsInvitedParticipants.Name = "btnRecordPodsInvitedParticipants";
            this.btnRecordPodsInvitedParticipants.Text = "Invited Participants";
            this.btnRecordPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnRecordPodsKeyPoints
            // 
            this.btnRecordPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnRecordPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.btnRecordPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.btnRecordPodsKeyPoints.Name = "btnRecordPodsKeyPoints";
            this.btnRecordPodsKeyPoints.Text = "Key Points / Decisions";
        }
        #endregion
    }
	#endregion
}
