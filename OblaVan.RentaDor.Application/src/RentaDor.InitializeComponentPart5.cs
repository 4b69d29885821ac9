/*
 * Finishes the main form's setup: configures view buttons, status bar, tab strip and tray menu,
 * docks controls, wires form events, then closes initialization with EndInit and ResumeLayout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CoreObjects;
using ICSharpCode.SharpZipLib.Zip;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using Dashboard = OblaVan.RentaDor.Dashboard;

using OblaVan.RentaDor.MeetingRoom;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace OblaVan.RentaDor.Application
{
    public partial class RentaDor : System.Windows.Forms.Form
    {

        /// <summary>
        /// All six pod view buttons share the OnViewPods_Click handler, and the tray icon's
        /// double-click reuses the Open RentaDor menu handler.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RentaDor));

            this.btnEditPodsAudio.Name = "btnEditPodsAudio";
            this.btnEditPodsAudio.Text = "Audio";
            this.btnEditPodsAudio.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsInvitedParticipants
            // 
            this.btnEditPodsInvitedParticipants.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsInvitedParticipants.GlobalName = "mnuViewPodsParticipants";
            this.btnEditPodsInvitedParticipants.ImagePaddingHorizontal = 8;
            this.btnEditPodsInvitedParticipants.Name = "btnEditPodsInvitedParticipants";
            this.btnEditPodsInvitedParticipants.Text = "Invited Participants";
            this.btnEditPodsInvitedParticipants.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsKeyPoints
            // 
            this.btnEditPodsKeyPoints.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsKeyPoints.GlobalName = "mnuViewPodsSummary";
            this.btnEditPodsKeyPoints.ImagePaddingHorizontal = 8;
            this.btnEditPodsKeyPoints.Name = "btnEditPodsKeyPoints";
            this.btnEditPodsKeyPoints.Text = "Key Points / Decisions";
            this.btnEditPodsKeyPoints.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsMeetingFiles
            // 
            this.btnEditPodsMeetingFiles.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsMeetingFiles.GlobalName = "mnuViewPodsFiles";
            this.btnEditPodsMeetingFiles.ImagePaddingHorizontal = 8;
            this.btnEditPodsMeetingFiles.Name = "btnEditPodsMeetingFiles";
            this.btnEditPodsMeetingFiles.Text = "Meeting Files";
            this.btnEditPodsMeetingFiles.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsMeetingNotes
            // 
            this.btnEditPodsMeetingNotes.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsMeetingNotes.GlobalName = "mnuViewPodsNotes";
            this.btnEditPodsMeetingNotes.ImagePaddingHorizontal = 8;
            this.btnEditPodsMeetingNotes.Name = "btnEditPodsMeetingNotes";
            this.btnEditPodsMeetingNotes.Text = "Meeting Notes";
            this.btnEditPodsMeetingNotes.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsPastMeetings
            // 
            this.btnEditPodsPastMeetings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsPastMeetings.GlobalName = "mnuViewPodsRecurring";
            this.btnEditPodsPastMeetings.ImagePaddingHorizontal = 8;
            this.btnEditPodsPastMeetings.Name = "btnEditPodsPastMeetings";
            this.btnEditPodsPastMeetings.Text = "Past Meetings";
            this.btnEditPodsPastMeetings.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditPodsPresentation
            // 
            this.btnEditPodsPresentation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditPodsPresentation.GlobalName = "mnuViewPodsPresenter";
            this.btnEditPodsPresentation.ImagePaddingHorizontal = 8;
            this.btnEditPodsPresentation.Name = "btnEditPodsPresentation";
            this.btnEditPodsPresentation.Text = "Presentation";
            this.btnEditPodsPresentation.Click += new System.EventHandler(this.OnViewPods_Click);
            // 
            // btnEditDashboard
            // 
            this.btnEditDashboard.BeginGroup = true;
            this.btnEditDashboard.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditDashboard.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.btnEditDashboard.GlobalName = "btnDashboard";
            this.btnEditDashboard.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDashboard.Image")));
            this.btnEditDashboard.ImagePaddingHorizontal = 8;
            this.btnEditDashboard.Name = "btnEditDashboard";
            this.btnEditDashboard.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.btnEditDashboard.Text = " Dashboard";
            this.btnEditDashboard.MouseHover += new System.EventHandler(this.btnDashboard_MouseHover);
            this.btnEditDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // lblEditMeetingTime
            // 
            this.lblEditMeetingTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEditMeetingTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblEditMeetingTime.GlobalName = "meetingTime";
            this.lblEditMeetingTime.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblEditMeetingTime.Name = "lblEditMeetingTime";
            this.lblEditMeetingTime.PaddingRight = 10;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 204);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(895, 0);
            this.barTopDockSite.TabIndex = 4;
            this.barTopDockSite.TabStop = false;
            // 
            // statusBar
            // 
            this.statusBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.statusBar.Location = new System.Drawing.Point(0, 600);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarFiller,
																						 this.statusBarConnection});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(895, 22);
            this.statusBar.TabIndex = 6;
            // 
            // statusBarFiller
            // 
            this.statusBarFiller.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.statusBarFiller.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarFiller.Name = "statusBarFiller";
            this.statusBarFiller.Width = 842;
            // 
            // statusBarConnection
            // 
            this.statusBarConnection.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarConnection.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarConnection.Icon")));
            this.statusBarConnection.Name = "statusBarConnection";
            this.statusBarConnection.Width = 36;
            // 
            // tabStrip
            // 
            this.tabStrip.AutoSelectAttachedControl = true;
            this.tabStrip.CanReorderTabs = false;

            this.tabStrip.CloseButtonOnTabsVisible = true;
            this.tabStrip.CloseButtonVisible = false;
            this.tabStrip.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.tabStrip.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
            this.tabStrip.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
                                                                             new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(253)), ((System.Byte)(235))), 0F),
                                                                             new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(236)), ((System.Byte)(168))), 0.45F),
                                                                             new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(218)), ((System.Byte)(89))), 0.45F),
                                                                             new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(230)), ((System.Byte)(141))), 1F)});
            this.tabStrip.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(200)), ((System.Byte)(60)));
            this.tabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip.FixedTabSize = new System.Drawing.Size(150, 20);
            this.tabStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tabStrip.Location = new System.Drawing.Point(0, 204);
            this.tabStrip.Name = "tabStrip";
            this.tabStrip.SelectedTab = null;
            this.tabStrip.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tabStrip.Size = new System.Drawing.Size(895, 23);
            this.tabStrip.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabStrip.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabStrip.TabIndex = 7;
            
            this.tabStrip.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabStrip.Text = "tabStrip";
            this.tabStrip.Visible = false;
            // 
            // notifyicon
            // 
            this.notifyIcon.ContextMenu = this.contextMenuTrayIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "RentaDor";
            this.notifyIcon.DoubleClick += new System.EventHandler(this.menuItemOpenRentaDor_Click);
            // 
            // contextMenuTrayIcon
            // 
            this.contextMenuTrayIcon.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemStartQuickMeeting,
																								 this.menuItemSeparator2,
																								 this.menuItemOpenRentaDor,
																								 this.menuItemExit});
            // 
            // menuItemStartQuickMeeting
            // 
            this.menuItemStartQuickMeeting.Index = 0;
            this.menuItemStartQuickMeeting.Text = "Start a QuickMeeting";
            this.menuItemStartQuickMeeting.Click += new System.EventHandler(this.menuItemStartQuickMeeting_Click);
            // 
            // menuItemSeparator2
            // 
            this.menuItemSeparator2.Index = 1;
            this.menuItemSeparator2.Text = "-";
            // 
            // menuItemOpenRentaDor
            // 
            this.menuItemOpenRentaDor.DefaultItem = true;
            this.menuItemOpenRentaDor.Index = 2;
            this.menuItemOpenRentaDor.Text = "Open RentaDor";
            this.menuItemOpenRentaDor.Click += new System.EventHandler(this.menuItemOpenRentaDor_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 3;
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            this.superTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);

            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // RentaDor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(895, 622);
            this.Controls.Add(this.tabStrip);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "RentaDor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RentaDor - ";
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.Load += new System.EventHandler(this.RentaDor_Load);
            this.Activated += new System.EventHandler(this.RentaDor_Activated);
            this.MdiChildActivate += new System.EventHandler(this.RentaDor_MDIChildActivate);
            this.Move += new System.EventHandler(this.RentaDor_OnMove);
            this.Resize += new System.EventHandler(this.RentaDor_OnResize);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuMeetingRoomRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarMeetingRoomRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuMeetingRoomRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarMeetingRoomRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuMeetingRoomPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarMeetingRoomPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarFiller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarConnection)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
