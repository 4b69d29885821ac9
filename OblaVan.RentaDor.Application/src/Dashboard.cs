using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Dashboard;
using DevComponents.DotNetBar;
using OblaVan.RentaDor.Dashboard.Controls;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Application
{
    using MeetingRoom = OblaVan.RentaDor.MeetingRoom.MeetingRoom;
	/// <summary>
	/// The Dashboard class represents the default form of the RentaDor application
	/// and provides a means to navigate through the various functions available in the
	/// application.
	/// </summary>
	public class Dashboard : System.Windows.Forms.Form
	{
		#region OpenMeeting

		public delegate void OpenMeetingHandler(OpenMeetingEventArgs ome);
		public event OpenMeetingHandler OpenMeeting;

		#endregion

        #region DashBoardExportMeeting
        public delegate void DashboardExportMeetingHandler(MeetingEntities activeMeetingEntity);
        public event DashboardExportMeetingHandler DashboardExportMeeting;


        #endregion

        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(Dashboard));

        private Thread syncThread;
        private OblaVan.RentaDor.Dashboard.Controls.NavigationPane navigationPane;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
        private System.Windows.Forms.Panel panelRight;
        /// <summary>
        /// Static, so it is shared by every Dashboard in the process. Only the first call to
        /// LoadMyRentaDorView in the process builds and adds the MyCapeTownView. Every later
        /// call, from any instance, only brings the existing view forward.
        /// </summary>
        private static bool firstCall = true;

        private OblaVan.RentaDor.Dashboard.Controls.MeetingView preparedMeetingsView;
        private OblaVan.RentaDor.Dashboard.Controls.MeetingView conductedMeetingsView;
        private OblaVan.RentaDor.Dashboard.Controls.MeetingView allMeetingsView;
        
        private OblaVan.RentaDor.Dashboard.Controls.ActionItemView openActionItemsView;
        private OblaVan.RentaDor.Dashboard.Controls.ActionItemView completedActionItemsView;
        private OblaVan.RentaDor.Dashboard.Controls.ActionItemView myMeetingsActionItemsView;
        private OblaVan.RentaDor.Dashboard.Controls.ActionItemView allActionItemsView;
        private OblaVan.RentaDor.Dashboard.Controls.MyCapeTownView myCapeTownView;
        private MeetingFileView allMeetingFilesView;
        private MeetingFileView lastWeekMeetingFilesView;
        private System.ComponentModel.Container components = null;
        private ArrayList modifiedActionsForIds = new ArrayList();
        private Navigate currentView;
        private ListView activeListView;
        private bool isRefreshPending;

		/// <summary>
		/// Constructor of the Dashboard class which is responsible for intializing the UI of the
		/// application. Calls the MyRentaDorView constructor to instantiate the default view.
		/// </summary>
        public Dashboard()
        {
            // Any failure during setup is logged and swallowed, so the form can still be shown
            // with only part of its UI initialized.
            try
            {
                logger.Debug("Initializing UI");
 
                //Required for Windows Form Designer support
                InitializeComponent();

                //Initializes with the MyRentaDor View
                LoadMyRentaDorView();

                // The handler only records what was saved. All reloading happens in RefreshView,
                // which runs on activation.
                DataManager.DataManager.MeetingSaved += new DataManager.DataManager.MeetingSaveHandler(DataManager_MeetingSaved);

                logger.Debug("Initializing UI complete");
                // The logo is optional. If Images\image01.jpg is missing under the application
                // path, the pane keeps its default.
                string logoPath = Utils.GetApplicationPath() + "\\Images\\image01.jpg";
                if (File.Exists(logoPath))
                {
                    navigationPane.LogoImage = logoPath;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Dashboard constructor", ex);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.navigationPane = new OblaVan.RentaDor.Dashboard.Controls.NavigationPane();
            this.expandableSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelRight = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // navigationPane
            // 
            this.navigationPane.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(176)), ((System.Byte)(203)), ((System.Byte)(246)));
            this.navigationPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationPane.Location = new System.Drawing.Point(0, 0);
            this.navigationPane.Name = "navigationPane";
            this.navigationPane.Size = new System.Drawing.Size(216, 560);
            this.navigationPane.TabIndex = 1;
            this.navigationPane.OptionSelected += new OblaVan.RentaDor.Dashboard.Controls.NavigationPane.OptionSelectedHandler(this.navigationPane_OptionSelected);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(176)), ((System.Byte)(203)), ((System.Byte)(246)));
            this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarLightBorder;
            this.expandableSplitter.Enabled = false;
            this.expandableSplitter.Expandable = false;
            this.expandableSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(236)), ((System.Byte)(248)));
            this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(140)), ((System.Byte)(72)));
            this.expandableSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(204)), ((System.Byte)(136)));
            this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
            this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
            this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(236)), ((System.Byte)(248)));
            this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter.Location = new System.Drawing.Point(216, 0);
            this.expandableSplitter.MinSize = 216;
            this.expandableSplitter.Name = "expandableSplitter";
            this.expandableSplitter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.expandableSplitter.Size = new System.Drawing.Size(4, 560);
            this.expandableSplitter.TabIndex = 2;
            this.expandableSplitter.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(220, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(556, 560);
            this.panelRight.TabIndex = 3;
            // 
            // Dashboard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(776, 560);
            this.ControlBox = false;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.expandableSplitter);
            this.Controls.Add(this.navigationPane);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dashboard";
            this.ShowInTaskbar = false;
            this.Text = "Dashboard";
            this.Load += new System.EventHandler(this.Dashboard_Load);
            this.Activated += new System.EventHandler(this.Dashboard_Activated);
            this.ResumeLayout(false);

		}


		/// <summary>
		/// Get the MeetingEntity of the selected meeting so that a backgroud export thread
		/// can be started to export the meeting to XML and zip it.
		/// </summary>
		/// <returns>
		/// <see cref="MeetingEntity">MeetingEntity</see>
		/// </returns>
		public MeetingEntities GetSelectedMeetingEntityForExport()
		{
			MeetingEntities me = null;
			// Only the three meeting views have an export target. Any other current view returns
			// null.
			switch(CurrentView)
			{
				case Navigate.ConductedMeetings:
                    me = conductedMeetingsView.meetingPreview.ActiveMeetingEntity;
                    break;
				case Navigate.AllMeetings:
                    me = allMeetingsView.meetingPreview.ActiveMeetingEntity;
                    break;
				case Navigate.PreparedMeetings:
                    me = preparedMeetingsView.meetingPreview.ActiveMeetingEntity;
                    break;
			}

			if(me != null)
            {
			    DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                
				// The meeting is reloaded from DataManager by its id, narrowed to int, rather than
				// taken from the preview.
				return dataManager.FetchMeeting((int)me.MeetingId);
            }
            else
            {
			    return me;
            }
		}

		/// <summary>
		/// Used to control the status of the Export To Excel Button depending on 
		/// the view type of the Dashboard and the state of the data displayed.
		/// </summary>
		/// <returns></returns>
		public bool CanExportMeeting()
		{
			// Export is allowed only in a meeting view whose active meeting has IsMSMeeting set.
			// Every other view returns false.
			bool canExportMeeting = false;
            switch(CurrentView)
			{
				case Navigate.ConductedMeetings:
                        try
                        {
                            // With no meeting selected, or the view never created, this chain
                            // throws NullReferenceException. The exception is logged and the
                            // result stays false.
                            if (this.conductedMeetingsView.meetingPreview.ActiveMeetingEntity.IsMSMeeting)
                            {
                                canExportMeeting = true;
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            logger.Error(ex.Message);
                        }
                    break;
				case Navigate.AllMeetings:
                        try
                        {
                            if (this.allMeetingsView.meetingPreview.ActiveMeetingEntity.IsMSMeeting)
                            {
                                canExportMeeting = true;
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            logger.Error(ex.Message);
                        }
                    break;
				case Navigate.PreparedMeetings:
                        try
                        {
                            if (this.preparedMeetingsView.meetingPreview.ActiveMeetingEntity.IsMSMeeting)
                            {
                                canExportMeeting = true;
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            logger.Error(ex.Message);
                        }
                    break;
			}
            return canExportMeeting;
		}
		#endregion

		/// <summary>
		/// Gets and sets the IsRefreshPending flag
		/// </summary>
		public bool IsRefreshPending
		{
			get{ return isRefreshPending; }
			set{ isRefreshPending = value; }
		}

		/// <summary>
		/// Exposes the hyperlink click event so that selecting a hyperlinked meeting will
		/// instantiate the relevant view as well as select the appropriate item.
		/// </summary>
		/// <param name="meetingEntities"></param>
        public void MeetingHyperlinkClickedEvent(MeetingEntities meetingEntities)
		{
            if (meetingEntities != null)
            {
                //Check to see if the linked meeting is in Prepared meeting mode,
                //updatable condition -> meeting start date is >= System.DateTime.Now
                if (meetingEntities.StartDateTime >= DateTime.Now)
                {
                    // Views are created lazily here. Passing true makes RenderMeetingView preset
                    // and add the new view before filling it.
                    if(preparedMeetingsView == null)
                    {
                        preparedMeetingsView = new MeetingView(MeetingType.Prepared);
                        RenderMeetingView(preparedMeetingsView, MeetingType.Prepared, meetingEntities, true);
                    }
                    else
                    {
                        RenderMeetingView(preparedMeetingsView, MeetingType.Prepared, meetingEntities, false);
                    }
                    navigationPane.CheckSelectedButton(Navigate.PreparedMeetings);
                    currentView = Navigate.PreparedMeetings;
                    ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.PreparedMeetings);
                }
                else //Else conducted state irrespective of whether is cached (i.e. an ongoing meeting) or not.
                {
                    // Past meetings open in the All Meetings view, not the Conducted view.
                    if (allMeetingsView == null)
                    {
                        allMeetingsView = new MeetingView(MeetingType.All);
                        RenderMeetingView(allMeetingsView, MeetingType.All, meetingEntities, true);
                    }
                    else
                    {
                        RenderMeetingView(allMeetingsView, MeetingType.All, meetingEntities, false);
                    }
                    navigationPane.CheckSelectedButton(Navigate.AllMeetings);
                    currentView = Navigate.AllMeetings;
                    ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.AllMeetings);
                }
            }
		}

		/// <summary>
		/// Exposes the hyperlink click event so that selecting a hyperlinked actionitem will
		/// instantiate the relevant view as well as select the appropriate item.
		/// </summary>
		/// <param name="actionEntities"></param>
		/// <param name="podType"></param>
		public void ActionItemHyperlinkClickedEvent(ActionEntities actionEntities, bool podType)
		{
			//In case of an actionentity from POD
			if(podType)
			{
				//Selecting the 'Pending Actions' Hyperlink will result in null actionItem and
				//will direct to the Open Action Items View, if there are no items in the list
				//it will remain on the same view, else it will select the first item by default.
				if(actionEntities == null)
				{
					if(openActionItemsView == null)
					{
						openActionItemsView = new ActionItemView(ActionItemType.Open);
						RenderActionItems(openActionItemsView, ActionItemType.Open, null, true);
					}
					else
					{
						RenderActionItems(openActionItemsView, ActionItemType.Open, null, false);
					}
					navigationPane.CheckSelectedButton(Navigate.OpenActionItems);
					// currentView and the Export to Excel state move with the view.
					// CanExportMeeting, RefreshView and the delete handler then act on the list
					// now shown.
					currentView = Navigate.OpenActionItems;
                    ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.OpenActionItems);
				}

				//If the actionentity is not null, check its type and instantiate/refresh view
				//and select item. If status is open, go to open view else go to completed view.
				if(actionEntities != null)
				{
					// Any status other than Open goes to the completed view.
					if(actionEntities.Status == ActionItemStatus.Open)
					{
						if(openActionItemsView == null)
						{
							openActionItemsView = new ActionItemView(ActionItemType.Open);
							RenderActionItems(openActionItemsView, ActionItemType.Open, actionEntities, true);
						}
						else
						{
							RenderActionItems(openActionItemsView, ActionItemType.Open, actionEntities, false);
						}
						navigationPane.CheckSelectedButton(Navigate.OpenActionItems);
						currentView = Navigate.OpenActionItems;
                        ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.OpenActionItems);
					}
					else
					{
						if(completedActionItemsView == null)
						{
							completedActionItemsView = new ActionItemView(ActionItemType.Closed);
							RenderActionItems(completedActionItemsView, ActionItemType.Closed, actionEntities, true);
						}
						else
						{
							RenderActionItems(completedActionItemsView, ActionItemType.Closed, actionEntities, false);
						}
						navigationPane.CheckSelectedButton(Navigate.ClosedActionItems);
						currentView = Navigate.ClosedActionItems;
                        ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.ClosedActionItems);
					}
				}
			}
			//In case of an actionentity from one of the lists
			else
			{
				// On this path the entity must be non-null, since its Type is read directly. A
				// Type of AllActionItems matches no case and leaves the view unchanged.
				switch(actionEntities.Type)
				{
					case ActionItemType.Open:
						if(openActionItemsView == null)
						{
							openActionItemsView = new ActionItemView(ActionItemType.Open);
							RenderActionItems(openActionItemsView, ActionItemType.Open, actionEntities, true);
						}
						else
						{
							RenderActionItems(openActionItemsView, ActionItemType.Open, actionEntities, false);
						}
                        navigationPane.CheckSelectedButton(Navigate.OpenActionItems);
						currentView = Navigate.OpenActionItems;
                        ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.OpenActionItems);
						break;
					case ActionItemType.Closed:
						if(completedActionItemsView == null)
						{
							completedActionItemsView = new ActionItemView(ActionItemType.Closed);
							RenderActionItems(completedActionItemsView, ActionItemType.Closed, actionEntities, true);
						}
						else
						{
							RenderActionItems(completedActionItemsView, ActionItemType.Closed, actionEntities, false);
						}
                        navigationPane.CheckSelectedButton(Navigate.ClosedActionItems);
						currentView = Navigate.ClosedActionItems;
                        ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.ClosedActionItems);
						break;
					case ActionItemType.MyMeetingsActionItems:
						if(myMeetingsActionItemsView == null)
						{
							myMeetingsActionItemsView = new ActionItemView(ActionItemType.MyMeetingsActionItems);
							RenderActionItems(myMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems, actionEntities, true);
						}
						else
						{
							RenderActionItems(myMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems, actionEntities, false);
						}
                        navigationPane.CheckSelectedButton(Navigate.MyMeetingsActionItems);
						currentView = Navigate.MyMeetingsActionItems;
                        ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(Navigate.MyMeetingsActionItems);
						break;
				}
			}

		}

        /// <summary>
        /// Exposes the action item status changed event so that the current action item view
        /// can be refreshed to reflect the change in action item status.
        /// </summary>
        /// <param name="actionItemType">
        /// <see cref="ActionItemType">ActionItemType</see>
        /// </param>
        public void ActionItemStatusChangedEvent(ActionItemType actionItemType)
        {
        	//Check the ActionItemType and set the actionItemsView variable accordingly
        	ActionItemView actionItemsView = null;
        	string panelExHeaderText = String.Empty;
        	
        	// Open and Closed lists are refilled without keeping the selection. The All and My
        	// Meetings lists go through RetainSelection, which reselects the previously selected
        	// item.
        	switch(actionItemType)
        	{
        		case ActionItemType.Open:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForOpenActionItems");
        			actionItemsView = openActionItemsView;
        			break;
        		case ActionItemType.Closed:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForCompletedActionItems");
        			actionItemsView = completedActionItemsView;
        			break;
        		case ActionItemType.AllActionItems:
        		case ActionItemType.MyMeetingsActionItems:
                    RetainSelection(actionItemType);
                    return;
        	}

            if (actionItemsView != null)
            {
                //Suspend layout, reset selected item, refresh list 
                //and resume layout
                this.panelRight.Controls[0].SuspendLayout();
                // BeginUpdate and EndUpdate around the refill keep the ListView from repainting
                // once per item.
                actionItemsView.actionItemList.actionItemsView.BeginUpdate();
                // With a single item listed, the preview is cleared and its toolbars hidden before
                // the refill. Nothing stale stays on screen if that item leaves the list.
                if (actionItemsView.actionItemList.actionItemsView.Items.Count == 1)
                {
                    actionItemsView.actionItemPreview.CleanupBrowserData();
                    actionItemsView.actionItemPreview.HideAllToolbar();
                }
                actionItemsView.actionItemList.FillActionItemsListView();
                actionItemsView.actionItemList.panelEx.Text = panelExHeaderText;
                actionItemsView.actionItemList.actionItemsView.EndUpdate();
                this.panelRight.Controls[0].ResumeLayout(true);
            }
        }

        /// <summary>
        /// Persist the selection in the ActionItemView list once the refresh event is fired.
        /// </summary>
        /// <param name="actionItemType"></param>
        public void RetainSelection(ActionItemType actionItemType)
        {
            //Check the ActionItemType and set the actionItemsView variable accordingly
            ActionItemView actionItemsView = null;
            string panelExHeaderText = string.Empty;
            // Any type other than AllActionItems uses the My Meetings view.
            if (actionItemType == ActionItemType.AllActionItems)
            {
                actionItemsView = allActionItemsView;
                panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForAllActionItems");
            }
            else
            {
                actionItemsView = myMeetingsActionItemsView;
                panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForMyActionItems");
            }

            if (actionItemsView != null)
            {
                if (actionItemsView.actionItemList.actionItemsView.SelectedIndices.Count > 0)
                {
                    // Example: if the selected row's Tag is 42, after the refill the row tagged 42
                    // is selected and focused and every other row is cleared. If no row is tagged
                    // 42 any more, nothing stays selected. Tags must convert to int.
                    int selectedIndex = actionItemsView.actionItemList.actionItemsView.SelectedIndices[0];
                    int selectedActionItemId = Convert.ToInt32(actionItemsView.actionItemList.actionItemsView.Items[selectedIndex].Tag);

                    //Suspend layout, retain selection, refresh list and resume layout
                    this.panelRight.Controls[0].SuspendLayout();
                    actionItemsView.actionItemList.actionItemsView.BeginUpdate();
                    // When called from ActionItemStatusChangedEvent the type is only
                    // AllActionItems or MyMeetingsActionItems, so this branch does not run from
                    // there.
                    if (actionItemType == ActionItemType.Open || actionItemType == ActionItemType.Closed)
                    {
                        if (actionItemsView.actionItemList.actionItemsView.Items.Count == 1)
                        {
                            actionItemsView.actionItemPreview.CleanupBrowserData();
                            actionItemsView.actionItemPreview.HideAllToolbar();
                        }
                    }
                    actionItemsView.actionItemList.FillActionItemsListView();
                    actionItemsView.actionItemList.panelEx.Text = panelExHeaderText;

                    for (int count = 0; count < actionItemsView.actionItemList.actionItemsView.Items.Count; count++)
                    {
                        if (Convert.ToInt32(actionItemsView.actionItemList.actionItemsView.Items[count].Tag) == selectedActionItemId)
                        {
                            actionItemsView.actionItemList.actionItemsView.Items[count].Selected = true;
                            actionItemsView.actionItemList.actionItemsView.Items[count].Focused = true;
                        }
                        else
                        {
                            actionItemsView.actionItemList.actionItemsView.Items[count].Selected = false;
                            actionItemsView.actionItemList.actionItemsView.Items[count].Focused = false;
                        }
                    }

                    actionItemsView.actionItemList.actionItemsView.EndUpdate();
                    this.panelRight.Controls[0].ResumeLayout(true);
                }
                else
                {
                    //Suspend layout, reset selected item, refresh list 
                    //and resume layout
                    this.panelRight.Controls[0].SuspendLayout();
                    actionItemsView.actionItemList.actionItemsView.BeginUpdate();
                    if(actionItemsView.actionItemList.actionItemsView.Items.Count == 1)
                    {
                        actionItemsView.actionItemPreview.CleanupBrowserData();
                        actionItemsView.actionItemPreview.HideAllToolbar();
                    }
                    actionItemsView.actionItemList.FillActionItemsListView();
                    actionItemsView.actionItemList.panelEx.Text = panelExHeaderText;
                    actionItemsView.actionItemList.actionItemsView.EndUpdate();
                    this.panelRight.Controls[0].ResumeLayout(true);
                }
            }
        }

		/// <summary>
		/// Method to render items in an ActionItemsView instance
		/// </summary>
		/// <param name="actionItemsView"></param>
		/// <param name="selectableActionEntity"></param>
		/// <param name="actionItemType"></param>
		/// <param name="isNewInstance"></param>
		public void RenderActionItems(Object actionItemsView, ActionItemType actionItemType, ActionEntities selectableActionEntity, bool isNewInstance)
		{
			//In case the action items view is completely new and does not exist
			//either load it freshly or preset items so that it can be reused
			ActionItemView actionItemsViewNew = actionItemsView as ActionItemView;
			// Presetting subscribes the view's events with += and never removes them, and adding
			// puts the view into panelRight. Pass true only once per view instance, or its
			// handlers fire twice and the view is added a second time.
			if(isNewInstance)
			{
				PresetActionItemsView(actionItemsViewNew, actionItemType);
				AddActionItemsView(actionItemsViewNew.GetType().ToString(), actionItemType);
			}

			//Suspend layout of containers, refresh list and re-enable layout
			panelRight.Controls[0].SuspendLayout();
			actionItemsViewNew.SuspendLayout();
			actionItemsViewNew.actionItemList.SuspendLayout();

			actionItemsViewNew.actionItemPreview.CleanupBrowserData();
			actionItemsViewNew.actionItemList.FillActionItemsListView();

			string panelExHeaderText = string.Empty;
			switch(actionItemType)
			{
				case ActionItemType.Open:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForOpenActionItems");
					break;
				case ActionItemType.Closed:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForCompletedActionItems");
					break;
				case ActionItemType.AllActionItems:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForAllActionItems");
					break;
				case ActionItemType.MyMeetingsActionItems:
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForMyActionItems");
					break;
			}
			actionItemsViewNew.actionItemList.panelEx.Text = panelExHeaderText;
			
			// The selection is applied after the refill so it matches an item in the new list. A
			// null entity skips it.
			if (selectableActionEntity != null)
			{
				actionItemsViewNew.actionItemList.SelectItemInListView(selectableActionEntity);
			}

			//Load the relevant action items view type, if it already exists
			LoadActionItemsView(actionItemsViewNew.GetType().ToString(), actionItemType);

			actionItemsViewNew.actionItemList.ResumeLayout();
			actionItemsViewNew.ResumeLayout();
			panelRight.Controls[0].ResumeLayout();

            // Focus is set after layout resumes, and only on the first selected item.
            if (actionItemsViewNew.actionItemList.actionItemsView.SelectedItems.Count > 0)
            {
                actionItemsViewNew.actionItemList.actionItemsView.SelectedItems[0].Focused = true;
            }

            //If the listview has still zero items then hide the footer toolbar
            if (actionItemsViewNew.actionItemList.actionItemsView.Items.Count == 0)
            {
                actionItemsViewNew.actionItemPreview.HideAllToolbar();
            }

            actionItemsViewNew.actionItemList.Focus();
		}


		/// <summary>
		/// Method to render items in a MeetingsView instance
		/// </summary>
		/// <param name="meetingsView"></param>
		/// <param name="selectableMeetingEntity"></param>
		/// <param name="meetingType"></param>
		/// <param name="isNewInstance"></param>
		public void RenderMeetingView(Object meetingsView, MeetingType meetingType, MeetingEntities selectableMeetingEntity, bool isNewInstance)
		{
            MeetingView meetingsViewNew = meetingsView as MeetingView;
            	
			//In case the meetings view is completely new and does not exist
			//either load it freshly or preset items so that it can be reused
			if(isNewInstance)
			{
				// Same rule as for action items: true only for a view that has never been preset
				// or added. A second preset doubles every preview handler.
				PresetMeetingsView(meetingsViewNew, meetingType);
				AddMeetingsView(meetingsViewNew.GetType().ToString(), meetingType);
			}

			//Suspend layout of containers, refresh list and re-enable layout
			panelRight.SuspendLayout();
			panelRight.Controls[0].SuspendLayout();
			meetingsViewNew.SuspendLayout();
			meetingsViewNew.meetingList.SuspendLayout();
			// This BeginUpdate is matched by the EndUpdate near the end. Both must stay on the
			// same path so the list repaints again.
			meetingsViewNew.meetingList.meetingsView.BeginUpdate();

			//Clear browsers
			meetingsViewNew.meetingPreview.CleanupBrowserData();

			//Populate items in list
			string panelExHeaderText = string.Empty;
			switch(meetingType)
			{
				case MeetingType.Prepared:
					meetingsViewNew.meetingList.FillPreparedMeetingsListView();
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForPreparedMeetings");
					break;
				case MeetingType.Conducted:
					meetingsViewNew.meetingList.FillConductedMeetingsListView();
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForConductedMeetings");
					break;
				case MeetingType.All:
					meetingsViewNew.meetingList.FillAllMeetingListView();
                    panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextForAllMeetings");
					break;
			}
			meetingsViewNew.meetingList.panelEx.Text = panelExHeaderText;
			
			//Select Item in List and call ItemSelected event
			//to refresh the Preview pane
			if (selectableMeetingEntity != null)
			{
				meetingsViewNew.meetingList.SelectItemInListView(selectableMeetingEntity);
			}

			//Load the relevant meetings view type, if it already exists
			LoadMeetingsView(meetingsViewNew.GetType().ToString(), meetingType);

			//If the listview has still zero items then hide the footer toolbar
            if (meetingsViewNew.meetingList.meetingsView.Items.Count == 0)
			{
				meetingsViewNew.meetingPreview.HideAllToolbar();
			}
	

			//Resume layout of all containers
			meetingsViewNew.meetingList.meetingsView.EndUpdate();
			meetingsViewNew.meetingList.ResumeLayout();
			meetingsViewNew.ResumeLayout();
			panelRight.Controls[0].ResumeLayout();
			panelRight.ResumeLayout();


            meetingsViewNew.meetingList.Focus();
		}

		/// <summary>
		/// Since the individual views as single entities, the container in this case being
		/// the panelRight, need to be set to Fill the entire content area.
		/// </summary>
		public void FillControl()
		{
			// Needs at least one child in panelRight, or Controls[0] below throws. With more than
			// one child the front view at index 0 is removed, and whatever then sits at index 0 is
			// docked to fill.
			if(panelRight.Controls.Count > 1)
			{
				panelRight.Controls.RemoveAt(0);
			}
			panelRight.Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;
		}

		/// <summary>
		/// Method to handle the event when a view(Navigate) is seelcted from the NavigationPane
		/// </summary>
		/// <param name="option"></param>
		public void navigationPane_OptionSelected(NavigationEventArgs ne)
		{
			switch(ne.Option)
			{
				case Navigate.CreateNewMeeting:
					// Nothing happens when no one handles OpenMeeting.
					if(OpenMeeting != null)
					{
						// Clicking on new Meeting must necessarily be an independent meeting
						// with no attendees/chairs or a pim meeting.
						MeetingEntities me = new MeetingEntities();
						// A new meeting starts out scheduled for the current time and opens in
						// editing mode.
						me.ScheduledStartDateTime = DateTime.Now;

						OpenMeeting(new OpenMeetingEventArgs(me, enumMeetingRoomMode.EditingMode));
					}
					break;
				case Navigate.OpenActionItems:
					if(openActionItemsView == null)
					{
						openActionItemsView = new ActionItemView(ActionItemType.Open);
						RenderActionItems(openActionItemsView, ActionItemType.Open, null, true);
					}
					else
					{
						//Get currently selected ActionEntity from corresponding
						//ActionItemView.
						ActionEntities selectedActionEntity = openActionItemsView.actionItemPreview.ActiveActionEntity;
						//Call RenderActionItems
						RenderActionItems(openActionItemsView, ActionItemType.Open, selectedActionEntity, false);
                        if (openActionItemsView.actionItemList.actionItemsView.SelectedItems.Count > 0)
                        {
                            openActionItemsView.actionItemList.actionItemsView.SelectedItems[0].Selected = true;
                        }
                        openActionItemsView.actionItemList.actionItemsView.Refresh();
					}
					break;
				case Navigate.ClosedActionItems:
					if(completedActionItemsView == null)
					{
						completedActionItemsView = new ActionItemView(ActionItemType.Closed);
						RenderActionItems(completedActionItemsView, ActionItemType.Closed, null, true);
					}
					else
					{
						// Passing the preview's active entity reselects the same item after the
						// refill.
						ActionEntities selectedActionEntity = completedActionItemsView.actionItemPreview.ActiveActionEntity;
						RenderActionItems(completedActionItemsView, ActionItemType.Closed, selectedActionEntity, false);
					}
					break;
				case Navigate.AllActionItems:
					if(allActionItemsView == null)
					{
						allActionItemsView = new ActionItemView(ActionItemType.AllActionItems);
						RenderActionItems(allActionItemsView, ActionItemType.AllActionItems, null, true);
					}
					else
					{
						ActionEntities selectedActionEntity = allActionItemsView.actionItemPreview.ActiveActionEntity;
						RenderActionItems(allActionItemsView, ActionItemType.AllActionItems, selectedActionEntity, false);
					}
					break;
				case Navigate.MyMeetingsActionItems:
					if(myMeetingsActionItemsView == null)
					{
						myMeetingsActionItemsView = new ActionItemView(ActionItemType.MyMeetingsActionItems);
						RenderActionItems(myMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems, null, true);
					}
					else
					{
						ActionEntities selectedActionEntity = myMeetingsActionItemsView.actionItemPreview.ActiveActionEntity;
						RenderActionItems(myMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems, selectedActionEntity, false);
					}
					break;
				case Navigate.AllMeetings:
					if(allMeetingsView == null)
					{
						allMeetingsView = new MeetingView(MeetingType.All);
						RenderMeetingView(allMeetingsView, MeetingType.All, null, true);
					}
					else
					{
						//Get the currently selected meeting in the corresponding list
						MeetingEntities selectedMeetingEntity = allMeetingsView.meetingPreview.ActiveMeetingEntity;
						//Call RenderMeetingView
						RenderMeetingView(allMeetingsView, MeetingType.All, selectedMeetingEntity, false);
					}
					break;
				case Navigate.ConductedMeetings:
					if(conductedMeetingsView == null)
					{
						conductedMeetingsView = new MeetingView(MeetingType.Conducted);
						RenderMeetingView(conductedMeetingsView, MeetingType.Conducted, null, true);
					}
					else
					{
						MeetingEntities selectedMeetingEntity = conductedMeetingsView.meetingPreview.ActiveMeetingEntity;
						RenderMeetingView(conductedMeetingsView, MeetingType.Conducted, selectedMeetingEntity, false);
					}
					break;
				case Navigate.PreparedMeetings:
					if(preparedMeetingsView == null)
					{
						preparedMeetingsView = new MeetingView(MeetingType.Prepared);
						RenderMeetingView(preparedMeetingsView, MeetingType.Prepared, null, true);
					}
					else
					{
						MeetingEntities selectedMeetingEntity = preparedMeetingsView.meetingPreview.ActiveMeetingEntity;
						RenderMeetingView(preparedMeetingsView, MeetingType.Prepared, selectedMeetingEntity, false);
					}
					break;
				case Navigate.MyRentaDor:
					//call reader again to refresh view
					myCapeTownView.DisplayBrowserData();
					// The browser content is reloaded on every selection. After the first call,
					// LoadMyRentaDorView only brings the view forward.
					LoadMyRentaDorView();
					break;
				case Navigate.AllMeetingFiles:
					if(allMeetingFilesView == null)
					{
						allMeetingFilesView = new MeetingFileView(MeetingFilesCategory.AllMeetingFiles);
						RenderMeetingFiles(allMeetingFilesView, MeetingFilesCategory.AllMeetingFiles, true);
					}
					else
					{
						RenderMeetingFiles(allMeetingFilesView, MeetingFilesCategory.AllMeetingFiles, false);
					}
					break;
				case Navigate.LastWeekMeetingFiles:
					if(lastWeekMeetingFilesView == null)
					{
						lastWeekMeetingFilesView = new MeetingFileView(MeetingFilesCategory.LastWeeksMeetingFiles);
						RenderMeetingFiles(lastWeekMeetingFilesView, MeetingFilesCategory.LastWeeksMeetingFiles, true);
					}
					else
					{
						RenderMeetingFiles(lastWeekMeetingFilesView, MeetingFilesCategory.LastWeeksMeetingFiles, false);
					}
					break;
			}

            //NavigationEventArgs.Option != CreateNewMeeting and Activated so that
			//the view is persisted across context switching
			if(ne.Option != Navigate.CreateNewMeeting && ne.Option != Navigate.Activated)
			{
				currentView = ne.Option;
                ((RentaDor)ParentForm).ChangeExportToExcelControlStatus(ne.Option);
			}
		}

		/// <summary>
		/// Method to render MeetingFile instance
		/// </summary>
		/// <param name="fileView"></param>
		/// <param name="isNewInstance"></param>
        public void RenderMeetingFiles(object fileView, MeetingFilesCategory category, bool isNewInstance)
		{
			// Must be a MeetingFileView; the as cast gives null for anything else. The other
			// Render* methods have the same rule for their own view type.
			MeetingFileView fileViewNew = fileView as MeetingFileView;
			if(isNewInstance)
			{
				PresetMeetingFilesView(fileView, category);
                AddMeetingFilesView(fileViewNew.GetType().ToString(), category);
			}
			
			//Suspend layout of containers, refresh list and re-enable layout
			fileViewNew.meetingFileList.meetingFileView.BeginUpdate();
			fileViewNew.meetingFileList.SuspendLayout();
			fileViewNew.SuspendLayout();
			panelRight.Controls[0].SuspendLayout();
			
			fileViewNew.meetingFileList.FillListView();
			
			string panelExHeaderText = string.Empty;
			switch(category)
			{
				case MeetingFilesCategory.AllMeetingFiles:
					panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextAllMeetingFiles");
					break;
				case MeetingFilesCategory.LastWeeksMeetingFiles:
					panelExHeaderText = " " + Utils.GetApplicationResourceString("HeaderTextLastWeeksMeetingFiles");
					break;
			}
			fileViewNew.meetingFileList.panelEx.Text = panelExHeaderText;

			//Disable buttons by default in case there are no items in the list
			fileViewNew.meetingFileList.EnableAndDisableButtons();
			
			//Load the relevant meetings view type, if it already exists
			LoadMeetingFilesView(fileViewNew.GetType().ToString(), category);

			//Resume layout of all containers
			panelRight.Controls[0].ResumeLayout();
			fileViewNew.ResumeLayout();
			fileViewNew.meetingFileList.ResumeLayout();
			fileViewNew.meetingFileList.meetingFileView.EndUpdate();

            fileViewNew.meetingFileList.Focus();
		}

		/// <summary>
		/// Gets the current navigation pane of the RentaDor application dashboard.
		/// </summary>
		public OblaVan.RentaDor.Dashboard.Controls.NavigationPane NavigationPane
		{
			get{ return navigationPane; }
		}

		/// <summary>
		/// Gets and sets the CurrentView
		/// </summary>
		public Navigate CurrentView
		{
			// Read by the export checks, RefreshView and the delete handler to decide which view
			// to act on.
			set{ currentView = value; }
			get{ return currentView; }
		}

		/// <summary>
		/// Gets and sets the ActiveListView
		/// </summary>
		public ListView ActiveListView
		{
			set{ activeListView = value; }
			get{ return activeListView; }
		}
		
		/// <summary>
		/// Gets and sets the PreparedMeetingsView
		/// </summary>
		public MeetingView PreparedMeetingsView
		{
			set{ preparedMeetingsView = value; }
			get{ return preparedMeetingsView; }
		}

		/// <summary>
		/// Gets and sets the AllMeetingsView
		/// </summary>
		public MeetingView AllMeetingsView
		{
			set{ allMeetingsView = value; }
			get{ return allMeetingsView; }
		}

		/// <summary>
		/// Gets and sets the ConductedMeetingsView
		/// </summary>
		public MeetingView ConductedMeetingsView
		{
			set{ conductedMeetingsView = value; }
			get{ return conductedMeetingsView; }
		}
		
		/// <summary>
		/// Gets and sets the ActionItemsView
		/// </summary>
		public ActionItemView OpenActionItemsView
		{
			set{ openActionItemsView = value; }
			get{ return openActionItemsView; }
		}

		/// <summary>
		/// Gets and sets the ActionItemsView
		/// </summary>
		public ActionItemView CompletedActionItemsView
		{
			set{ completedActionItemsView = value; }
			get{ return completedActionItemsView; }
		}

		/// <summary>
		/// Gets and sets the ActionItemsView
		/// </summary>
		public ActionItemView AllActionItemsView
		{
			set{ allActionItemsView = value; }
			get{ return allActionItemsView; }
		}

		/// <summary>
		/// Gets and sets the ActionItemsView
		/// </summary>
		public ActionItemView MyMeetingsActionItemsView
		{
			set{ myMeetingsActionItemsView = value; }
			get{ return myMeetingsActionItemsView; }
		}

		/// <summary>
		/// Gets and sets the MyMeetingFilesView
		/// </summary>
		public MeetingFileView AllMeetingFilesView
		{
			set{ allMeetingFilesView = value; }
			get{ return allMeetingFilesView; }
		}

		/// <summary>
		/// Gets and sets the MyMeetingFilesView
		/// </summary>
		public MeetingFileView LastWeekMeetingFilesView
		{
			set{ lastWeekMeetingFilesView = value; }
			get{ return lastWeekMeetingFilesView; }
		}

		#region Private methods
		/// <summary>
		/// Method to instantiate all the views of the Dashboard
		/// to speed up switching between views
		/// </summary>
		private void InstantiateAndPresetAllViews()
		{
			//Instantiate existing views
			myCapeTownView = new OblaVan.RentaDor.Dashboard.Controls.MyCapeTownView();
            // Creates every view up front and presets each one below. Views built here must not
            // later go through a Render* method with isNewInstance true, or their handlers are
            // wired twice.
            logger.Debug("*** MMS Created ***");
            
			preparedMeetingsView = new MeetingView(MeetingType.Prepared);
			conductedMeetingsView = new MeetingView(MeetingType.Conducted);
			allMeetingsView = new MeetingView(MeetingType.All);

			openActionItemsView = new ActionItemView(ActionItemType.Open);
			completedActionItemsView = new ActionItemView(ActionItemType.Closed);
			allActionItemsView = new ActionItemView(ActionItemType.AllActionItems);
			myMeetingsActionItemsView = new ActionItemView(ActionItemType.MyMeetingsActionItems);

			lastWeekMeetingFilesView = new MeetingFileView(MeetingFilesCategory.LastWeeksMeetingFiles);
			allMeetingFilesView = new MeetingFileView(MeetingFilesCategory.AllMeetingFiles);

            logger.Debug("*** Created all dashboard views ***");

			//Preset all views with EventHandlers
			PresetMyRentaDorView();
			PresetMeetingsView(preparedMeetingsView, MeetingType.Prepared);
			PresetMeetingsView(conductedMeetingsView, MeetingType.Conducted);
			PresetMeetingsView(allMeetingsView, MeetingType.All);

			PresetActionItemsView(openActionItemsView, ActionItemType.Open);
			PresetActionItemsView(completedActionItemsView, ActionItemType.Closed);
			PresetActionItemsView(allActionItemsView, ActionItemType.AllActionItems);
			PresetActionItemsView(myMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems);

			PresetMeetingFilesView(lastWeekMeetingFilesView, MeetingFilesCategory.LastWeeksMeetingFiles);
			PresetMeetingFilesView(allMeetingFilesView, MeetingFilesCategory.AllMeetingFiles);
            logger.Debug("*** Completed preset of all dashboard views ***");
		}

		/// <summary>
		/// Method to preset the MyRentaDorView with an hyperlink EventHandler
		/// </summary>
		private void PresetMyRentaDorView()
		{
			if(myCapeTownView != null)
			{
				// Removing before adding leaves exactly one subscription per event, however often
				// this runs. A -= of a handler that was never added does nothing.
				myCapeTownView.MeetingHyperlinkClickedEvent -= new MyCapeTownView.MeetingHyperlinkClicked(MeetingHyperlinkClickedEvent);
				myCapeTownView.ActionItemHyperlinkClickedEvent -= new MyCapeTownView.ActionItemHyperlinkClicked(ActionItemHyperlinkClickedEvent);

				myCapeTownView.MeetingHyperlinkClickedEvent += new MyCapeTownView.MeetingHyperlinkClicked(MeetingHyperlinkClickedEvent);
				myCapeTownView.ActionItemHyperlinkClickedEvent += new MyCapeTownView.ActionItemHyperlinkClicked(ActionItemHyperlinkClickedEvent);
			}
		}

		/// <summary>
		/// Method to preset a MeetingsView with ActionItem hyperlink, Item selected and OpenInMeetingRoom EventHandlers
		/// </summary>
		/// <param name="meetingsView"></param>
		/// <param name="meetingType"></param>
		private void PresetMeetingsView(Object meetingsView, MeetingType meetingType)
		{
			if(meetingsView != null)
			{
                MeetingView meetingsViewNew = meetingsView as MeetingView;
				meetingsViewNew.CurrentMeetingsViewType = meetingType;
				meetingsViewNew.meetingList.InitializeMeetingsListView();
				// These handlers are added without a matching -=, so each call on the same view
				// adds another subscription. RenderMeetingView calls this only when isNewInstance
				// is true.
				meetingsViewNew.meetingPreview.ActionItemHyperlinkClickedEvent += new OblaVan.RentaDor.Dashboard.Controls.MeetingPreview.ActionItemHyperlinkClicked(this.ActionItemHyperlinkClickedEvent);
				meetingsViewNew.meetingPreview.OpenInMeetingRoom += new OblaVan.RentaDor.Dashboard.Controls.MeetingPreview.OpenInMeetingRoomHandler(this.meetingPreview_OpenInMeetingRoom);
                meetingsViewNew.meetingPreview.ExportMeetingEvent += new OblaVan.RentaDor.Dashboard.Controls.MeetingPreview.ExportMeetingHandler(meetingPreview_ExportMeeting);
                meetingsViewNew.meetingPreview.MeetingDeleteEvent += new OblaVan.RentaDor.Dashboard.Controls.MeetingPreview.MeetingDeleteHandler(meetingPreview_MeetingDeleteEvent);
			}
		}

        /// <summary>
        /// After a delete, the current meeting view is reselected through
        /// navigationPane_OptionSelected, so its list is refilled and the deleted meeting drops
        /// out. Other views are left as they are.
        /// </summary>
        void meetingPreview_MeetingDeleteEvent()
        {
            switch (CurrentView)
            {
                case Navigate.PreparedMeetings:
                    this.navigationPane_OptionSelected(new NavigationEventArgs(Navigate.PreparedMeetings, "Prepared Meetings"));
                    break;
                case Navigate.ConductedMeetings:
                    this.navigationPane_OptionSelected(new NavigationEventArgs(Navigate.ConductedMeetings, "Conducted Meetings"));
                    break;
                case Navigate.AllMeetings:
                    this.navigationPane_OptionSelected(new NavigationEventArgs(Navigate.AllMeetings, "All Meetings"));
                    break;
            }
        }

		/// <summary>
		/// Method to preset an ActionItemsView
		/// </summary>
		/// <param name="actionItemsView"></param>
		/// <param name="actionItemType"></param>
		private void PresetActionItemsView(Object actionItemsView, ActionItemType actionItemType)
		{
			if(actionItemsView != null)
			{
                ActionItemView actionItemsViewNew = actionItemsView as ActionItemView;
				actionItemsViewNew.CurrentActionItemsViewType = actionItemType;
				actionItemsViewNew.actionItemList.InitializeActionItemsListView();
				actionItemsViewNew.actionItemPreview.CleanupBrowserData();
				// Added with += only. A second preset of the same view makes every status change
				// refresh the list twice.
				actionItemsViewNew.actionItemPreview.ActionItemStatusChangedEvent += new OblaVan.RentaDor.Dashboard.Controls.ActionItemPreview.ActionItemStausChangedHandler(this.ActionItemStatusChangedEvent);
			}
		}

		/// <summary>
		/// Method to preset a MeetingFilesView
		/// </summary>
		/// <param name="meetingFilesView"></param>
        private void PresetMeetingFilesView(object meetingFilesView, MeetingFilesCategory category)
		{
			if(meetingFilesView != null)
			{
				MeetingFileView meetingFilesViewNew = meetingFilesView as MeetingFileView;
                meetingFilesViewNew.CurrentMeetingFilesViewType = category;
				meetingFilesViewNew.meetingFileList.InitializeMeetingFilesListView();
			}
		}

		/// <summary>
		/// Method to load all the views on the first call so that the application has
		/// a good perceivable performance.
		/// </summary>
		private void LoadAllViewsToRightPanel()
		{
            // Each added view sits behind the ones added before it. The loop below docks every
            // child to fill and brings MyCapeTownView to the front so it is the one shown.
            panelRight.Controls.Add(myCapeTownView);
            panelRight.Controls.Add(preparedMeetingsView);
            panelRight.Controls.Add(conductedMeetingsView);
            panelRight.Controls.Add(allMeetingsView);
			
            panelRight.Controls.Add(openActionItemsView);
            panelRight.Controls.Add(completedActionItemsView);
            panelRight.Controls.Add(allActionItemsView);
            panelRight.Controls.Add(myMeetingsActionItemsView);

            panelRight.Controls.Add(lastWeekMeetingFilesView);
            panelRight.Controls.Add(allMeetingFilesView);
			
			for(int ptr = 0 ; ptr < panelRight.Controls.Count ; ptr++)
			{
				panelRight.Controls[ptr].Dock = DockStyle.Fill;
				if(panelRight.Controls[ptr].ToString() == myCapeTownView.GetType().ToString())
				{
					// BringToFront moves this control to index 0 while the loop continues by
					// index.
					panelRight.Controls[ptr].BringToFront();
				}
			}
		}

        public MyCapeTownView MyCapeTownView
        {
            get
            {
                return myCapeTownView;
            }
        }

		/// <summary>
		/// Method to add a MeetingsView to the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
		private void AddMeetingsView(string objectType, MeetingType viewType)
		{
			switch(viewType)
			{
				case MeetingType.Prepared:
					// Controls.Add appends at the end of the collection, which is the back of the
					// z-order. A newly added view stays hidden until LoadMeetingsView brings it to
					// the front. The objectType argument is not used.
					panelRight.Controls.Add(preparedMeetingsView);
					break;
				case MeetingType.Conducted:
					panelRight.Controls.Add(conductedMeetingsView);
					break;
				case MeetingType.All:
					panelRight.Controls.Add(allMeetingsView);
					break;
			}
		}

		/// <summary>
		/// Method to bring an existing MeetingsView to the front of the
		/// in the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
		private void LoadMeetingsView(string objectType, MeetingType viewType)
		{
			for(int controlIndex = 0 ; controlIndex < panelRight.Controls.Count ; controlIndex++)
			{
				if(panelRight.Controls[controlIndex].ToString() == objectType)
				{
					MeetingView mv = panelRight.Controls[controlIndex] as MeetingView;
					// All three MeetingView instances share one type name, so the type match alone
					// would hit each of them. CurrentMeetingsViewType picks the one that was asked
					// for.
					if(mv.CurrentMeetingsViewType == viewType)
					{
						panelRight.Controls[controlIndex].BringToFront();
					}

				}
			}
		}

		/// <summary>
		/// Method to add a MeetingFilesView to the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
        private void AddMeetingFilesView(string objectType, MeetingFilesCategory viewType)
		{
			switch(viewType)
			{
                case MeetingFilesCategory.AllMeetingFiles:
					panelRight.Controls.Add(allMeetingFilesView);
					break;
                case MeetingFilesCategory.LastWeeksMeetingFiles:
					panelRight.Controls.Add(lastWeekMeetingFilesView);
					break;
			}
		}

		/// <summary>
		/// Method to load an already existing MeetingFilesView in
		/// the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
        private void LoadMeetingFilesView(string objectType, MeetingFilesCategory viewType)
		{
			for(int controlIndex = 0 ; controlIndex < panelRight.Controls.Count ; controlIndex++)
			{
				if(panelRight.Controls[controlIndex].ToString() == objectType)
				{
					MeetingFileView mfv = panelRight.Controls[controlIndex] as MeetingFileView;
					// The two file views share a type, so the category decides which one comes
					// forward.
					if(mfv.CurrentMeetingFilesViewType == viewType)
					{
						panelRight.Controls[controlIndex].BringToFront();
					}
				}
			}
		}

		/// <summary>
		/// Method to add an ActionItemsView to the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
		private void AddActionItemsView(string objectType, ActionItemType viewType)
		{
			switch(viewType)
			{
				case ActionItemType.Open:
					panelRight.Controls.Add(openActionItemsView);
					break;
				case ActionItemType.Closed:
					panelRight.Controls.Add(CompletedActionItemsView);
					break;
				case ActionItemType.AllActionItems:
					panelRight.Controls.Add(allActionItemsView);
					break;
				case ActionItemType.MyMeetingsActionItems:
					panelRight.Controls.Add(myMeetingsActionItemsView);
					break;
			}
		}

		/// <summary>
		/// Method to load an already existing ActionItemsView in 
		/// the panelRight.Controls collection
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="viewType"></param>
		private void LoadActionItemsView(string objectType, ActionItemType viewType)
		{
			for(int controlIndex = 0 ; controlIndex < panelRight.Controls.Count ; controlIndex++)
			{
				if(panelRight.Controls[controlIndex].ToString() == objectType)
				{
					ActionItemView aiv = panelRight.Controls[controlIndex] as ActionItemView;
					// The four action item views share a type; only the one whose
					// CurrentActionItemsViewType matches is brought forward.
					if(aiv.CurrentActionItemsViewType == viewType)
					{
						panelRight.Controls[controlIndex].BringToFront();
					}
				}
			}
		}

		/// <summary>
		/// Method to load myCapeTownView
		/// </summary>
		private void LoadMyRentaDorView()
		{
			if(!firstCall)
			{
				// The string indexer of a ControlCollection finds a child by its Name property,
				// not by its type. This lookup therefore relies on the hosted view carrying the
				// Name "MyCapeTownView".
				panelRight.Controls["MyCapeTownView"].BringToFront();
				return;
			}
			else
			{
				// The flag is cleared before the view is built. If anything below throws, later
				// calls still take the bring-to-front branch.
				firstCall = false;
				myCapeTownView = null;
				myCapeTownView = new OblaVan.RentaDor.Dashboard.Controls.MyCapeTownView();
				string typeName = myCapeTownView.GetType().ToString();
				
				//Preset
				PresetMyRentaDorView();
	
				//Add to Controls list if non existent
				bool found = false;
				// Type matching here and in the Load*View methods compares each child's ToString()
				// with the full type name. A view is found only if its ToString() returns exactly
				// that name.
				for(int count = 0 ; count < panelRight.Controls.Count ; count++)
				{
					if(panelRight.Controls[count].ToString() == typeName)
					{
						// An existing view of the same type is replaced by the newly built
						// instance.
						panelRight.Controls.RemoveAt(count);
						panelRight.Controls.Add(myCapeTownView);
						panelRight.Controls[count].BringToFront();
						found = true;
					}
				}
				if(!found)
				{
					panelRight.Controls.Add(myCapeTownView);
				}

				//Load
				panelRight.SuspendLayout();
				// BringToFront moves a control to index 0 of its parent's collection. So
				// Controls[0] is always whichever view is at the front of panelRight at the moment
				// it is read.
				panelRight.Controls[0].SuspendLayout();
				myCapeTownView.SuspendLayout();

				//Bring to front
				for(int count = 0 ; count < panelRight.Controls.Count ; count++)
				{
					if(panelRight.Controls[count].ToString() == typeName)
					{
						panelRight.Controls[count].BringToFront();
					}
				}
		
				panelRight.ResumeLayout();
				panelRight.Controls[0].ResumeLayout();
				myCapeTownView.ResumeLayout();
			}
		}
		#endregion

		private void Dashboard_Load(object sender, System.EventArgs e)
		{
		}

		public void meetingPreview_OpenInMeetingRoom(MeetingEntities meetingEntities, enumMeetingRoomMode meetingRoomMode)
		{
			// this is one event which actually goes all the way to the application so that the
			// MeetingInProgress can take over.
			if(OpenMeeting != null)
			{
				this.OpenMeeting(new OpenMeetingEventArgs(meetingEntities, meetingRoomMode));
			}
		}

		private void Dashboard_Activated(object sender, System.EventArgs e)
		{
            RefreshView();
		}

        public void RefreshView()
        {
            // Runs on every Activated event. Each return to the dashboard therefore re-applies
            // pending saves and refreshes the current view before the cursor and layout are
            // restored at the end.
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();

            // Get the meeting state info from all the meetings in meetring room.
            Hashtable tbl = (this.ParentForm as RentaDor).meetingRooms;
            ArrayList meetingStateInfoList = new ArrayList();
            
            // Requires the parent to be a RentaDor form. When its meetingRooms table is null,
            // all cache and view refreshing is skipped and only RefreshDashboardActiveView below
            // runs.
            if (tbl != null)
            {
                foreach (object key in tbl.Keys)
                {
                    MeetingRoom mr = tbl[key] as MeetingRoom;

                    // A room without a PIM id is reported with an empty string instead of null.
                    string pimId = "";
                    if (mr.PimId != null)
                    {
                        pimId = mr.PimId;
                    }
                    DateTime scheduledStartTime = mr.ScheduledStartTime;
                    enumMeetingRoomMode mode = mr.MeetingMode;
                    ulong meetingHistoryId = mr.MeetingId;


                    // One entry per open meeting room, handed to DataCollection so it knows which
                    // meetings are in progress. This runs on every activation, even when nothing
                    // was saved.
                    MeetingStateInfo msi = new MeetingStateInfo(pimId, scheduledStartTime, mode, meetingHistoryId);
                    meetingStateInfoList.Add(msi);
                }

                // inform datamanager that these meetings are in progress
                DataCollection.SetMeetingsStateInfo(meetingStateInfoList);

                // this portion is done when RentaDor is activated and became visible,
                // we first update the cached information if the saves happened in other instances.

                if (modifiedActionsForIds.Count > 0)
                {
                    // The queued ids are cleared only after the meetings cache has been refreshed.
                    // While the cache does not exist, or when the refresh throws, they stay queued
                    // and are applied on a later activation.
                    if (DataCollection.previousMeetingsCollection != null)
                    {
                        try
                        {
                            // this one handles the meetings, action items and ai for the itinerary.
                            DataCollection.RefreshMeetingsCache(modifiedActionsForIds);
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            logger.Error("RefreshView", dataManagerException);
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                            // On a data or PIM failure the user sees an error and the method
                            // returns at once. The ids stay queued and the view refresh below is
                            // skipped.
                            return;
                        }
                        catch (PIMAdapterException pimAdapterException)
                        {
                            logger.Error("RefreshView", pimAdapterException);
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
                            return;
                        }
                        // fire the event to refresh the home screen
                        (this.ParentForm as RentaDor).DataCollection_RefreshViewEvent();

                        modifiedActionsForIds.Clear();
                    }

                    // this code handled separately since we had an issue if there were no meetings (earlier refresh was independent of any meetings).
                    if (DataCollection.actionItems != null)
                    {
                        // Action items are reloaded only when something was saved and the action
                        // item collection already exists. This does not depend on the meetings
                        // cache.
                        try
                        {
                            DataCollection.LoadAllActionItemsFromDatabase();
                        }
                        catch (DataManagerException dataManagerException)
                        {
                            logger.Error("From RefreshView() while executing LoadAllActionItemsFromDatabase", dataManagerException);
                            MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                            return;
                        }
                    }

                    (this.ParentForm as RentaDor).SetAIReminder(false, true);
                }


                ActionEntities actionEntity = null;

                // Below refresh view code doesn't require exception handling
                // because don't require the data to be loaded or saved.		
                // find which view we're supposed to refresh.

                switch (CurrentView)
                {
                    // Only the view currently shown is refreshed. Meeting views update the preview
                    // and the in-progress button states. Action item views are refilled with their
                    // active item reselected. File views are left as they are.
                    case Navigate.PreparedMeetings:
                        this.preparedMeetingsView.meetingPreview.RefreshActiveMeetingInBrowser();
                        this.preparedMeetingsView.meetingPreview.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        this.preparedMeetingsView.meetingList.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        break;
                    case Navigate.ConductedMeetings:
                        this.conductedMeetingsView.meetingPreview.RefreshActiveMeetingInBrowser();
                        this.conductedMeetingsView.meetingPreview.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        this.conductedMeetingsView.meetingList.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        break;
                    case Navigate.AllMeetings:
                        this.allMeetingsView.meetingPreview.RefreshActiveMeetingInBrowser();
                        this.allMeetingsView.meetingPreview.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        this.allMeetingsView.meetingList.EnableAndDisableButtonsAsPerMeetingsInProgress();
                        break;
                    case Navigate.OpenActionItems:
                        if (this.OpenActionItemsView == null)
                            break;
                        actionEntity = this.OpenActionItemsView.actionItemPreview.ActiveActionEntity;
                        RenderActionItems(this.OpenActionItemsView, ActionItemType.Open, actionEntity, false);
                        break;
                    case Navigate.ClosedActionItems:
                        if (this.CompletedActionItemsView == null)
                            break;
                        actionEntity = this.CompletedActionItemsView.actionItemPreview.ActiveActionEntity;
                        RenderActionItems(this.CompletedActionItemsView, ActionItemType.Closed, actionEntity, false);
                        break;
                    case Navigate.MyMeetingsActionItems:
                        if (this.MyMeetingsActionItemsView == null)
                            break;
                        actionEntity = this.MyMeetingsActionItemsView.actionItemPreview.ActiveActionEntity;
                        RenderActionItems(this.MyMeetingsActionItemsView, ActionItemType.MyMeetingsActionItems, actionEntity, false);
                        break;
                    case Navigate.AllActionItems:
                        if (this.AllActionItemsView == null)
                            break;
                        actionEntity = this.AllActionItemsView.actionItemPreview.ActiveActionEntity;
                        RenderActionItems(this.AllActionItemsView, ActionItemType.AllActionItems, actionEntity, false);
                        break;
                    default:
                        break;
                    // we don't refresh for the AllMeetingFiles or LastWeekMeetingFiles.	
                }

            }

            // In any case, refresh the myRentaDorView
            (this.ParentForm as RentaDor).RefreshDashboardActiveView();
            this.ResumeLayout();
            this.Cursor = Cursors.Default;

        }

        void DataManager_MeetingSaved(ActionForId actionForId)
        {
            // Saves are only queued here; RefreshView applies them the next time the dashboard is
            // activated. A meeting saved twice is queued twice.
            modifiedActionsForIds.Add(actionForId);
        }

        void meetingPreview_ExportMeeting(MeetingEntities activeMeetingEntity)
        {
            // Forwarded only when the parent has subscribed; otherwise the export request is
            // dropped.
            if (DashboardExportMeeting != null)
            {
                this.DashboardExportMeeting(activeMeetingEntity);
            }
        }
    }
}
