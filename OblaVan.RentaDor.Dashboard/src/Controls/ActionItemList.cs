/*
 * Shows one category of action items in a details ListView and turns user actions on it into
 * events for the hosting code. The owner constructs it with an ActionItemType, calls
 * InitializeActionItemsListView once to build the image list and the column set for that type, and
 * then calls FillActionItemsListView, or FillListView with its own list, to load rows. Each row's
 * Tag holds its position in the actionItems list, so selection, double-click, right-click and
 * status commands map the visible row back to its ActionEntities even after the view is re-sorted.
 * The control edits nothing itself: it raises ActionItemSelected, ContextMenuItemSelected and
 * ChangeStatusOfActiveActionItem, which are invoked without a null check, so handlers must be
 * attached first. Items whose meeting is listed as in progress lose Edit and Delete in the context
 * menus and cannot be edited by double-click.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMManager;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using DevComponents.DotNetBar;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	/// <summary>
	/// Summary description for ActionItemList.
	/// </summary>
	public class ActionItemList : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Receives the data-access errors caught in FillActionItemsListView and GetParentMeeting
        /// before the user sees the failure message.
        /// </summary>
        ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ActionItemList));
		/// <summary>
		/// The list most recently loaded. Every row's Tag is an index into this list, so it must
		/// not be replaced or reordered without refilling the view.
		/// </summary>
		private ArrayList actionItems;
        /// <summary>
        /// Starts false and becomes true after FillListView has applied the default sort once.
        /// Later refills keep whatever sorter is current, including one chosen by a column click.
        /// </summary>
        private bool initialInvoke;
        /// <summary>
        /// Sort direction for column clicks. It starts as SortOrder.None, so the first click flips
        /// it to Ascending.
        /// </summary>
        private SortOrder sortOrder;
        bool controlLoad;
		
		/// <summary>
		/// Selects the column layout, the row contents, the default sort and the initial selection.
		/// It is fixed by the constructor.
		/// </summary>
		private ActionItemType actionItemType;

		//Header for Meeting Subject Column...
		private ColumnHeader meetingSubject;
		//Header for Meeting DueDate Column...
		private ColumnHeader meetingDueDate;
		//Header for Meeting Status Column...
		private ColumnHeader meetingStatus;
		//Header for Meeting Attachment Column...
		private ColumnHeader meetingAttachment;
		//Header for Meeting CompletedDate Column...
		private ColumnHeader meetingCompletedDate;
		//Header for Meeting AssignedDate Column...
		private ColumnHeader meetingAssignedDate;
		//Header for ActionItem Subject Column...
		private ColumnHeader actionItemSubject;
		//Header for ActionItem Owner Column...
		private ColumnHeader actionItemOwner;
		//Header for ActionItem DueDate Column...
		private ColumnHeader actionItemDueDate;
        /// <summary>
        /// The Project column exists in every layout; the Notes column below it is added with width
        /// 0, so it carries the notes text without taking visible space.
        /// </summary>
        private ColumnHeader actionItemProject;
        private ColumnHeader actionItemNotes;
		/// <summary>
		/// Positions matter because code indexes these menus by number. In this menu 0 is Status
		/// with Open and Completed below it, 2 is Edit, 3 is Delete, 5 is Email, 6 is Print and 8
		/// is Edit Meeting, and 1, 4 and 7 are separators.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuAllActionItems;
		/// <summary>
		/// Used for Rollover items. 0 is Status, 2 Edit, 3 Delete, 5 Request Update, 6 Email, 7
		/// Print and 9 Edit Meeting. Edit and Delete share indexes 2 and 3 with the other menu, so
		/// one pair of index writes can toggle both menus.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenuByMeetingActionItems;
		private System.Windows.Forms.MenuItem menuItemRequestUpdateMM;
		private System.Windows.Forms.MenuItem menuItemEmailMM;
		private System.Windows.Forms.MenuItem menuItemPrintMM;
		private System.Windows.Forms.MenuItem menuItemEmailAM;
		private System.Windows.Forms.MenuItem menuItemPrintAM;

		//To hold the image Actionitem status
		private System.Windows.Forms.ImageList imageList;

        //
		// This is the required designer variable
		//
		private System.ComponentModel.IContainer components;

		#region MenuItems
		/// <summary>
		/// Fields ending in AM belong to contextMenuAllActionItems and those ending in MM to
		/// contextMenuByMeetingActionItems. The two Open items share one handler, and so do the two
		/// Completed items.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemStatusAM;
		private System.Windows.Forms.MenuItem menuItemOpenStatusAM;
		private System.Windows.Forms.MenuItem menuItemCompletedStatusAM;
		private System.Windows.Forms.MenuItem menuItemStatusMM;
		private System.Windows.Forms.MenuItem menuItemOpenStatusMM;
		private System.Windows.Forms.MenuItem menuItemCompletedStatusMM;
		private System.Windows.Forms.MenuItem menuItemDeleteAM;
		private System.Windows.Forms.MenuItem menuItemDeleteMM;
		private System.Windows.Forms.MenuItem menuItemSeperatorAM;
		private System.Windows.Forms.MenuItem menuItemEditAM;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemEditMeetingMM;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemEditMeetingAM;
		private System.Windows.Forms.MenuItem menuItemSeperatorMM;
		#endregion

		/// <summary>
		/// The gradient title strip docked above the list.
		/// </summary>
		public DevComponents.DotNetBar.PanelEx panelEx;
		/// <summary>
		/// Single-select, full-row details view. HideSelection is off, so the selected row stays
		/// highlighted while focus is elsewhere.
		/// </summary>
		public System.Windows.Forms.ListView actionItemsView;

        /// <summary>
        /// Raised with the ActionEntities behind the newly selected row, including selections made
        /// in code by FillListView and SelectItemInListView.
        /// </summary>
        public event ListViewItemSelectedHandler ActionItemSelected;
        /// <summary>
        /// Raised by the context menu handlers and by double-click, carrying only the action.
        /// Handlers read the current selection themselves.
        /// </summary>
        public event ContextMenuItemSelectedHandler ContextMenuItemSelected;
        /// <summary>
        /// Raised only when the chosen status differs from the focused item's current status.
        /// </summary>
        public event ChangeStatusOfActiveActionItemHandler ChangeStatusOfActiveActionItem;
        /// <summary>
        /// View position of the last selected row, or -1 before any selection. It lets a click that
        /// clears the selection put it back.
        /// </summary>
        int currentSelectedIndex = -1;
        public delegate void ListViewItemSelectedHandler(ActionEntities meetingEntities);
        public delegate void ContextMenuItemSelectedHandler(ActionItemAction actionItemAction);
        public delegate void ChangeStatusOfActiveActionItemHandler(ActionItemStatus status);
		/// <summary>
		/// Columns and images are not created here; InitializeActionItemsListView has to run before
		/// any fill.
		/// </summary>
		public ActionItemList(ActionItemType actionItemType)
		{
            InitializeComponent();
            this.actionItemType = actionItemType;    
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only on explicit disposal are the designer container's components, such as the image
            // list, released; base disposal runs in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// The order of these adds defines the image indexes FillListView uses: 0 open, 1
		/// completed, 2 overdue. Reordering them changes the icon shown for each state.
		/// </summary>
		private void InitializeImageList()
		{
            this.imageList.Images.Add(Utils.GetApplicationResourceImage("OpenAI.png"));
            this.imageList.Images.Add(Utils.GetApplicationResourceImage("CompletedAI.png"));
            this.imageList.Images.Add(Utils.GetApplicationResourceImage("OverdueAI.png"));
			actionItemsView.SmallImageList = imageList;
		}

		/// <summary>
		/// Works on the focused row, not the selected one. With single selection and the
		/// right-click path, that is the row whose menu was opened.
		/// </summary>
		private void ChangeAIStatus(ActionItemStatus status)
		{
			// Repaints before reading FocusedItem.
			actionItemsView.Refresh();
			if(actionItemsView.FocusedItem == null)
				return;
			int count = actionItemsView.FocusedItem.Index;
			if( count != -1)
			{	
				// Converts the view position to the list position through the Tag, because sorting
				// moves rows but not list entries.
				int index = (int)actionItemsView.Items[count].Tag;
				ActionEntities actionEntities = actionItems[index] as ActionEntities;	
				// Skips the event when the item is null or already has the requested status, so
				// picking the checked entry does nothing.
				if((actionEntities != null) && (actionEntities.Status != status))
				{
					ChangeStatusOfActiveActionItem(status);	
				}
			}
		}

        /// <summary>
        /// Pick up the action Item from meeting Entities corresponding to the selected AI in COntent Panel
        /// </summary>
        /// <returns></returns>
        private ActionEntities GetSelectedActionItem()
        {
            // With MultiSelect off this holds at most one index.
            ListView.SelectedIndexCollection selectedIndices = actionItemsView.SelectedIndices;
            ActionEntities actionEntities = null;
                       
            // Returns null when nothing is selected. Both callers treat null as "do nothing".
            if (selectedIndices.Count != 0)
            {
                int i = selectedIndices[0];
                i = (int)actionItemsView.Items[i].Tag;
                actionEntities = actionItems[i] as ActionEntities;
                
            }
            return actionEntities;
        }

        #region DataBinding
        /// <summary>
        /// Returns the date in Mon 17/02/2005 format
        /// </summary>
        /// <param name="date">Variable</param>
        /// <returns> String</returns>
        private string FormatDateTime(DateTime date)
        {
             // Produces weekday abbreviation plus short date, with the time dropped. For a Monday,
             // "Monday" has 6 letters, so Remove(3, 3) leaves "Mon". The joined string "Mon
             // 17/02/2005 14:30" then splits on spaces into "Mon", "17/02/2005" and "14:30", and
             // only the first two pieces are kept.
             string subitemAssignedDate = "";

            string assignedDate = "";
            assignedDate = date.DayOfWeek.ToString().Remove(3, date.DayOfWeek.ToString().Length - 3) + " " + date.ToShortDateString() + " " + date.ToShortTimeString();
            string[] afterSplit = assignedDate.Split(' ');   
            // Only the first space-separated piece of the date survives, so a culture whose short
            // date pattern contains a space keeps only part of the date.
            subitemAssignedDate = afterSplit[0] + " " + afterSplit[1];
            return subitemAssignedDate;
        }
        
        /// <summary>
        /// Initialize the Column Header of ListView
        /// </summary>
        public void InitializeActionItemsListView()
        {
            // Calling this method more than once adds the images and the whole column set again.
            InitializeImageList();
            if(actionItemType == ActionItemType.Rollover)
            {
                // Widths scale with the list font: Convert.ToInt32 rounds 8.25 points to 8, so
                // this is 16 px and a factor of 17 gives 136 px. The attachment column is then
                // forced to 22 px regardless of font.
                meetingAttachment = actionItemsView.Columns.Add("", 2 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingAttachment.Width = 22;
                // Rollover has nine columns: icon, meeting title, meeting start, owner, item
                // subject, due date, status, project and notes. The row array in FillListView must
                // list the values in this same order.
                meetingSubject = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("MeetingTitleColumn"), 17 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingDueDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("MeetingActualStartDateColumn"), 15 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemOwner = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemOwner"), 10 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemSubject = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemSubjectColumn"), 17 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemDueDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemDueDateColumn"), 12 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingStatus = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemStatusColumn"), 9 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemProject = actionItemsView.Columns.Add("Project", 18 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemNotes = actionItemsView.Columns.Add("Notes", 0, HorizontalAlignment.Left);
                return;
            }
            else if(actionItemType == ActionItemType.LiveMeeting)
            {
                // LiveMeeting shows the completed date in the fourth column where other layouts
                // show status or assigned date. Its subject and due date go into the meeting*
                // fields, and those are what the sort code looks up.
                meetingAttachment = actionItemsView.Columns.Add("", 2 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingAttachment.Width = 22;
                meetingSubject = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemSubjectColumn"), 35 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingDueDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemDueDateColumn"), 13 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingCompletedDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemCompletedDateColumn"), 14 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemProject = actionItemsView.Columns.Add("Project", 18 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemNotes = actionItemsView.Columns.Add("Notes", 0, HorizontalAlignment.Left);
                return;
            }
            else if(actionItemType == ActionItemType.RecentMeeting)
            {
                // RecentMeeting is the LiveMeeting layout with the assigned date in place of the
                // completed date.
                meetingAttachment = actionItemsView.Columns.Add("", 2 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingAttachment.Width = 22;
                meetingSubject = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemSubjectColumn"), 35 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingDueDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemDueDateColumn"), 13 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingAssignedDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemAssignedDateColumn"), 14 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemProject = actionItemsView.Columns.Add("Project", 18 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemNotes = actionItemsView.Columns.Add("Notes", 0, HorizontalAlignment.Left);
                return;
            }
            else
            {
                // Every other type, AllActionItem included, uses this layout. FillListView's
                // default sort for AllActionItem therefore finds its due date column through
                // meetingDueDate.
                meetingAttachment = actionItemsView.Columns.Add("", 2 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingAttachment.Width = 22;
                meetingSubject = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemSubjectColumn"), 35 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingDueDate = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemDueDateColumn"), 13 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                meetingStatus = actionItemsView.Columns.Add(Utils.GetApplicationResourceString("ActionItemStatusColumn"), 9 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemProject = actionItemsView.Columns.Add("Project", 18 * Convert.ToInt32(actionItemsView.Font.SizeInPoints), HorizontalAlignment.Left);
                actionItemNotes = actionItemsView.Columns.Add("Notes", 0, HorizontalAlignment.Left);
                return;
            }            
        }

        /// <summary>
        /// Fill the Actionitem columns
        /// </summary>
        public void FillActionItemsListView()
        {
            // The rows are cleared before loading, so when the data call fails the view is left
            // empty rather than showing stale rows.
            Cursor.Current = Cursors.WaitCursor;
            actionItemsView.Items.Clear();
            try
            {
                DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                // Only the AllActionItem view type is requested. The category itself comes from
                // actionItemType.
                actionItems = DataCollection.GetActionItems(actionItemType, ViewType.AllActionItem);
               	if (actionItems != null)
				{	
					// Stamps each entity with this list's type. The right-click handler later
					// picks its menu from ActionEntities.Type, not from the control's own field.
					for (int i = 0; i < actionItems.Count; i++)
					{
						(actionItems[i] as ActionEntities).Type = actionItemType;
					}
				}
                FillListView(actionItems);
            }
            catch (DataManagerException dmex)
            {
                // A DataManagerException is logged and reported to the user, and the method
                // returns without filling. Other exception types pass through after the finally
                // block restores the cursor.
                logger.Error("FillActionItemsListView", dmex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Stop);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Populate the list view
		/// </summary>
		/// <param name="actionItems">a list containing action items</param>
        public void FillListView(ArrayList actionItems)
        {
            // A null list leaves the view untouched. Clearing is left to FillActionItemsListView.
            if (actionItems == null)
                return;
            int earliestIndex = -1;
            DateTime earliestDueDate = DateTime.MaxValue;
            // One ListViewItem per entity is built first and then added in a single AddRange call.
            ListViewItem[] subitemsMain = new ListViewItem[actionItems.Count];

            for (int i = 0; i < actionItems.Count; i++)
            {
                ActionEntities ae = (ActionEntities)actionItems[i];

                // In the all-items view this tracks the item with the earliest due date at or
                // after now. earliestDueDate starts at DateTime.MaxValue, so the first such item always
                // wins. On equal due dates the earlier item in the list is kept. earliestIndex
                // stays -1 when every due date has passed.
                if (actionItemType == ActionItemType.AllActionItem)
                {
                    // Now is read per item, so the cutoff can move slightly during a long loop.
                    DateTime currenttime = System.DateTime.Now;
                    if (ae.DueDateTime >= currenttime)
                    {
                        if (ae.DueDateTime < earliestDueDate)
                        {
                            earliestDueDate = ae.DueDateTime;
                            earliestIndex = i;
                        }
                        else if (ae.DueDateTime == earliestDueDate)
                        {
                            if (i < earliestIndex)
                                earliestIndex = i;
                        }
                    }
                }

                // ParentMeeting may be null; that case shows the not-applicable text in the
                // meeting columns.
                MeetingEntities meetingEntities = ae.ParentMeeting;

                string status = null;
                if (ae.Status == ActionItemStatus.Completed)
                {
                    status = Utils.GetApplicationResourceString("CompletedStatusMsg");
                }
                else
                {
                    // Any status other than Completed is shown as open here.
                    status = Utils.GetApplicationResourceString("OpenStatusMsg");  //some string like Open etc..
                }

                // DateTime.Today is midnight, so only items due before today become overdue. An
                // open item due at 09:00 today still reads as open at 18:00. Completed items are
                // never marked overdue.
                if ((System.DateTime.Today > ae.DueDateTime) && (status.ToString() == Utils.GetApplicationResourceString("OpenStatusMsg")))
                {   //some string like overDue etc..
                    status = Utils.GetApplicationResourceString("OverdueStatusMsg");
                }

                // Completed and assigned dates are formatted for every item even when the layout
                // shows neither.
                string dueDate = FormatDateTime(ae.DueDateTime);
               
                string completedDate = FormatDateTime(ae.CompletedDateTime);
                string assignedDate = FormatDateTime(ae.AssignedDateTime);
                
                // Stays empty when the item has no project.
                string projectName = string.Empty;
                if (ae.Project != null)
                    projectName = ae.Project.ProjectName;
               

				string meetingDate = string.Empty;
				string meetingName = string.Empty;	
                if (meetingEntities != null)
                {
                    // Uses the actual start when the meeting was conducted and the scheduled start
                    // otherwise. Unlike FormatDateTime, the string here keeps the time of day.
                    DateTime meetingStart = meetingEntities.IsConductedInMS ? meetingEntities.StartDateTime : meetingEntities.ScheduledStartDateTime;
                    meetingDate = meetingStart.DayOfWeek.ToString().Remove(3, meetingStart.DayOfWeek.ToString().Length - 3) + " " + meetingStart.ToShortDateString() + " " + meetingStart.ToShortTimeString();
                    meetingName = meetingEntities.Subject;
                }
				else
				{
					// Both meeting columns show the same not-applicable text when there is no
					// parent meeting.
					meetingDate = meetingName = Utils.GetApplicationResourceString("NotApplicableString");
				}
                if (actionItemType == ActionItemType.Rollover)
                {
                    // Value order must match the column order built for Rollover. The leading
                    // empty string fills the icon column.
                    string[] itemsToDisplayInColumn = { "", meetingName, meetingDate, ae.Owner, ae.Title, dueDate
                                                          , status, projectName, ae.Notes};

                    subitemsMain[i] = new ListViewItem(itemsToDisplayInColumn);
                }
                else if (actionItemType == ActionItemType.LiveMeeting)
                {
                    // The leading empty string fills the icon column; the rest follows the
                    // LiveMeeting column order.
                    string[] itemsToDisplayInColumn = { "", ae.Title.ToString(), dueDate.ToString(),
                                                          completedDate.ToString(),  projectName, ae.Notes
                                                      };
                    subitemsMain[i] = new ListViewItem(itemsToDisplayInColumn);
                }
                else if (actionItemType == ActionItemType.RecentMeeting)
                {
                    string[] itemsToDisplayInColumn = { "", ae.Title.ToString(), dueDate.ToString(),
                                                          assignedDate.ToString(),  projectName, ae.Notes
                                                      };
                    subitemsMain[i] = new ListViewItem(itemsToDisplayInColumn);
                }
                else
                {
                    // Default layout, used by AllActionItem among others. The fourth value is the
                    // status text computed above.
                    string[] itemsToDisplayInColumn = { "", ae.Title.ToString(), dueDate.ToString(),
                                                           status.ToString(),  projectName, ae.Notes
                                                      };
                    subitemsMain[i] = new ListViewItem(itemsToDisplayInColumn);
                }
           

                // Links the row to its position in actionItems. Every lookup from the view back to
                // an entity reads this Tag.
                subitemsMain[i].Tag = i;

                // Picks the icon and gives the first column a distinct blank text: one space for
                // open and two for completed. An overdue row gets three spaces below.
                if (ae.Status == ActionItemStatus.Open)
                {
                    subitemsMain[i].ImageIndex = 0;
                    subitemsMain[i].Text = " ";
                }
                else if (ae.Status == ActionItemStatus.Completed)
                {
                    subitemsMain[i].ImageIndex = 1;
                    subitemsMain[i].Text = "  ";
                }

                // True exactly when the status was switched to overdue above, because the same
                // date test produced it. Such rows are drawn in red with image 2, and this
                // replaces the open icon set just before.
                if ((System.DateTime.Today > ae.DueDateTime) && (status.ToString() == Utils.GetApplicationResourceString("OverdueStatusMsg")))
                {
                    subitemsMain[i].ForeColor = Color.Red;
                    subitemsMain[i].ImageIndex = 2;
                    subitemsMain[i].Text = "   ";
                }

            }

            // Once a sorter exists from an earlier fill or a column click, the view sorts these
            // rows as they are added.
            actionItemsView.Items.AddRange(subitemsMain);
            
            //first time sort has been clicked on duedate column for current action item view
            if (!initialInvoke)
            {

                // IndexOf returns -1 for a column this layout never created, such as
                // meetingCompletedDate outside LiveMeeting. Only the index that fits the current
                // type is used below.
                int index = actionItemsView.Columns.IndexOf(meetingDueDate);
                int indexToUseForCompletedDateOfLiveMeeting = actionItemsView.Columns.IndexOf(meetingCompletedDate);
                int indexToUseForDueDate = actionItemsView.Columns.IndexOf(actionItemDueDate);
                if (actionItemType == ActionItemType.AllActionItem)
                {
                    // AllActionItem opens sorted by due date, earliest first, with the header icon
                    // to match.
                    actionItemsView.ListViewItemSorter = new ListViewDateComparer(actionItemsView.Columns[index].Index, SortOrder.Ascending);
                    ListViewSortIconManager.PrintSortIcon(actionItemsView, index, SortOrder.Ascending);
                }
                else if (actionItemType == ActionItemType.LiveMeeting)
                {
                    // LiveMeeting opens sorted by completed date, newest first.
                    actionItemsView.ListViewItemSorter = new ListViewDateComparer(actionItemsView.Columns[indexToUseForCompletedDateOfLiveMeeting].Index, SortOrder.Descending);
                    ListViewSortIconManager.PrintSortIcon(actionItemsView, indexToUseForCompletedDateOfLiveMeeting, SortOrder.Descending);
                }
                else if (actionItemType == ActionItemType.RecentMeeting)
                {
                    actionItemsView.ListViewItemSorter = new ListViewDateComparer(actionItemsView.Columns[index].Index, SortOrder.Ascending);
                    ListViewSortIconManager.PrintSortIcon(actionItemsView, index, SortOrder.Ascending);
                }
                else
                {
                    // Reached for Rollover, whose due date column is held in actionItemDueDate,
                    // not meetingDueDate.
                    actionItemsView.ListViewItemSorter = new ListViewDateComparer(actionItemsView.Columns[indexToUseForDueDate].Index, SortOrder.Ascending);
                    ListViewSortIconManager.PrintSortIcon(actionItemsView, indexToUseForDueDate, SortOrder.Ascending);

                }

                initialInvoke = true;
            }
            // Picks the initial selection. Selecting a row raises SelectedIndexChanged and so
            // ActionItemSelected.
            if (actionItemType == ActionItemType.AllActionItem)
            {
                if (earliestIndex != -1)
                {
                    // Searches by Tag because the sort has moved rows away from their list
                    // positions.
                    for (int i = 0; i < actionItemsView.Items.Count; i++)
                    {
                        if (Convert.ToInt32(actionItemsView.Items[i].Tag) == earliestIndex)
                        {
                            try
                            {
                                actionItemsView.Items[i].Selected = true;
                                actionItemsView.Items[i].EnsureVisible();
                            }
                            catch (NullReferenceException) { }
                            // Stops at the first match, since Tags are unique.
                            return;
                        }
                    }
                }
                else
                {
                    // When every due date has passed, the row at the bottom of the sorted view is
                    // selected instead.
                    if (actionItemsView.Items.Count > 0)
                    {
                        try
                        {
                            actionItemsView.Items[actionItemsView.Items.Count - 1].Selected = true;
                        }
                        catch (NullReferenceException) { }
                    }
                }
            }
            else
            {
                // Other types select the top row of the sorted view.
                if (actionItemsView.Items.Count > 0)
                {
                    try
                    {
                        actionItemsView.Items[0].Selected = true;
                    }
                    catch (NullReferenceException) { }
                }
            }
        }

        /// <summary>
        /// Returns null on failure, after logging the error and showing the user a message. A
        /// meeting id that matches nothing returns whatever FetchMeeting returns.
        /// </summary>
        public MeetingEntities GetParentMeeting(int meetingId)
        {
            MeetingEntities meetingEntities = null;
            try
            {
                DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                meetingEntities = dataManager.FetchMeeting(meetingId);
            }
            catch (DataManagerException dmex)
            {
                logger.Error("GetParentMeeting", dmex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Stop);
            }
            return meetingEntities;
        }
        #endregion
        
        /// <summary>
        /// Matches by ActionId, not by reference, so an entity from elsewhere still finds its row.
        /// It needs actionItems to be loaded and does nothing when no item matches.
        /// </summary>
        public void SelectItemInListView(ActionEntities actionEntities)
        {
            int check = 0;
            for (int i = 0; i < this.actionItems.Count; i++)
            {
                if (actionEntities.ActionId == (this.actionItems[i] as ActionEntities).ActionId)
                {
                    // Rows scanned before the match are deselected and unfocused, and the scan
                    // stops at the match. Rows after it lose selection only because the view
                    // allows a single selection.
                    check = 0;
                    for (int j = 0; j < this.actionItemsView.Items.Count; j++)
                    {
                        if (System.Convert.ToInt32(actionItemsView.Items[j].Tag) == i)
                        {

                            check += 1;
                            actionItemsView.Items[j].Selected = true;
                            actionItemsView.Items[j].EnsureVisible();
                        }
                        else
                        {
                            actionItemsView.Items[j].Selected = false;
                            actionItemsView.Items[j].Focused = false;
                        }
                        if (check != 0)
                            break;
                    }
                }
                // Only the first entity with a matching ActionId is used.
                if (check != 0)
                    break;
            }
        }

        #region Events
        /// <summary>
        /// To Enable and Disable Options in Actiionitem ListView And CoitextMenu
        /// </summary>
        public void EnableAndDisableButtonsAsPerMeetingsInProgress()
        {

            // Enables nothing itself: it only disables, and relies on SelectedIndexChanged having
            // enabled Edit and Delete just before it runs.
            ArrayList arrayList = DataCollection.GetInProgressMeetings();
            ActionEntities actionEntities = GetSelectedActionItem();
            if (actionEntities == null)
                return;

            if (arrayList != null)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    MeetingStateInfo meetingStateInfo = (MeetingStateInfo)arrayList[i];
                    // A meeting id of 0 never matches, so items with that meeting id are never
                    // locked.
                    if ((meetingStateInfo.MeetingId != 0) && Convert.ToInt64(meetingStateInfo.MeetingId) == actionEntities.MeetingId)
                    {
                        switch (meetingStateInfo.MeetingMode)
                        {
                            // In any of these three room modes, Edit and Delete (positions 2 and
                            // 3) are greyed out in both menus. Other modes leave them enabled.
                            case enumMeetingRoomMode.Chairman:
                            case enumMeetingRoomMode.NoteTaker:
                            case enumMeetingRoomMode.Participant:
                                contextMenuAllActionItems.MenuItems[2].Enabled = false;
                                contextMenuAllActionItems.MenuItems[3].Enabled = false;
                                contextMenuByMeetingActionItems.MenuItems[2].Enabled = false;
                                contextMenuByMeetingActionItems.MenuItems[3].Enabled = false;
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Poup up Open Action Item Property page on double click on Open Action Item 
        /// </summary>
        /// <param name="sender"></param>       
        /// <param name="e"></param>   
        private void actionItemsView_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            ActionEntities actionEntities = GetSelectedActionItem();
            if (actionEntities == null)
                return;

            ArrayList arrayList = DataCollection.GetInProgressMeetings();
            if (arrayList != null)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    MeetingStateInfo meetingStateInfo = (MeetingStateInfo)arrayList[i];
                    // Unlike the menu check, this blocks editing for any in-progress mode and
                    // tells the user why.
                    if ((meetingStateInfo.MeetingId != 0) && Convert.ToInt64(meetingStateInfo.MeetingId) == actionEntities.MeetingId)
                    {
                        MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_CantEditAI"), MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            ContextMenuItemSelected(ActionItemAction.Edit);
        }

        /// <summary>
        /// Runs for selections made by the user and by code alike, including those in FillListView
        /// and SelectItemInListView.
        /// </summary>
        private void actionItemsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selectedIndices = actionItemsView.SelectedIndices;
            if (selectedIndices.Count != 0)
            {
                int i = selectedIndices[0];
                // Remembers the view position so a later empty selection can restore it.
                currentSelectedIndex = i;
                i = (int)actionItemsView.Items[i].Tag;
                ActionItemSelected(actionItems[i] as ActionEntities);
                actionItemsView.EnsureVisible(currentSelectedIndex);
                // Re-enables Edit and Delete for the new row before the in-progress check disables
                // them again. Swapping these steps would leave them always enabled.
                contextMenuAllActionItems.MenuItems[2].Enabled = true;
                contextMenuAllActionItems.MenuItems[3].Enabled = true;
                contextMenuByMeetingActionItems.MenuItems[2].Enabled = true;
                contextMenuByMeetingActionItems.MenuItems[3].Enabled = true;
                EnableAndDisableButtonsAsPerMeetingsInProgress();
            }
            else
            {
                // Reached when the selection becomes empty, such as a click on blank space. If the
                // previous row still has focus it is reselected. The bounds check covers a view
                // that was cleared or shrank since.
                if (currentSelectedIndex >= 0 && currentSelectedIndex < actionItemsView.Items.Count && actionItemsView.Items[currentSelectedIndex] != null)
                {
                    if (actionItemsView.Items[currentSelectedIndex].Focused)
                    {
                        actionItemsView.Items[currentSelectedIndex].Selected = true;
                        actionItemsView.EnsureVisible(currentSelectedIndex);
                    }
                }
            }
            // Focus returns to the list after every selection change.
            actionItemsView.Focus();
        }

        private void actionItemsView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // One direction is shared by all columns. Clicking a different column continues the
            // toggle, so a column can start descending.
            if (sortOrder == System.Windows.Forms.SortOrder.Ascending)
                sortOrder = System.Windows.Forms.SortOrder.Descending;
            else
                sortOrder = System.Windows.Forms.SortOrder.Ascending;             

            // Removes every header icon before drawing the new one.
            for (int i = 0; i < actionItemsView.Columns.Count; i++)
            {
                ListViewSortIconManager.PrintSortIcon(actionItemsView, i, System.Windows.Forms.SortOrder.None);
            }
            
            int indexToUseForDueDate = actionItemsView.Columns.IndexOf(meetingDueDate);
            int indexToUseForCompletedDate = actionItemsView.Columns.IndexOf(meetingCompletedDate);
            int indexToUseForAssignedDate = actionItemsView.Columns.IndexOf(meetingAssignedDate);
            int indexToUseForDueDateActionItem = actionItemsView.Columns.IndexOf(actionItemDueDate);
            // Date columns get a date comparer and all others a string comparer. IndexOf gives -1
            // for columns absent from this layout, and e.Column is never -1, so those tests simply
            // fail.
            if (e.Column == indexToUseForDueDate || e.Column == indexToUseForCompletedDate || e.Column == indexToUseForAssignedDate || e.Column == indexToUseForDueDateActionItem)
                actionItemsView.ListViewItemSorter = new ListViewDateComparer(e.Column, sortOrder);
            else
                actionItemsView.ListViewItemSorter = new ListViewStringComparer(e.Column, sortOrder);

            // The icon column is sorted but shows no sort icon.
            if (e.Column != meetingAttachment.Index) //to show sort icon
                ListViewSortIconManager.PrintSortIcon(actionItemsView, e.Column, sortOrder);


            Cursor.Current = Cursors.Default;
        }

        private void actionItemsView_MouseUp(object sender, MouseEventArgs e)
        {
            // A click with nothing focused selects and focuses the first row and shows no menu.
            if (actionItemsView.FocusedItem == null)
            {
                if (actionItemsView.Items.Count > 0)
                {
                    actionItemsView.Items[0].Selected = true;
                    actionItemsView.Items[0].Focused = true;
                }
                return;
            }

            int count = actionItemsView.FocusedItem.Index;
            if (count != -1)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A zero-size rectangle at the click point is contained only when the point
                    // lies inside the focused row, so right-clicking outside that row shows no
                    // menu.
                    Rectangle location = new Rectangle(new Point(e.X, e.Y), new Size(0, 0));
                    if (actionItemsView.FocusedItem.Bounds.Contains(location))
                    {
                        int index = (int)actionItemsView.Items[count].Tag;
                        ActionEntities actionEntities = actionItems[index] as ActionEntities;
                        // The menu is chosen by the entity's Type, which FillActionItemsListView
                        // stamps. Types not listed here get no menu.
                        switch (actionEntities.Type)
                        {
                            case ActionItemType.AllActionItem:
                            case ActionItemType.LiveMeeting:
                            case ActionItemType.RecentMeeting:
                                // Checks Open or Completed in the Status submenu to mirror the
                                // item.
                                if (actionEntities.Status == ActionItemStatus.Open)
                                {
                                    contextMenuAllActionItems.MenuItems[0].MenuItems[0].Checked = true;
                                    contextMenuAllActionItems.MenuItems[0].MenuItems[1].Checked = false;
                                }
                                else
                                {
                                    contextMenuAllActionItems.MenuItems[0].MenuItems[1].Checked = true;
                                    contextMenuAllActionItems.MenuItems[0].MenuItems[0].Checked = false;
                                }
                                // Edit Meeting is disabled when there is no parent meeting or when
                                // that meeting is open in the console.
                                if (actionEntities.ParentMeeting == null)
                                {
                                    this.contextMenuAllActionItems.MenuItems[8].Enabled = false;
                                }
                                else if (actionEntities.ParentMeeting != null && DataCollection.IsMeetingOpenInConsole(actionEntities.ParentMeeting.MeetingId))
                                {
                                    this.contextMenuAllActionItems.MenuItems[8].Enabled = false;
                                }
                                else
                                {
                                    this.contextMenuAllActionItems.MenuItems[8].Enabled = true;
                                }
                                //Popup the Context Menu
                                contextMenuAllActionItems.Show(actionItemsView, new Point(e.X, e.Y));
                                break;
                            // Rollover items use the second menu. Its Edit Meeting entry at
                            // position 9 is not toggled here.
                            case ActionItemType.Rollover:
                                if (actionEntities.Status == ActionItemStatus.Open)
                                {
                                    contextMenuByMeetingActionItems.MenuItems[0].MenuItems[0].Checked = true;
                                    contextMenuByMeetingActionItems.MenuItems[0].MenuItems[1].Checked = false;
                                }
                                else
                                {
                                    contextMenuByMeetingActionItems.MenuItems[0].MenuItems[1].Checked = true;
                                    contextMenuByMeetingActionItems.MenuItems[0].MenuItems[0].Checked = false;
                                }
                                //Popup the Context Menu
                                contextMenuByMeetingActionItems.Show(actionItemsView, new Point(e.X, e.Y));
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The click handlers below are each shared by the matching items of both menus and only
        /// forward an action to ContextMenuItemSelected.
        /// </summary>
        private void Print_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.Print);
        }

        private void Delete_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.Delete);
        }

        private void Edit_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.Edit);
        }

        private void Email_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.Email);
        }

        private void RequestUpdate_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.RequestUpdate);
        }

        /// <summary>
        /// Both Open entries route here and go through the focused-row lookup in ChangeAIStatus.
        /// </summary>
        private void menuItemOpenStatus_Click(object sender, System.EventArgs e)
        {
            ChangeAIStatus(ActionItemStatus.Open);
        }

        private void menuItemCompletedStatus_Click(object sender, System.EventArgs e)
        {
            ChangeAIStatus(ActionItemStatus.Completed);
        }

        /// <summary>
        /// Also wired to the Edit Meeting item of contextMenuAllActionItems.
        /// </summary>
        private void menuItemEditMeetingMM_Click(object sender, System.EventArgs e)
        {
            ContextMenuItemSelected(ActionItemAction.EditMeeting);
        }

        private void actionItemsView_MouseMove(object sender, MouseEventArgs e)
        {

        }
        #endregion

        private void actionItemsView_Layout(object sender, LayoutEventArgs e)
        {
          
        }
        private void actionItemsView_Resize(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Records that the control's Load event has fired.
        /// </summary>
        private void ActionItemList_Load(object sender, EventArgs e)
        {
            controlLoad = true;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.actionItemsView = new System.Windows.Forms.ListView();
            this.contextMenuAllActionItems = new System.Windows.Forms.ContextMenu();
            this.menuItemStatusAM = new System.Windows.Forms.MenuItem();
            this.menuItemOpenStatusAM = new System.Windows.Forms.MenuItem();
            this.menuItemCompletedStatusAM = new System.Windows.Forms.MenuItem();
            this.menuItemSeperatorAM = new System.Windows.Forms.MenuItem();
            this.menuItemEditAM = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteAM = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemEmailAM = new System.Windows.Forms.MenuItem();
            this.menuItemPrintAM = new System.Windows.Forms.MenuItem();
            this.contextMenuByMeetingActionItems = new System.Windows.Forms.ContextMenu();
            this.menuItemStatusMM = new System.Windows.Forms.MenuItem();
            this.menuItemOpenStatusMM = new System.Windows.Forms.MenuItem();
            this.menuItemCompletedStatusMM = new System.Windows.Forms.MenuItem();
            this.menuItemSeperatorMM = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteMM = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemRequestUpdateMM = new System.Windows.Forms.MenuItem();
            this.menuItemEmailMM = new System.Windows.Forms.MenuItem();
            this.menuItemPrintMM = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemEditMeetingMM = new System.Windows.Forms.MenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemEditMeetingAM = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx.Location = new System.Drawing.Point(0, 0);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(584, 24);
            this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.Style.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.StyleMouseDown.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.StyleMouseDown.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.StyleMouseDown.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.StyleMouseDown.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.StyleMouseOver.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(213)))), ((int)(((byte)(252)))));
            this.panelEx.StyleMouseOver.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(103)))), ((int)(((byte)(178)))));
            this.panelEx.StyleMouseOver.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(145)))));
            this.panelEx.StyleMouseOver.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelEx.TabIndex = 0;
            this.panelEx.Text = " Action Item List";
            // 
            // actionItemsView
            // 
            this.actionItemsView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.actionItemsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionItemsView.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.actionItemsView.ForeColor = System.Drawing.Color.Black;
            this.actionItemsView.FullRowSelect = true;
            this.actionItemsView.GridLines = true;
            this.actionItemsView.HideSelection = false;
            this.actionItemsView.Location = new System.Drawing.Point(0, 24);
            this.actionItemsView.MultiSelect = false;
            this.actionItemsView.Name = "actionItemsView";
            this.actionItemsView.Size = new System.Drawing.Size(584, 240);
            this.actionItemsView.TabIndex = 3;
            this.actionItemsView.UseCompatibleStateImageBehavior = false;
            this.actionItemsView.View = System.Windows.Forms.View.Details;
            this.actionItemsView.DoubleClick += new System.EventHandler(this.actionItemsView_DoubleClick);
            this.actionItemsView.Resize += new System.EventHandler(this.actionItemsView_Resize);
            this.actionItemsView.SelectedIndexChanged += new System.EventHandler(this.actionItemsView_SelectedIndexChanged);
            this.actionItemsView.Layout += new System.Windows.Forms.LayoutEventHandler(this.actionItemsView_Layout);
            this.actionItemsView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.actionItemsView_MouseUp);
            this.actionItemsView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.actionItemsView_ColumnClick);
            this.actionItemsView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.actionItemsView_MouseMove);
            // 
            // contextMenuAllActionItems
            // 
            this.contextMenuAllActionItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemStatusAM,
            this.menuItemSeperatorAM,
            this.menuItemEditAM,
            this.menuItemDeleteAM,
            this.menuItem2,
            this.menuItemEmailAM,
            this.menuItemPrintAM,
            this.menuItem5,
            this.menuItemEditMeetingAM});
            // 
            // menuItemStatusAM
            // 
            this.menuItemStatusAM.Index = 0;
            this.menuItemStatusAM.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOpenStatusAM,
            this.menuItemCompletedStatusAM});
            this.menuItemStatusAM.Text = "Status";
            // 
            // menuItemOpenStatusAM
            // 
            this.menuItemOpenStatusAM.Index = 0;
            this.menuItemOpenStatusAM.Text = "Open";
            this.menuItemOpenStatusAM.Click += new System.EventHandler(this.menuItemOpenStatus_Click);
            // 
            // menuItemCompletedStatusAM
            // 
            this.menuItemCompletedStatusAM.Index = 1;
            this.menuItemCompletedStatusAM.Text = "Completed";
            this.menuItemCompletedStatusAM.Click += new System.EventHandler(this.menuItemCompletedStatus_Click);
            // 
            // menuItemSeperatorAM
            // 
            this.menuItemSeperatorAM.Index = 1;
            this.menuItemSeperatorAM.Text = "-";
            // 
            // menuItemEditAM
            // 
            this.menuItemEditAM.Index = 2;
            this.menuItemEditAM.Text = "Edit";
            this.menuItemEditAM.Click += new System.EventHandler(this.Edit_Click);
            // 
            // menuItemDeleteAM
            // 
            this.menuItemDeleteAM.Index = 3;
            this.menuItemDeleteAM.Text = "Delete";
            this.menuItemDeleteAM.Click += new System.EventHandler(this.Delete_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // menuItemEmailAM
            // 
            this.menuItemEmailAM.Index = 5;
            this.menuItemEmailAM.Text = "Email";
            this.menuItemEmailAM.Click += new System.EventHandler(this.Email_Click);
            // 
            // menuItemPrintAM
            // 
            this.menuItemPrintAM.Index = 6;
            this.menuItemPrintAM.Text = "Print";
            this.menuItemPrintAM.Click += new System.EventHandler(this.Print_Click);
            // 
            // contextMenuByMeetingActionItems
            // 
            this.contextMenuByMeetingActionItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemStatusMM,
            this.menuItemSeperatorMM,
            this.menuItem1,
            this.menuItemDeleteMM,
            this.menuItem3,
            this.menuItemRequestUpdateMM,
            this.menuItemEmailMM,
            this.menuItemPrintMM,
            this.menuItem4,
            this.menuItemEditMeetingMM});
            // 
            // menuItemStatusMM
            // 
            this.menuItemStatusMM.Index = 0;
            this.menuItemStatusMM.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOpenStatusMM,
            this.menuItemCompletedStatusMM});
            this.menuItemStatusMM.Text = "Status";
            // 
            // menuItemOpenStatusMM
            // 
            this.menuItemOpenStatusMM.Index = 0;
            this.menuItemOpenStatusMM.Text = "Open";
            this.menuItemOpenStatusMM.Click += new System.EventHandler(this.menuItemOpenStatus_Click);
            // 
            // menuItemCompletedStatusMM
            // 
            this.menuItemCompletedStatusMM.Index = 1;
            this.menuItemCompletedStatusMM.Text = "Completed";
            this.menuItemCompletedStatusMM.Click += new System.EventHandler(this.menuItemCompletedStatus_Click);
            // 
            // menuItemSeperatorMM
            // 
            this.menuItemSeperatorMM.Index = 1;
            this.menuItemSeperatorMM.Text = "-";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "Edit";
            this.menuItem1.Click += new System.EventHandler(this.Edit_Click);
            // 
            // menuItemDeleteMM
            // 
            this.menuItemDeleteMM.Index = 3;
            this.menuItemDeleteMM.Text = "Delete";
            this.menuItemDeleteMM.Click += new System.EventHandler(this.Delete_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // menuItemRequestUpdateMM
            // 
            this.menuItemRequestUpdateMM.Index = 5;
            this.menuItemRequestUpdateMM.Text = "Request Update";
            this.menuItemRequestUpdateMM.Click += new System.EventHandler(this.RequestUpdate_Click);
            // 
            // menuItemEmailMM
            // 
            this.menuItemEmailMM.Index = 6;
            this.menuItemEmailMM.Text = "Email";
            this.menuItemEmailMM.Click += new System.EventHandler(this.Email_Click);
            // 
            // menuItemPrintMM
            // 
            this.menuItemPrintMM.Index = 7;
            this.menuItemPrintMM.Text = "Print";
            this.menuItemPrintMM.Click += new System.EventHandler(this.Print_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 8;
            this.menuItem4.Text = "-";
            // 
            // menuItemEditMeetingMM
            // 
            this.menuItemEditMeetingMM.Index = 9;
            this.menuItemEditMeetingMM.Text = "Edit Meeting";
            this.menuItemEditMeetingMM.Click += new System.EventHandler(this.menuItemEditMeetingMM_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(20, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 7;
            this.menuItem5.Text = "-";
            // 
            // menuItemEditMeetingAM
            // 
            this.menuItemEditMeetingAM.Index = 8;
            this.menuItemEditMeetingAM.Text = "Edit Meeting";
            this.menuItemEditMeetingAM.Click += new System.EventHandler(this.menuItemEditMeetingMM_Click);
            // 
            // ActionItemList
            // 
            this.Controls.Add(this.actionItemsView);
            this.Controls.Add(this.panelEx);
            this.Name = "ActionItemList";
            this.Size = new System.Drawing.Size(584, 264);
            this.Load += new System.EventHandler(this.ActionItemList_Load);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
