/*
 * Shows meetings in a details ListView and reports the user's choices to the hosting form through
 * two events: ItemSelected for the chosen meeting, and ContextMenuItemSelected for an action
 * picked from a context menu, a double-click or the Delete key. One of the Fill methods loads a
 * list from DataCollection into the meetings field, and FillListView turns it into rows whose Tag
 * is the meeting's position in that list. Every later lookup uses that Tag to map a row back to
 * its MeetingEntities, so sorting rows never breaks the mapping. InitializeMeetingsListView must
 * run before the first fill, because FillListView then looks up the date/time column to install
 * the default sorter. Both events are raised without a null check, so the host must attach
 * handlers before rows can be selected or menus used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	/// <summary>
	/// Summary description for MeetingList.
	/// </summary>
	public class MeetingList : System.Windows.Forms.UserControl
	{
		#region Controls
		/// <summary>
		/// Container that owns the image list and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion //Controls

		#region UIMembers
		public System.Windows.Forms.ListView meetingsView;
		public DevComponents.DotNetBar.PanelEx panelEx;
		#endregion //UIMembers

		#region Declarations
		// This is used to get the LogManager's instance for logging services
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingList));
		/// <summary>
		/// List that row Tags index into; it must be the same list last handed to FillListView, or
		/// Tag lookups reach the wrong meeting or run past the end.
		/// </summary>
		private ArrayList meetings;
		/// <summary>
		/// Decides the list's behaviour: ALL preselects the next upcoming meeting and greys
		/// previous ones, and PREVIOUS starts with a descending date sort.
		/// </summary>
		private MeetingType meetingType;
		/// <summary>
		/// Set once FillListView has installed the default date sorter, so later refills keep
		/// whatever sort the user chose.
		/// </summary>
		private bool initialInvoke = false;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Shared by all columns and toggled on every header click; it starts as SortOrder.None, so
		/// the first click gives Ascending.
		/// </summary>
		private System.Windows.Forms.SortOrder sortOrder;
		/// <summary>
		/// View position (not Tag) of the last selected row, used to restore that selection when
		/// the ListView reports an empty selection.
		/// </summary>
		private int currentSelectedIndex = -1;
		/// <summary>
		/// Stays false until Load, so Resize doesn't touch the columns before the control is
		/// loaded.
		/// </summary>
		private bool controlLoad = false;
		private System.Windows.Forms.ColumnHeader meetingAttachment;
		private System.Windows.Forms.ColumnHeader meetingTitle;
		private System.Windows.Forms.ColumnHeader meetingDateTime;
		private System.Windows.Forms.ColumnHeader meetingLocation;
		private System.Windows.Forms.ColumnHeader meetingProject;
		/// <summary>
		/// Shown for rows whose meeting Type is UPCOMING; the previous-meeting menu below is shown
		/// for PREVIOUS.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuUpcomingMeeting;
		private System.Windows.Forms.ContextMenu contextMenuPreviousMeeting;
		private System.Windows.Forms.MenuItem menuItemEmailUM;
		private System.Windows.Forms.MenuItem menuItemPrintUM;
		private System.Windows.Forms.MenuItem menuItemEmailPM;
		private System.Windows.Forms.MenuItem menuItemPrintPM;
		private System.Windows.Forms.MenuItem menuItemEditMeetingPM;
		private System.Windows.Forms.MenuItem menuItemReviewMeetingPM;
		private System.Windows.Forms.MenuItem menuItemStartMeetingUM;
		private System.Windows.Forms.MenuItem menuItemPrepareMeetingUM;
		/// <summary>
		/// Separator entries in the two context menus.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemDeleteMeetingUM;
		private System.Windows.Forms.MenuItem menuItemDeleteMeetingPM;
		private System.Windows.Forms.MenuItem menuItemExportMeetingPM;
		private System.Windows.Forms.MenuItem menuItemExportMeetingUM;
		#endregion //Declarations

		#region Events
		/// <summary>
		/// Delegate declaration for EventHandler of ListView's ItemSelected event.
		/// It will be fired when a ListViewItem is selected from the ListView.
		/// </summary>
		public delegate void ListViewItemSelectedHandler(MeetingEntities meetingEntities);

		/// <summary>
		/// Delegate declaration for EventHandler of ContextMenu's ItemSelected event.
		/// It will be fired when a MenuItem is selected from the ContextMenu.
		/// </summary>
		public delegate void ContextMenuItemSelectedHandler(MeetingAction meetingAction);

		/// <summary>
		/// Event that gets fired when an item is selected from the ListView.
		/// </summary>
		public event ListViewItemSelectedHandler ItemSelected;

		/// <summary>
		/// Event that gets fired when an item is selected from the ContextMenu.
		/// </summary>
		public event ContextMenuItemSelectedHandler ContextMenuItemSelected;
		#endregion //Events

		#region Constructor
		// Constructor
		public MeetingList(MeetingType meetingType)
		{
			this.meetingType = meetingType;
			InitializeComponent();
			// The Review item stays hidden in the previous-meeting menu even though its click
			// handler is wired.
			menuItemReviewMeetingPM.Visible = false;
		}
		#endregion //Constructor

		#region Class_Functions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Components is created in InitializeComponent, so it is only null if construction
				// failed before that point.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Control_Events

		/// <summary>
		/// Gets the associated MeetingEntity with the selected ListViewItem. If no
		/// items are selected, it returns null.
		/// </summary>
		/// <returns>Returns the selected item's MeetingEntity else returns null.</returns>
		private MeetingEntities GetSelectedMeetingItem()
		{
			// With MultiSelect off, at most one index is selected, so only the first is read.
			System.Windows.Forms.ListView.SelectedIndexCollection listViewSelectedItems = this.meetingsView.SelectedIndices;
			MeetingEntities meetingEntity = null;
			
			// Falls back to the focused row when nothing is selected, and returns null only when
			// neither exists.
			if(listViewSelectedItems.Count != 0)
			{
				int index = listViewSelectedItems[0];
				// The row's Tag, not its view position, indexes meetings; after a re-sort row 0
				// may carry Tag 4 and so map to meetings[4].
				index = (int) this.meetingsView.Items[index].Tag;
				meetingEntity = meetings[index] as MeetingEntities;
			}
			else if( this.meetingsView.FocusedItem != null )
			{
				int index = this.meetingsView.FocusedItem.Index;
				index = (int) this.meetingsView.Items[index].Tag;
				meetingEntity = meetings[index] as MeetingEntities;
			}

			return meetingEntity;
		}

		// This method gets invoked when an item is selected and fires a user event with MeetingEntity as a parameter
		private void meetingsView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing from one row to another can raise this event twice, first with an empty
			// selection and then with the new row, so both cases are handled.
			System.Windows.Forms.ListView.SelectedIndexCollection selectedIndices = this.meetingsView.SelectedIndices;
			//if there are some items in LstView then

			if(selectedIndices.Count != 0)
			{
				int index = selectedIndices[0];
				// Stores the view position before it is replaced by the Tag, because the restore
				// branch below works with view positions.
				currentSelectedIndex = index;
				index = (int) this.meetingsView.Items[index].Tag;
				MeetingEntities meetingEntity = meetings[index] as MeetingEntities;

				// This is done to set the contextmenus according to the type of meeting
				for(int i = 0 ; i < contextMenuUpcomingMeeting.MenuItems.Count; i++)
				{
					this.contextMenuUpcomingMeeting.MenuItems[i].Enabled = true;
				}
				
				for(int i = 0 ; i < contextMenuPreviousMeeting.MenuItems.Count; i++)
				{
					this.contextMenuPreviousMeeting.MenuItems[i].Enabled = true;
				}

				// For a meeting that isn't PREVIOUS, Delete and Export in the upcoming menu stay
				// enabled only when IsMSMeeting is set.
				if (meetingEntity.Type != MeetingType.PREVIOUS)
				{					
					this.menuItemPrepareMeetingUM.Enabled = true;
					this.menuItemDeleteMeetingUM.Enabled = meetingEntity.IsMSMeeting;
					this.menuItemExportMeetingUM.Enabled = meetingEntity.IsMSMeeting;
					
				}

				// Invoking the delegate
				ItemSelected(meetingEntity);
				// Runs after the host has handled ItemSelected; it re-reads the selection and may
				// disable Delete, Edit, Prepare or Start for meetings in progress.
				EnableAndDisableButtonsAsPerMeetingsInProgress();
			}
			else if(currentSelectedIndex >= 0 && currentSelectedIndex < this.meetingsView.Items.Count
				&& this.meetingsView.Items[currentSelectedIndex] != null
				&& this.meetingsView.Items[currentSelectedIndex].Focused == true)
			{
				this.meetingsView.Items[currentSelectedIndex].Selected = true;
				this.meetingsView.Items[currentSelectedIndex].Focused = true;
				this.meetingsView.EnsureVisible(currentSelectedIndex);
			}
			// Focus goes back to the list in every case, so the Delete key reaches ProcessCmdKey.
			this.meetingsView.Focus();
		}
		#endregion //Control_Events

		#region ListView_Related_Functions
		/// <summary>
		/// This function initializes the SmallImageList for the ListView with the LargeImageList created in 
		/// .NET designer
		/// </summary>
		private void InitializeImageList()
		{
			// The order of these four calls fixes image indexes 0 to 3; inserting an image
			// elsewhere shifts the indexes that FillListView assigns.
			imageList.Images.Add(Utils.GetApplicationResourceImage("outlook.png"));
			imageList.Images.Add(Utils.GetApplicationResourceImage("rentador.png"));
			imageList.Images.Add(Utils.GetApplicationResourceImage("quickmeeting.png"));
			imageList.Images.Add(Utils.GetApplicationResourceImage("prepare.png")); // A different image for prepared meetings
			
			this.meetingsView.SmallImageList = imageList;
		}

		/// <summary>
		/// Initializes the meetingsView control and sets its headers.
		/// </summary>
		public void InitializeMeetingsListView()
		{
			//This function initializes the images collection in the ListView.
			this.InitializeImageList();
			// Widths scale with the list font; with Tahoma 8.25 pt, Convert.ToInt32 gives 8, so
			// title is 240, date/time 144, location 200 and project 144 pixels.
			this.meetingAttachment = this.meetingsView.Columns.Add("", Convert.ToInt32(this.meetingsView.Font.SizeInPoints) * 2, 
				System.Windows.Forms.HorizontalAlignment.Left);
			// The icon column's font-based width is replaced by a fixed 22 pixels to fit the
			// 20-pixel-wide images.
			this.meetingAttachment.Width = 22;
			// Column order (icon, title, date/time, location, project) must match the string array
			// built in FillListView.
			this.meetingTitle = this.meetingsView.Columns.Add(Utils.GetApplicationResourceString("MeetingTitleColumn")
				, Convert.ToInt32(this.meetingsView.Font.SizeInPoints) * 30, System.Windows.Forms.HorizontalAlignment.Left);
			this.meetingDateTime = this.meetingsView.Columns.Add(Utils.GetApplicationResourceString("MeetingDateTimeColumn")
				, Convert.ToInt32(this.meetingsView.Font.SizeInPoints) * 18, System.Windows.Forms.HorizontalAlignment.Left);
			this.meetingLocation = this.meetingsView.Columns.Add(Utils.GetApplicationResourceString("MeetingLocationColumn")
				, Convert.ToInt32(this.meetingsView.Font.SizeInPoints) * 25, System.Windows.Forms.HorizontalAlignment.Left);
			this.meetingProject = this.meetingsView.Columns.Add("Project"
				, Convert.ToInt32(this.meetingsView.Font.SizeInPoints) * 18, System.Windows.Forms.HorizontalAlignment.Left);
		}

		/// <summary>
		/// Fills all the meetings in the 'All Meetings' ListView.
		/// </summary>
		public void FillAllMeetingListView()
		{
			// Loads the list through GetPreviousMeetingsCollection; rows are cleared first, so if
			// loading fails the view stays empty while the meetings field keeps its old list.
			if(this.meetingsView != null)
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				this.meetingsView.Items.Clear();
				// Only DataManager and PIMAdapter exceptions are caught here; any other exception
				// reaches the caller.
				try
				{
					this.meetings = DataCollection.GetPreviousMeetingsCollection();
				}
				catch(DataManager.DataManagerException dataManagerExp)
				{
					logger.Error("FillAllMeetingListView", dataManagerExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
					return;
				}
				catch(PIMAdapter.PIMAdapterException pimAdapterExp)
				{
					logger.Error("FillAllMeetingListView", pimAdapterExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"),MessageBoxIcon.Error);
					return;
				}
				finally
				{
					// The finally block restores the cursor before FillListView runs, so the wait
					// cursor isn't shown while rows are built; the next line resets it again
					// afterwards.
					Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
				this.FillListView(this.meetings);
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Fills all the meetings in the 'Prepared Meetings' ListView.
		/// </summary>
		public void FillPreparedMeetingsListView()
		{
			if(this.meetingsView != null)
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
				this.meetingsView.Items.Clear();
				try
				{
					// FillListView runs inside the try, so DataManager or PIMAdapter exceptions it
					// raises are also reported by message box.
					this.meetings = DataCollection.GetPreparedMeetingsCollection();
					this.FillListView(this.meetings);
				}
				catch(DataManager.DataManagerException dataManagerExp)
				{
					logger.Error("FillPreparedMeetingsListView", dataManagerExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
					return;
				}
				catch(PIMAdapter.PIMAdapterException pimAdapterExp)
				{
					logger.Error("FillPreparedMeetingsListView", pimAdapterExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"),MessageBoxIcon.Error);
					return;
				}
				finally
				{
					Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Fills all the meetings in the 'Conducted Meetings' ListView.
		/// </summary>
		public void FillConductedMeetingsListView()
		{
			if(this.meetingsView != null)
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
				this.meetingsView.Items.Clear();
				try
				{
					meetings = DataCollection.GetConductedMeetingsCollection();
					// Drops a quick meeting that is still running before the rows are built, so
					// the Tags match the trimmed list.
					if(meetings != null)
					{
						for(int i=0; i< meetings.Count; i++)
						{
							//eliminate running quick meeting
							if ((meetings[i] as MeetingEntities).IsQuickMeeting)
							{
								if (OblaVan.RentaDor.DataManager.DataCollection.IsRunningQuickMeeting((meetings[i] as MeetingEntities).MeetingId))
								{
									// Only the first running quick meeting found is removed before
									// the loop stops; for [running quick A, B], the list becomes
									// [B] and B gets Tag 0.
									meetings.RemoveAt(i);
									break;
								}
							}
						}
					}

					this.FillListView(this.meetings);

				}
				catch(DataManager.DataManagerException dataManagerExp)
				{
					logger.Error("FillConductedMeetingsListView", dataManagerExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
					Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
				catch(PIMAdapter.PIMAdapterException pimAdapterExp)
				{
					logger.Error("FillConductedMeetingsListView", pimAdapterExp);
					MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"),MessageBoxIcon.Error);
					return;
				}
				
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Fills the ListView with meetings passed as a parameter to it.
		/// </summary>
		/// <param name="meetings">The meetings to show.</param>
		public void FillListView(ArrayList meetings)
		{
			// A null list leaves the view as the caller left it, because the Fill methods clear
			// rows before calling in.
			if(meetings != null)
			{
				int selectedIndex = -1;
				// Starting at DateTime.MaxValue lets the first meeting at or after now become the
				// candidate for preselection.
				DateTime	lastDateTimeOfMeeting = DateTime.MaxValue;
				ListViewItem[] listItems = new ListViewItem[meetings.Count];

				// Filling up the ListView
				for(int i =0 ; i< meetings.Count; i++)
				{
					MeetingEntities meetingEntity = (MeetingEntities) meetings[i];
					// Conducted meetings show and compare their actual start time, and all other
					// meetings use the scheduled start.
					DateTime currMeetingTime = meetingEntity.IsConductedInMS ? meetingEntity.StartDateTime: meetingEntity.ScheduledStartDateTime;
					
					// This is to calculate the upcoming meeting that we need to show selected when the 
					// dialog opens for the first time
					if (this.meetingType == MeetingType.ALL)
					{
						DateTime currentTime = DateTime.Now;

						// Past meetings are never candidates; with now 10:00 and times 9:00, 11:00
						// and 10:30, index 1 is picked and then replaced by index 2 (10:30), the
						// earliest future one.
						if(currMeetingTime >= currentTime)
						{
							if(currMeetingTime < lastDateTimeOfMeeting)
							{
								lastDateTimeOfMeeting = currMeetingTime;
								selectedIndex = i;
							}
							// If these Meetings(of same time) have the same start time then select the latest meeting (which has the greatest scheduled time) 
							// Else the latest meeting is selected since the items are enlisted in an ascending order. 
							else if((currMeetingTime == lastDateTimeOfMeeting) && (i<selectedIndex))
							{
								selectedIndex = i;
							}
						}
					}
					// This formatting is done to convert the Day day mm/dd/yyyy hr:mm:ss format to Day day mmm/dd/yyyy Hr:mm:ss
					int noToBeRemoved = currMeetingTime.DayOfWeek.ToString().Length - 3;
					string meetingDate = currMeetingTime.DayOfWeek.ToString().Remove(3, noToBeRemoved) + " " + currMeetingTime.ToShortDateString() + " " + currMeetingTime.ToShortTimeString();
					string projectName = string.Empty;
					if(meetingEntity.Project != null)
					{
						projectName = meetingEntity.Project.ProjectName;
					}

					// The first entry is the icon column's text, which is replaced below for each
					// kind of meeting.
					string[] listArrayItem = {"", meetingEntity.Subject.ToString()
												  , meetingDate.ToString()
												  , meetingEntity.Location.ToString(),
                                                  projectName
											 };
					listItems[i] = new ListViewItem(listArrayItem);
					ListViewItem currentViewItem = listItems[i];
					// The Tag keeps the meeting's list position with the row when the sorter
					// reorders rows.
					currentViewItem.Tag = i;
					
					// Kinds are tested in order, so a prepared quick meeting gets the prepared
					// image, and a quick MS meeting gets the quick-meeting image.
					if (meetingEntity.Mode == MeetingMode.PREPARED)
					{
						// Image indexes follow the order InitializeImageList adds images: 0
						// outlook, 1 rentador, 2 quickmeeting, 3 prepare.
						currentViewItem.ImageIndex = 3;
						currentViewItem.Text = "   ";
					}
					else if(meetingEntity.IsQuickMeeting)
					{
						currentViewItem.ImageIndex = 2;
						currentViewItem.Text = " ";
					}
					else if(meetingEntity.IsConductedInMS || meetingEntity.IsMSMeeting)
					{
						currentViewItem.ImageIndex = 1;
						currentViewItem.Text = "  ";
					}
					else
					{
						currentViewItem.ImageIndex = 0;
						currentViewItem.Text = "    ";
					}

					// Greying applies only in the ALL list, where past and upcoming meetings
					// appear together.
					if(this.meetingType == MeetingType.ALL && meetingEntity.Type == MeetingType.PREVIOUS)
					{
						currentViewItem.ForeColor = Color.DarkGray;
					}
				}

				this.meetingsView.Items.AddRange(listItems);

				// Only the first fill installs the date sorter; later fills keep whichever
				// comparer the header clicks last set.
				if(initialInvoke == false)
				{
					int indexOfSortingColumn = this.meetingsView.Columns.IndexOf(this.meetingDateTime);
					if (this.meetingType == MeetingType.PREVIOUS)
					{
						this.meetingsView.ListViewItemSorter = new ListViewDateComparer(this.meetingsView.Columns[indexOfSortingColumn].Index,
							SortOrder.Descending);
							
						ListViewSortIconManager.PrintSortIcon(this.meetingsView, indexOfSortingColumn, SortOrder.Descending);
					}
					else
					{
						this.meetingsView.ListViewItemSorter = new ListViewDateComparer(this.meetingsView.Columns[indexOfSortingColumn].Index,
							SortOrder.Ascending);
						ListViewSortIconManager.PrintSortIcon(this.meetingsView, indexOfSortingColumn, SortOrder.Ascending);
					}
					initialInvoke = true;
				}

				// try - catch added to resolve the 'Out of Index' exception arising when we Conduct meeting from prepared meeting tab.
				try
				{
					// Selects the item that should be shown when the list is filled.
					if (this.meetingType == MeetingType.ALL)
					{

						// Selection is found by Tag because the sorter may have moved the chosen
						// meeting's row away from position selectedIndex.
						if(selectedIndex != -1)
						{
							for(int i=0; i<meetingsView.Items.Count; i++)
							{
								if (Convert.ToInt32(meetingsView.Items[i].Tag) == selectedIndex)
								{
									meetingsView.Items[i].Selected = true;							
									meetingsView.Items[i].Focused = true;
									meetingsView.Items[i].EnsureVisible();							
									break;
								}
							}
						}
						else if(meetingsView.Items.Count>0)
						{
							meetingsView.Items[meetingsView.Items.Count - 1].Selected = true;
							meetingsView.Items[meetingsView.Items.Count - 1].Focused = true;
						}
					}
					else
					{
						if(meetingsView.Items .Count> 0)
						{
							// Lists other than ALL select their first row; setting Selected can
							// raise SelectedIndexChanged and so report that meeting to the host.
							meetingsView.Items[0].Selected = true;
							meetingsView.Items[0].Focused = true;
						}
					}

				}
				catch (Exception)
				{
					// Any exception during preselection is only logged, so the filled rows stay
					// and nothing is selected.
					logger.Debug("Could not make the first element selected");
				}
			}
		}

		/// <summary>
		/// Select the item in the list view with matching pimItemId and startTime
		/// </summary>
		/// <param name="meetingEntity">The meeting whose pimItemId and startTime are matched.</param>
		public void SelectItemInListView(MeetingEntities meetingEntity)
		{
			bool found = false;
			// Matching uses PimItemId together with StartDateTime, so occurrences of the same item
			// at different times are told apart.
			string pimItemId = meetingEntity.PimItemId;
			DateTime startTime = meetingEntity.StartDateTime;

			logger.Debug("SelectItemInListView: " + pimItemId);
			int indexOfFoundItemInList;
			// Needs meetings to be loaded by a Fill method first; each meeting that matches has
			// its row selected and every other row deselected.
			for(int i=0;i<meetings.Count;i++)
			{
				if(pimItemId == (meetings[i] as MeetingEntities).PimItemId 
					&& startTime == (meetings[i] as MeetingEntities).StartDateTime)
				{
					found = false;
					indexOfFoundItemInList = i;
					for(int j=0; j<meetingsView.Items.Count; j++)
					{
						if (Convert.ToInt32(meetingsView.Items[j].Tag) == indexOfFoundItemInList)
						{
							found = true;
							meetingsView.Items[j].Selected = true;							
							meetingsView.Items[j].Focused = true;
							meetingsView.Items[j].EnsureVisible();
							logger.Debug("Requested meeting found in the 'All meetings' list");
						}
						else
						{
							meetingsView.Items[j].Selected = false;							
							meetingsView.Items[j].Focused = false;
						}
					}					
				}
				// The search stops at the first match that has a row in the view; a match without
				// a row moves on to the next one.
				if (found)
				{
					break;
				}
			}
		}

		/// <summary>
		///This function determines if the meetings have been in progress on this machine and 
		///enables and disables buttons according to the status
		/// </summary>
		public void EnableAndDisableButtonsAsPerMeetingsInProgress()
		{
			// Only ever disables items; re-enabling happens when the next selection runs through
			// meetingsView_SelectedIndexChanged.
			ArrayList inProgressList = DataCollection.GetInProgressMeetings();
			MeetingEntities meetingEntity = GetSelectedMeetingItem();
			if(meetingEntity == null)
			{
				return;
			}

			// This code checks whether the meeting is in MeetingProgressList that stores all the meetings in progress
			// If so then it disables the delete function from the Context menu options
			if(inProgressList != null)
			{
				for(int i = 0; i < inProgressList.Count; i++)
				{
					MeetingStateInfo meetingProgressState =(MeetingStateInfo)inProgressList[i];
					// Entries with MeetingId 0 are matched only by UniqueId and start time below.
					if (meetingProgressState.MeetingId != 0)
					{
						if(meetingProgressState.MeetingId == meetingEntity.MeetingId)
						{
							// A meeting found in the in-progress list can't be deleted from either
							// menu, and in inProgressMode it can't be edited either.
							this.menuItemDeleteMeetingPM.Enabled = false;
							this.menuItemDeleteMeetingUM.Enabled = false;
							enumMeetingRoomMode meetingMode = meetingProgressState.MeetingMode;
							if (meetingMode == enumMeetingRoomMode.inProgressMode)
							{
								this.menuItemEditMeetingPM.Enabled = false;
							}
						}
					}
					// The loop returns at the first entry without a UniqueId, so entries after it
					// are not checked at all.
					if(meetingProgressState.UniqueId == null)
					{
						return;
					}
					if((meetingProgressState.UniqueId == meetingEntity.PimItemId)
						&& (meetingProgressState.ScheduledStartDateTime == meetingEntity.ScheduledStartDateTime))
					{					
						// Scheduled meetings lose Prepare, and meetings in progress lose both
						// Prepare and Start; other modes change nothing.
						switch( meetingProgressState.MeetingMode)
						{
							case enumMeetingRoomMode.scheduleMode:
								this.menuItemPrepareMeetingUM.Enabled = false;
								break;
							case enumMeetingRoomMode.inProgressMode:
								this.menuItemPrepareMeetingUM.Enabled = false;
								this.menuItemStartMeetingUM.Enabled = false;
								break;
						}														
					}
				}
			}
		}

		private void meetingsView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// If no row has focus, the first row is selected and focused, and no menu is shown for
			// this click.
			if (meetingsView.FocusedItem == null)
			{
				if(meetingsView.Items.Count>0)
				{
					meetingsView.Items[0].Selected = true;							
					meetingsView.Items[0].Focused = true;
				}
				return;
			}
			int index = this.meetingsView.FocusedItem.Index;
			if ( index!= -1)
			{
				// A zero-size rectangle at the pointer turns the Contains check below into a test
				// of whether the click point lies inside the focused row.
				Rectangle clickedItemRect = new Rectangle(new Point(e.X,e.Y), new Size(0,0));
				
				if(e.Button == MouseButtons.Right&& meetingsView.FocusedItem.Bounds.Contains(clickedItemRect))
				{
					
					index = (int) this.meetingsView.Items[index].Tag;
					MeetingEntities meetingEntity = meetings[index] as MeetingEntities;

					// Only UPCOMING and PREVIOUS meetings have a menu; for any other Type, the
					// right-click shows nothing.
					switch (meetingEntity.Type)
					{
						case MeetingType.UPCOMING:
							contextMenuUpcomingMeeting.Show(this.meetingsView, new Point(e.X,e.Y));
							break;
						case MeetingType.PREVIOUS:
							contextMenuPreviousMeeting.Show(this.meetingsView, new Point(e.X,e.Y));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Print Menu item on click;
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Print_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.Print);
		}

		/// <summary>
		/// Both context menus route Email here, so the action alone does not tell which menu it
		/// came from.
		/// </summary>
		private void Email_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.Email);
		}

		private void menuItemPrepareMeetingUM_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.PrepareMeeting); 
		}

		/// <summary>
		/// Shared by Delete in both menus, and raised in the same way by the Delete key in
		/// ProcessCmdKey.
		/// </summary>
		private void menuItemDeleteMeeting_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.DeleteMeeting); 
		}

		private void menuItemStartMeetingUM_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.StartMeeting);
		}

		private void menuItemEditMeetingPM_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.EditMeeting);
		}

		private void menuItemReviewMeetingPM_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.ReviewMeeting);
		}


		/// <summary>
		/// Export in both menus routes here.
		/// </summary>
		private void menuItemExportMeeting_Click(object sender, System.EventArgs e)
		{
			// Invoking the delegate
			ContextMenuItemSelected(MeetingAction.ExportMeeting);
		}

		/// <summary>
		/// Double-click acts on the selected or focused row: prepared meetings raise PrepareMeeting
		/// and MS meetings raise EditMeeting, while any other meeting raises nothing.
		/// </summary>
		private void meetingsView_DoubleClick(object sender, System.EventArgs e)
		{
			MeetingEntities meetingEntity = GetSelectedMeetingItem();
			if(meetingEntity == null)
			{
				return;
			}

			if (meetingEntity.Mode ==  MeetingMode.PREPARED)
			{
				// Invoking the delegate
				ContextMenuItemSelected(MeetingAction.PrepareMeeting); 
			}
			else if(meetingEntity.IsConductedInMS || meetingEntity.IsMSMeeting)
			{
				// Invoking the delegate
				ContextMenuItemSelected(MeetingAction.EditMeeting); // call edit event
			}
		}
		private void MeetingList_Load(object sender, System.EventArgs e)
		{
			controlLoad = true;
		}
		private void MeetingList_Resize(object sender, System.EventArgs e)
		{
			if(controlLoad)
			{
				// A width of -2 makes WinForms size the last column to the remaining width; it is
				// then made 18 pixels narrower.
				meetingsView.Columns[meetingsView.Columns.Count -1].Width = -2;
				meetingsView.Columns[meetingsView.Columns.Count -1].Width=meetingsView.Columns[meetingsView.Columns.Count -1].Width-18;
			}
		}
		private void meetingsView_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			
		}

		private void meetingsView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
												
		}

		private void meetingsView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The order toggles whatever column is clicked, so clicking Title after an ascending
			// Location sort gives a descending Title sort.
			if (sortOrder == SortOrder.Ascending )
			{
				sortOrder = SortOrder.Descending ;
			}
			else
			{
				sortOrder = SortOrder.Ascending ;
			}

			for (int index=0 ; index <this.meetingsView.Columns.Count;index++ )
			{
				// Icons are cleared from every header before the clicked column gets its own.
				ListViewSortIconManager.PrintSortIcon(this.meetingsView , index, SortOrder.None);
			}

			int indexOfSortingColumn = this.meetingsView.Columns.IndexOf(this.meetingDateTime);
			if (e.Column ==indexOfSortingColumn)
			{
				// Setting ListViewItemSorter re-sorts the rows at once; the date column needs the
				// date comparer because its text, such as "Wed" plus a short date, wouldn't sort
				// correctly as plain strings.
				this.meetingsView.ListViewItemSorter = new ListViewDateComparer(e.Column , sortOrder);
			}
			else
			{
				this.meetingsView.ListViewItemSorter = new ListViewStringComparer (e.Column , sortOrder);
			}

			// The icon column is still sorted when clicked but gets no sort arrow.
			if (e.Column != meetingAttachment.Index)
			{
				ListViewSortIconManager.PrintSortIcon(this.meetingsView, e.Column, this.sortOrder); 
			}
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Delete)
			{
				// Either Delete item being enabled is enough; both are set by the selection
				// handlers, so they reflect the last selected meeting.
				if (this.menuItemDeleteMeetingPM.Enabled == true || this.menuItemDeleteMeetingUM.Enabled)
				{
					// Invoking the delegate
					ContextMenuItemSelected(MeetingAction.DeleteMeeting);
					// Returning true consumes the key so it isn't processed further; other keys,
					// or Delete with both items disabled, go to the base class.
					return true;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion //ListView_Related_Functions

		#endregion //Class_Functions

		#region Component_Designer_generated_code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.meetingsView = new System.Windows.Forms.ListView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelEx = new DevComponents.DotNetBar.PanelEx();
			this.contextMenuUpcomingMeeting = new System.Windows.Forms.ContextMenu();
			this.menuItemStartMeetingUM = new System.Windows.Forms.MenuItem();
			this.menuItemPrepareMeetingUM = new System.Windows.Forms.MenuItem();
			this.menuItemExportMeetingUM = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteMeetingUM = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemEmailUM = new System.Windows.Forms.MenuItem();
			this.menuItemPrintUM = new System.Windows.Forms.MenuItem();
			this.contextMenuPreviousMeeting = new System.Windows.Forms.ContextMenu();
			this.menuItemEditMeetingPM = new System.Windows.Forms.MenuItem();
			this.menuItemReviewMeetingPM = new System.Windows.Forms.MenuItem();
			this.menuItemExportMeetingPM = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteMeetingPM = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemEmailPM = new System.Windows.Forms.MenuItem();
			this.menuItemPrintPM = new System.Windows.Forms.MenuItem();

			this.SuspendLayout();
			// 
			// meetingsView
			// 
			this.meetingsView.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.meetingsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.meetingsView.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.meetingsView.ForeColor = System.Drawing.Color.Black;
			this.meetingsView.FullRowSelect = true;
			this.meetingsView.GridLines = true;
			this.meetingsView.HideSelection = false;
			this.meetingsView.Location = new System.Drawing.Point(0, 24);
			this.meetingsView.MultiSelect = false;
			this.meetingsView.Name = "meetingsView";
			this.meetingsView.Size = new System.Drawing.Size(584, 240);
			this.meetingsView.TabIndex = 3;
			this.meetingsView.UseCompatibleStateImageBehavior = false;
			this.meetingsView.View = System.Windows.Forms.View.Details;
			this.meetingsView.DoubleClick += new System.EventHandler(this.meetingsView_DoubleClick);
			this.meetingsView.SelectedIndexChanged += new System.EventHandler(this.meetingsView_SelectedIndexChanged);
			this.meetingsView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.meetingsView_MouseUp);
			this.meetingsView.Layout += new System.Windows.Forms.LayoutEventHandler(this.meetingsView_Layout);
			this.meetingsView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.meetingsView_ColumnClick);
			this.meetingsView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.meetingsView_MouseMove);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(20, 24);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelEx
			// 
			this.panelEx.CanvasColor = System.Drawing.Color.Empty;
			this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelEx.Location = new System.Drawing.Point(0, 0);
			this.panelEx.Name = "panelEx";
			this.panelEx.Size = new System.Drawing.Size(584, 24);
			// 
			// 
			// 
			this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
			this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
			this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(65)), ((System.Byte)(145)));
			this.panelEx.Style.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
			this.panelEx.Style.GradientAngle = 90;
			// 
			// 
			// 
			this.panelEx.StyleMouseDown.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
			this.panelEx.StyleMouseDown.BackColor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
			this.panelEx.StyleMouseDown.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(65)), ((System.Byte)(145)));
			this.panelEx.StyleMouseDown.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
			// 
			// 
			// 
			this.panelEx.StyleMouseOver.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
			this.panelEx.StyleMouseOver.BackColor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
			this.panelEx.StyleMouseOver.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(65)), ((System.Byte)(145)));
			this.panelEx.StyleMouseOver.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
			this.panelEx.TabIndex = 2;
			this.panelEx.Text = "Meeting List";
			// 
			// contextMenuUpcomingMeeting
			// 
			this.contextMenuUpcomingMeeting.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemStartMeetingUM,
																										this.menuItemPrepareMeetingUM,
																										this.menuItemExportMeetingUM,
																										this.menuItemDeleteMeetingUM,
																										this.menuItem2,
																										this.menuItemEmailUM,
																										this.menuItemPrintUM});
			// 
			// menuItemUM
			// 
			this.menuItemStartMeetingUM.Index = 0;
			this.menuItemStartMeetingUM.Text = "Start Meeting";
			this.menuItemStartMeetingUM.Click += new System.EventHandler(this.menuItemStartMeetingUM_Click);
			// 
			// menuItemUM
			// 
			this.menuItemPrepareMeetingUM.Index = 1;
			this.menuItemPrepareMeetingUM.Text = "Prepare Meeting";
			this.menuItemPrepareMeetingUM.Click += new System.EventHandler(this.menuItemPrepareMeetingUM_Click);
			// menuItemUM
			// 
			this.menuItemExportMeetingUM.Index = 2;
			this.menuItemExportMeetingUM.Text = "Export Meeting";
			this.menuItemExportMeetingUM.Click += new System.EventHandler(this.menuItemExportMeeting_Click);
			// 
			// menuItemUM
			// 
			this.menuItemDeleteMeetingUM.Index = 3;
			this.menuItemDeleteMeetingUM.Text = "Delete Meeting";
			this.menuItemDeleteMeetingUM.Click += new System.EventHandler(this.menuItemDeleteMeeting_Click);
			// 
			// menuItemUM
			// 
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// menuItemUM
			// 
			this.menuItemEmailUM.Index = 5;
			this.menuItemEmailUM.Text = "Email";
			this.menuItemEmailUM.Click += new System.EventHandler(this.Email_Click);
			// 
			// menuItemUM
			// 
			this.menuItemPrintUM.Index = 6;
			this.menuItemPrintUM.Text = "Print";
			this.menuItemPrintUM.Click += new System.EventHandler(this.Print_Click);
			// 
			// contextMenuPreviousMeeting
			// 
			this.contextMenuPreviousMeeting.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemEditMeetingPM,
																										this.menuItemReviewMeetingPM,
																										this.menuItemExportMeetingPM,
																										this.menuItemDeleteMeetingPM,
																										this.menuItem1,
																										this.menuItemEmailPM,
																										this.menuItemPrintPM});
			// 
			// menuItemPM
			// 
			this.menuItemEditMeetingPM.Index = 0;
			this.menuItemEditMeetingPM.Text = "Edit Meeting";
			this.menuItemEditMeetingPM.Click += new System.EventHandler(this.menuItemEditMeetingPM_Click);
			// 
			// menuItemPM
			// 
			this.menuItemReviewMeetingPM.Index = 1;
			this.menuItemReviewMeetingPM.Text = "Review Meeting";
			this.menuItemReviewMeetingPM.Click += new System.EventHandler(this.menuItemReviewMeetingPM_Click);
			// 
			// menuItemPM
			// 
			this.menuItemExportMeetingPM.Index = 2;
			this.menuItemExportMeetingPM.Text = "Export Meeting";
			this.menuItemExportMeetingPM.Click += new System.EventHandler(this.menuItemExportMeeting_Click);
			// 
			// menuItemPM
			// 
			this.menuItemDeleteMeetingPM.Index = 3;
			this.menuItemDeleteMeetingPM.Text = "Delete Meeting";
			this.menuItemDeleteMeetingPM.Click += new System.EventHandler(this.menuItemDeleteMeeting_Click);
			// 
			// menuItemPM
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// menuItemPM
			// 
			this.menuItemEmailPM.Index = 5;
			this.menuItemEmailPM.Text = "Email";
			this.menuItemEmailPM.Click += new System.EventHandler(this.Email_Click);
			// 
			// menuItemPM
			// 
			this.menuItemPrintPM.Index = 6;
			this.menuItemPrintPM.Text = "Print";
			this.menuItemPrintPM.Click += new System.EventHandler(this.Print_Click);
			// 
			// MeetingList
			// 
			this.Controls.Add(this.meetingsView);
			this.Controls.Add(this.panelEx);
			this.Name = "MeetingList";
			this.Size = new System.Drawing.Size(584, 264);
			this.Load += new System.EventHandler(this.MeetingList_Load);
			this.Resize += new System.EventHandler(this.MeetingList_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
