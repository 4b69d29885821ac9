/*
 * Shows the meeting files of one category in a list. A splitter and a preview pane are built under
 * the list, then hidden, so the list fills the whole control. The constructor creates the list and
 * the preview itself because InitializeComponent only configures them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	public class MeetingFileView : System.Windows.Forms.UserControl
	{
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
		
		/// <summary>
		/// Only stored and returned by the property; the constructor's category goes to the list,
		/// not to this field.
		/// </summary>
		private MeetingFilesCategory meetingFilesViewType;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MeetingFileList meetingFileList;		
		private MeetingFilePreview meetingFilePreview1;		

		public MeetingFileView(MeetingFilesCategory category):base()
		{
			// Must come before InitializeComponent, which sets Dock, Size and Name on these two
			// fields and would hit null references otherwise.
			meetingFileList			= new MeetingFileList(category);
			meetingFilePreview1		= new OblaVan.RentaDor.Dashboard.Controls.MeetingFilePreview();
			InitializeComponent();
			//Now hiding the split up
			this.expandableSplitter.Visible			= false;
			this.meetingFilePreview1.Visible		= false;
			// Replaces the Top docking set in InitializeComponent so the list takes the space the
			// hidden panes leave.
			meetingFileList.Dock					= System.Windows.Forms.DockStyle.Fill;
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
		public MeetingFilesCategory CurrentMeetingFilesViewType
		{
			get
			{
				return meetingFilesViewType;
			}
			set
			{
				meetingFilesViewType = value;
			}
		}
		

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{			
			this.expandableSplitter						= new DevComponents.DotNetBar.ExpandableSplitter();			
			this.SuspendLayout();
			//
			// meetingFileList
			//
			this.meetingFileList.Dock					= System.Windows.Forms.DockStyle.Top;
			this.meetingFileList.Location				= new System.Drawing.Point(0, 0);
			this.meetingFileList.Name					= "meetingFileList";
			this.meetingFileList.Size					= new System.Drawing.Size(608, 264);
			this.meetingFileList.TabIndex				= 7;			
			//
			// expandableSplitter
			//
			this.expandableSplitter.BackColor			= System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			this.expandableSplitter.BackColor2			= System.Drawing.Color.FromArgb(((System.Byte)(176)), ((System.Byte)(203)), ((System.Byte)(246)));
			this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.expandableSplitter.BackColorSchemePart	= DevComponents.DotNetBar.eColorSchemePart.None;
			this.expandableSplitter.Dock				= System.Windows.Forms.DockStyle.Top;
			this.expandableSplitter.Expandable			= false;
			this.expandableSplitter.ExpandFillColor		= System.Drawing.SystemColors.ControlDarkDark;
			this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.ExpandLineColor		= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripDarkColor		= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripLightColor		= System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(245)), ((System.Byte)(244)));
			this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.HotBackColor		= System.Drawing.Color.FromArgb(((System.Byte)(144)), ((System.Byte)(156)), ((System.Byte)(187)));
			this.expandableSplitter.HotBackColor2		= System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(233)), ((System.Byte)(240)));
			this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter.HotExpandFillColor	= System.Drawing.SystemColors.ControlDarkDark;
			this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotExpandLineColor	= System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.HotGripDarkColor	= System.Drawing.SystemColors.ControlDarkDark;
			this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotGripLightColor	= System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(245)), ((System.Byte)(244)));
			this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.Location			= new System.Drawing.Point(0, 264);
			this.expandableSplitter.Name				= "expandableSplitter";
			this.expandableSplitter.Size				= new System.Drawing.Size(608, 6);
			this.expandableSplitter.TabIndex			= 8;
			this.expandableSplitter.TabStop				= false;
			//
			// meetingFilePreview1
			//
			this.meetingFilePreview1.Dock				= System.Windows.Forms.DockStyle.Fill;
			this.meetingFilePreview1.Location			= new System.Drawing.Point(0, 270);
			this.meetingFilePreview1.Name				= "meetingFilePreview1";
			this.meetingFilePreview1.Size				= new System.Drawing.Size(608, 234);
			this.meetingFilePreview1.TabIndex			= 9;
			//
			// MeetingFileView
			//
			this.Controls.Add(this.meetingFilePreview1);			
			this.Controls.Add(this.expandableSplitter);			
			this.Controls.Add(this.meetingFileList);			

			this.Name									= "MeetingFileView";
			this.Size									= new System.Drawing.Size(608, 504);
			this.Dock									= System.Windows.Forms.DockStyle.Fill;
			
			this.ResumeLayout(false);			
		}
		#endregion		
	}
}
