/*
 * Pairs a list of meetings of one type with a preview pane. The list docks at the top, a fixed
 * splitter sits below it, and the preview fills the rest. At its end, InitializeComponent
 * subscribes to the list's selection and context-menu events, and the two handlers pass the chosen
 * meeting or action on to the preview.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.PIMAdapter;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	public class MeetingView : System.Windows.Forms.UserControl
	{
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
		private MeetingType meetingsViewType;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MeetingList					meetingList;
		public MeetingPreview				meetingPreview;

		public MeetingView(MeetingType meetingType):base()
		{
			// Created before InitializeComponent, which gives the list a height of half the first
			// screen's working-area height minus 50 (integer division), so 1040 gives 470.
			meetingList             = new MeetingList(meetingType);			
			meetingPreview			= new MeetingPreview();
			InitializeComponent();
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
			{
                if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );			
		}
		public MeetingType CurrentMeetingsViewType
		{
			get
			{
				return meetingsViewType;
			}
			set
			{
				meetingsViewType = value;
			}
		}

		/// <summary>
		/// Fills the preview from the selected meeting, then updates the preview's meeting-files
		/// button for the same entities.
		/// </summary>
		private	void MeetingList_ItemSelected(MeetingEntities objMeetingEntities)
		{
			this.meetingPreview.DisplayBrowserData(objMeetingEntities);
			meetingPreview.UpdateMeetingFilesButton(objMeetingEntities);
		}
		private	void MeetingList_ContextMenuItemSelected(MeetingAction meetingAction)
		{
			meetingPreview.ContextMenuItemClicked(meetingAction);			
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{			
			this.expandableSplitter						= new DevComponents.DotNetBar.ExpandableSplitter();
			this.SuspendLayout();
			//
			// meetingList
			//
			this.meetingList.Dock						= System.Windows.Forms.DockStyle.Top;
			this.meetingList.Location					= new System.Drawing.Point(0, 0);			
			this.meetingList.Name						= "meetingList";
			this.meetingList.Size						= new System.Drawing.Size(608, System.Windows.Forms.Screen.AllScreens[0].WorkingArea.Height/2-50);
			this.meetingList.TabIndex					= 0;
			//
			// expandableSplitter
			//
			this.expandableSplitter.BackColor			= System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			this.expandableSplitter.BackColor2			= System.Drawing.Color.FromArgb(((System.Byte)(176)), ((System.Byte)(203)), ((System.Byte)(246)));
			this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.expandableSplitter.BackColorSchemePart	= DevComponents.DotNetBar.eColorSchemePart.None;			
			this.expandableSplitter.Dock				= System.Windows.Forms.DockStyle.Top;
			this.expandableSplitter.Expandable			= false;
			this.expandableSplitter.ExpandFillColor		= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.ExpandLineColor		= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripDarkColor		= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripLightColor		= System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(237)), ((System.Byte)(254)));
			this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.HotBackColor		= System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
			this.expandableSplitter.HotBackColor2		= System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
			this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter.HotExpandFillColor	= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotExpandLineColor	= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.HotGripDarkColor	= System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotGripLightColor	= System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(237)), ((System.Byte)(254)));
			this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.Location			= new System.Drawing.Point(0, 264);
			this.expandableSplitter.Name				= "expandableSplitter";
			this.expandableSplitter.Size				= new System.Drawing.Size(608, 6);
			this.expandableSplitter.TabIndex			= 5;
			this.expandableSplitter.TabStop				= false;
			//
			// meetingPreview
			//
			this.meetingPreview.Dock					= System.Windows.Forms.DockStyle.Fill;
			this.meetingPreview.Location				= new System.Drawing.Point(0, 270);
			this.meetingPreview.Name					= "meetingPreview";
			this.meetingPreview.Size					= new System.Drawing.Size(1000, 1000);
			this.meetingPreview.TabIndex				= 6;
			//
			// MeetingView
			//
			this.Controls.Add(this.meetingPreview);
			this.Controls.Add(this.expandableSplitter);						
			this.Controls.Add(this.meetingList);

			this.Name									= "MeetingView";
			this.Size									= new System.Drawing.Size(608, 504);
			this.Dock									= System.Windows.Forms.DockStyle.Fill;
			
			this.ResumeLayout(false);	
			meetingList.ItemSelected					+= new MeetingList.ListViewItemSelectedHandler(MeetingList_ItemSelected);
			meetingList.ContextMenuItemSelected			+= new MeetingList.ContextMenuItemSelectedHandler(MeetingList_ContextMenuItemSelected);
		}
		#endregion
	}
}
