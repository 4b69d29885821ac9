/*
 * Builds a side navigation pane from three DotNetBar explorer-bar groups (Meetings, Action Items,
 * Meeting Files), with link-style buttons and an optional logo. Each wired button click first
 * calls CheckSelectedButton, which leaves at most one button checked, and then raises
 * OptionSelected with a Navigate value and a caption for subscribers to act on. Click handlers do
 * nothing unless OptionSelected has a subscriber, so with no listener the checked state also stays
 * unchanged. The constructor must run InitializeComponent before any property or method touches
 * the items.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using OblaVan.RentaDor.Components;


namespace OblaVan.RentaDor.Dashboard.Controls
{
	public class NavigationPane : System.Windows.Forms.UserControl
	{
        private DevComponents.DotNetBar.ButtonItem btnPreparedMeetings;
        private DevComponents.DotNetBar.ButtonItem btnConductedMeetings;
        private DevComponents.DotNetBar.ButtonItem btnAllMeetings;
        private DevComponents.DotNetBar.ButtonItem btnOpenActionItems;
        private DevComponents.DotNetBar.ButtonItem btnCompletedActionItems;
        private DevComponents.DotNetBar.ButtonItem btnMyMeetingsActionItems;
        private DevComponents.DotNetBar.ButtonItem btnAllActionItems;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemMeetings;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemActionItems;
        /// <summary>
        /// Public, unlike the other items. CheckSelectedButton repaints it after changing which
        /// button is checked.
        /// </summary>
        public DevComponents.DotNetBar.ExplorerBar explorerBarItemHost;
        private DevComponents.DotNetBar.LabelItem lblSeperator;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds pictureBoxLogo. The LogoImage setter turns it visible once an image is loaded.
        /// </summary>
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemMeetingFiles;
        private DevComponents.DotNetBar.ButtonItem btnAllMeetingFiles;
        private DevComponents.DotNetBar.ButtonItem btnLastWeeksFiles;
		
		/// <summary>
		/// The handler receives only the NavigationEventArgs, with no sender argument, so
		/// subscribers cannot tell which pane raised it.
		/// </summary>
		public delegate void OptionSelectedHandler(NavigationEventArgs ne);
		/// <summary>
		/// Null until something subscribes. Every handler except btnMeetingStatistics_Click tests
		/// for null before raising it.
		/// </summary>
		public event OptionSelectedHandler OptionSelected;


        public NavigationPane()
		{
			InitializeComponent();
		}


        #region OverridenMethods

            /// <summary>
            /// Disposes the designer container when it exists, then lets UserControl dispose the
            /// child controls.
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }

        #endregion OverridenMethods


        #region Properties

            /// <summary>
            /// Set-only. A path that does not exist is silently ignored, so the previous image and
            /// panel visibility stay as they were. A file that exists but is not a readable image
            /// makes Image.FromFile throw, and this setter does not catch it.
            /// </summary>
            public string LogoImage
            {
                set
                {
                    if( File.Exists( value ) )
                    {
                        this.pictureBoxLogo.Image = Image.FromFile( value );
                        this.panelLogo.Visible = true;
                    }
                }
            }

        #endregion Properties


        #region Methods

            /// <summary>
            /// Unchecks all nine buttons, then checks the one matching navigate. For example,
            /// AllMeetings leaves only btnAllMeetings checked. Any value without a case, such as
            /// ScheduleMeeting, leaves every button unchecked.
            /// </summary>
            public void CheckSelectedButton( Navigate navigate )
            {
                this.btnPreparedMeetings.Checked = false;
                this.btnConductedMeetings.Checked = false;
                this.btnAllMeetings.Checked = false;
                
                this.btnOpenActionItems.Checked = false;
                this.btnCompletedActionItems.Checked = false;
                this.btnMyMeetingsActionItems.Checked = false;
                this.btnAllActionItems.Checked = false;

                this.btnAllMeetingFiles.Checked = false;
                this.btnLastWeeksFiles.Checked = false;

                switch( navigate )
                {
                    case Navigate.PreparedMeetings:
                        btnPreparedMeetings.Checked = true;
                        break;
                    case Navigate.ConductedMeetings:
                        btnConductedMeetings.Checked = true;
                        break;
                    case Navigate.AllMeetings:
                        btnAllMeetings.Checked = true;
                        break;
                    case Navigate.OpenActionItems:
                        btnOpenActionItems.Checked = true;
                        break;
                    case Navigate.CompletedActionItems:
                        btnCompletedActionItems.Checked = true;
                        break;
                    case Navigate.MyMeetingsActionItems:
                        btnMyMeetingsActionItems.Checked = true;
                        break;
                    case Navigate.AllActionItems:
                        btnAllActionItems.Checked = true;
                        break;
                    case Navigate.AllMeetingFiles:
                        btnAllMeetingFiles.Checked = true;
                        break;
                    case Navigate.LastWeeksFiles:
                        btnLastWeeksFiles.Checked = true;
                        break;
                    // MyCapeTown and HelpAndDemos have no button in this pane. Passing either one
                    // only clears all checks.
                    case Navigate.MyCapeTown:
                        break;
                    case Navigate.HelpAndDemos:
                        break;
                }
                // Repaints the explorer bar so the new checked state shows at once.
                this.explorerBarItemHost.Refresh();
            }

            /// <summary>
            /// Wired to every button's MouseHover. It refreshes all three groups rather than only
            /// the one that owns the sender.
            /// </summary>
            private void Button_MouseHover(object sender, EventArgs e)
            {
                this.explorerBarGroupItemMeetings.Refresh();
                this.explorerBarGroupItemActionItems.Refresh();
                this.explorerBarGroupItemMeetingFiles.Refresh();
            }

        #endregion Methods

        #region EventHandlers

            /// <summary>
            /// Raises the event without calling CheckSelectedButton, so the current checked button
            /// stays checked.
            /// </summary>
            private void btnScheduleMeeting_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    this.OptionSelected( new NavigationEventArgs( Navigate.ScheduleMeeting, "Schedule Meeting" ) );
                }
            }

            private void btnQuickMeeting_Click(object sender, System.EventArgs e)
            {
                 if (this.OptionSelected != null)
                {
                    this.OptionSelected( new NavigationEventArgs( Navigate.QuickMeeting, "Quick Meeting" ) );
                 }
            }
            /// <summary>
            /// Clears every check before raising the event, because MyCapeTown matches no button
            /// here.
            /// </summary>
            private void btnMyCapeTown_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.MyCapeTown );
                    this.OptionSelected( new NavigationEventArgs( Navigate.MyCapeTown, "My CapeTown" ) );
                }
            }

            /// <summary>
            /// InitializeComponent attaches this handler to btnPreparedMeetings.Click. It reports
            /// PreparedMeetings.
            /// </summary>
            private void btnUpcomingMeetings_Click(object sender, System.EventArgs e)
            {
                // The check update sits inside the subscriber test. Without a listener, clicking
                // changes nothing at all.
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.PreparedMeetings );
                    this.OptionSelected( new NavigationEventArgs( Navigate.PreparedMeetings, "Prepared Meetings" ) );
                }
            }
            /// <summary>
            /// Attached to btnConductedMeetings.Click and reports ConductedMeetings.
            /// </summary>
            private void btnPreviousMeetings_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.ConductedMeetings );
                    this.OptionSelected( new NavigationEventArgs( Navigate.ConductedMeetings, "Conducted Meetings" ) );
                }
            }
            private void btnAllMeetings_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.AllMeetings );
                    this.OptionSelected( new NavigationEventArgs( Navigate.AllMeetings, "All Meetings" ) );
                }
            }
            private void btnOpenActionItems_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.OpenActionItems );
                    // The caption sent here differs from the button's own Text ("My Open Action
                    // Items"), so subscribers get this string rather than the visible label.
                    this.OptionSelected( new NavigationEventArgs( Navigate.OpenActionItems, "Open Action Items" ) );
                }
            }
            private void btnCompletedActionItems_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.CompletedActionItems );
                    // Caption "Completed Action Items" differs from the button text "My Completed
                    // Action Items".
                    this.OptionSelected( new NavigationEventArgs( Navigate.CompletedActionItems, "Completed Action Items" ) );
                }
            }
            private void btnMyMeetingsActionItems_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.MyMeetingsActionItems );
                    // Caption differs from the button text "Action Items by Meeting".
                    this.OptionSelected( new NavigationEventArgs( Navigate.MyMeetingsActionItems, "My Meetings Action Items" ) );
                }
            }
            private void btnAllActionItems_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.AllActionItems );
                    // Caption differs from the button text "All My Action Items".
                    this.OptionSelected( new NavigationEventArgs( Navigate.AllActionItems, "All Action Items" ) );
                }
            }
            /// <summary>
            /// Shows a message box only. It neither raises OptionSelected nor changes any checked
            /// state.
            /// </summary>
            private void btnMeetingStatistics_Click(object sender, System.EventArgs e)
            {
                MessageBoxExManager.ShowMessage( this, "This feature is under construction", MessageBoxIcon.Asterisk );
            }

            private void btnAllMeetingFiles_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.AllMeetingFiles );
                    this.OptionSelected( new NavigationEventArgs( Navigate.AllMeetingFiles, "All Meeting Files" ) );
                }
            }

            private void btnLastWeeksFiles_Click(object sender, System.EventArgs e)
            {
                if (this.OptionSelected != null)
                {
                    CheckSelectedButton( Navigate.LastWeeksFiles );
                    // Caption differs from the button text "Recent Meeting Files".
                    this.OptionSelected( new NavigationEventArgs( Navigate.LastWeeksFiles, "Last Week's Files" ) );
                }
            }
            
        #endregion EventHandlers


        #region Component Designer generated code

            #region InitializeComponent

                /// <summary>
                /// Creates every item, then suspends layout and begins ISupportInitialize on the
                /// explorer bar and picture box before setting any property. It ends init and
                /// resumes layout only at the end, so the bar does not lay out half-configured
                /// groups. The order of Groups.AddRange fixes the on-screen order Meetings, Action
                /// Items, Meeting Files. In the Action Items group, lblSeperator sits between "All
                /// My Action Items" and "Action Items by Meeting". Each button gets
                /// Button_MouseHover plus its own Click handler. Note that several Click handler
                /// names do not match their button names.
                /// </summary>
                private void InitializeComponent()
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationPane));
                    this.explorerBarItemHost = new DevComponents.DotNetBar.ExplorerBar();
                    this.panelLogo = new System.Windows.Forms.Panel();
                    this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
                    this.explorerBarGroupItemMeetings = new DevComponents.DotNetBar.ExplorerBarGroupItem();
                    this.btnPreparedMeetings = new DevComponents.DotNetBar.ButtonItem();
                    this.btnConductedMeetings = new DevComponents.DotNetBar.ButtonItem();
                    this.btnAllMeetings = new DevComponents.DotNetBar.ButtonItem();
                    this.explorerBarGroupItemActionItems = new DevComponents.DotNetBar.ExplorerBarGroupItem();
                    this.btnOpenActionItems = new DevComponents.DotNetBar.ButtonItem();
                    this.btnCompletedActionItems = new DevComponents.DotNetBar.ButtonItem();
                    this.btnAllActionItems = new DevComponents.DotNetBar.ButtonItem();
                    this.lblSeperator = new DevComponents.DotNetBar.LabelItem();
                    this.btnMyMeetingsActionItems = new DevComponents.DotNetBar.ButtonItem();
                    this.explorerBarGroupItemMeetingFiles = new DevComponents.DotNetBar.ExplorerBarGroupItem();
                    this.btnAllMeetingFiles = new DevComponents.DotNetBar.ButtonItem();
                    this.btnLastWeeksFiles = new DevComponents.DotNetBar.ButtonItem();
                    ((System.ComponentModel.ISupportInitialize)(this.explorerBarItemHost)).BeginInit();
                    this.explorerBarItemHost.SuspendLayout();
                    this.panelLogo.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // explorerBarItemHost
                    // 
                    this.explorerBarItemHost.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
                    this.explorerBarItemHost.BackColor = System.Drawing.SystemColors.Control;
                    this.explorerBarItemHost.BackStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(245)), ((System.Byte)(253)));
                    this.explorerBarItemHost.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(245)), ((System.Byte)(253)));
                    this.explorerBarItemHost.BackStyle.BackColorGradientAngle = 90;
                    this.explorerBarItemHost.Controls.Add(this.panelLogo);
                    this.explorerBarItemHost.Cursor = System.Windows.Forms.Cursors.Arrow;
                    this.explorerBarItemHost.DisabledImagesGrayScale = false;
                    this.explorerBarItemHost.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.explorerBarItemHost.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.explorerBarItemHost.GroupImages = null;
                    this.explorerBarItemHost.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						this.explorerBarGroupItemMeetings,
																							this.explorerBarGroupItemActionItems,
																							this.explorerBarGroupItemMeetingFiles});
                    this.explorerBarItemHost.GroupSpacing = 5;
                    this.explorerBarItemHost.Images = null;
                    this.explorerBarItemHost.Location = new System.Drawing.Point(0, 0);
                    this.explorerBarItemHost.Name = "explorerBarItemHost";
                    this.explorerBarItemHost.Size = new System.Drawing.Size(216, 568);
                    this.explorerBarItemHost.TabIndex = 4;
                    this.explorerBarItemHost.TabStop = false;
                    this.explorerBarItemHost.Text = "explorerBar1";
                    // 
                    // panelLogo
                    // 
                    this.panelLogo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                    this.panelLogo.BackColor = System.Drawing.Color.Transparent;
                    this.panelLogo.Controls.Add(this.pictureBoxLogo);
                    this.panelLogo.Location = new System.Drawing.Point(0, 430);
                    this.panelLogo.Name = "panelLogo";
                    this.panelLogo.Size = new System.Drawing.Size(216, 61);
                    this.panelLogo.TabIndex = 0;
                    // 
                    // pictureBoxLogo
                    // 
                    this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
                    this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
                    this.pictureBoxLogo.Name = "pictureBoxLogo";
                    this.pictureBoxLogo.Size = new System.Drawing.Size(216, 61);
                    this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    this.pictureBoxLogo.TabIndex = 0;
                    this.pictureBoxLogo.TabStop = false;
                    // 
                    // explorerBarGroupItemMeetings
                    // 
                    this.explorerBarGroupItemMeetings.BackStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    this.explorerBarGroupItemMeetings.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.BackStyle.BorderColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemMeetings.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.BackStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.BackStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetings.CanCustomize = false;
                    this.explorerBarGroupItemMeetings.Cursor = System.Windows.Forms.Cursors.Arrow;
                    this.explorerBarGroupItemMeetings.ExpandBackColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemMeetings.ExpandBorderColor = System.Drawing.SystemColors.InactiveCaption;
                    this.explorerBarGroupItemMeetings.Expanded = true;
                    this.explorerBarGroupItemMeetings.ExpandForeColor = System.Drawing.SystemColors.Highlight;
                    this.explorerBarGroupItemMeetings.ExpandHotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetings.ExpandHotBorderColor = System.Drawing.SystemColors.ActiveCaption;
                    this.explorerBarGroupItemMeetings.ExpandHotForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemMeetings.Name = "explorerBarGroupItemMeetings";
                    this.explorerBarGroupItemMeetings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						this.btnPreparedMeetings,
																						this.btnConductedMeetings,
																						this.btnAllMeetings});
                    this.explorerBarGroupItemMeetings.Text = "Meetings";
                    this.explorerBarGroupItemMeetings.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetings.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemMeetings.TitleHotStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemMeetings.TitleHotStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetings.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemMeetings.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetings.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemMeetings.TitleStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemMeetings.TitleStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.RightBottom;
                    this.explorerBarGroupItemMeetings.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.TitleStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.TitleStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.TitleStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetings.TitleStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetings.TitleStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    // 
                    // btnPreparedMeetings
                    // 
                    this.btnPreparedMeetings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnPreparedMeetings.CanCustomize = false;
                    this.btnPreparedMeetings.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnPreparedMeetings.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnPreparedMeetings.HotFontUnderline = true;
                    this.btnPreparedMeetings.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnPreparedMeetings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnPreparedMeetings.Image = ((System.Drawing.Image)(resources.GetObject("btnPreparedMeetings.Image")));
                    this.btnPreparedMeetings.ImagePaddingHorizontal = 8;
                    this.btnPreparedMeetings.Name = "btnPreparedMeetings";
                    this.btnPreparedMeetings.SubItemsExpandWidth = 11;
                    this.btnPreparedMeetings.Text = "Prepared Meetings";
                    this.btnPreparedMeetings.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnPreparedMeetings.Click += new System.EventHandler(this.btnUpcomingMeetings_Click);
                    // 
                    // btnConductedMeetings
                    // 
                    this.btnConductedMeetings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnConductedMeetings.CanCustomize = false;
                    this.btnConductedMeetings.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnConductedMeetings.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnConductedMeetings.HotFontUnderline = true;
                    this.btnConductedMeetings.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnConductedMeetings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnConductedMeetings.Image = ((System.Drawing.Image)(resources.GetObject("btnConductedMeetings.Image")));
                    this.btnConductedMeetings.ImagePaddingHorizontal = 8;
                    this.btnConductedMeetings.Name = "btnConductedMeetings";
                    this.btnConductedMeetings.SubItemsExpandWidth = 11;
                    this.btnConductedMeetings.Text = "Conducted Meetings";
                    this.btnConductedMeetings.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnConductedMeetings.Click += new System.EventHandler(this.btnPreviousMeetings_Click);
                    // 
                    // btnAllMeetings
                    // 
                    this.btnAllMeetings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnAllMeetings.CanCustomize = false;
                    this.btnAllMeetings.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnAllMeetings.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnAllMeetings.HotFontUnderline = true;
                    this.btnAllMeetings.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnAllMeetings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnAllMeetings.Image = ((System.Drawing.Image)(resources.GetObject("btnAllMeetings.Image")));
                    this.btnAllMeetings.ImagePaddingHorizontal = 8;
                    this.btnAllMeetings.Name = "btnAllMeetings";
                    this.btnAllMeetings.SubItemsExpandWidth = 11;
                    this.btnAllMeetings.Text = "All Meetings";
                    this.btnAllMeetings.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnAllMeetings.Click += new System.EventHandler(this.btnAllMeetings_Click);
                    // 
                    // explorerBarGroupItemActionItems
                    // 
                    this.explorerBarGroupItemActionItems.BackStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    this.explorerBarGroupItemActionItems.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemActionItems.BackStyle.BorderColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemActionItems.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemActionItems.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemActionItems.BackStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemActionItems.BackStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemActionItems.CanCustomize = false;
                    this.explorerBarGroupItemActionItems.Cursor = System.Windows.Forms.Cursors.Arrow;
                    this.explorerBarGroupItemActionItems.ExpandBackColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemActionItems.ExpandBorderColor = System.Drawing.SystemColors.InactiveCaption;
                    this.explorerBarGroupItemActionItems.Expanded = true;
                    this.explorerBarGroupItemActionItems.ExpandForeColor = System.Drawing.SystemColors.Highlight;
                    this.explorerBarGroupItemActionItems.ExpandHotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemActionItems.ExpandHotBorderColor = System.Drawing.SystemColors.ActiveCaption;
                    this.explorerBarGroupItemActionItems.ExpandHotForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemActionItems.Name = "explorerBarGroupItemActionItems";
                    this.explorerBarGroupItemActionItems.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						   this.btnOpenActionItems,
																						   this.btnCompletedActionItems,
																						   this.btnAllActionItems,
																						   this.lblSeperator,
																						   this.btnMyMeetingsActionItems});
                    this.explorerBarGroupItemActionItems.Text = "Action Items";
                    this.explorerBarGroupItemActionItems.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemActionItems.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemActionItems.TitleHotStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemActionItems.TitleHotStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemActionItems.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemActionItems.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemActionItems.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemActionItems.TitleStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemActionItems.TitleStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemActionItems.TitleStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    // 
                    // btnOpenActionItems
                    // 
                    this.btnOpenActionItems.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnOpenActionItems.CanCustomize = false;
                    this.btnOpenActionItems.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnOpenActionItems.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnOpenActionItems.HotFontUnderline = true;
                    this.btnOpenActionItems.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnOpenActionItems.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnOpenActionItems.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenActionItems.Image")));
                    this.btnOpenActionItems.ImagePaddingHorizontal = 8;
                    this.btnOpenActionItems.Name = "btnOpenActionItems";
                    this.btnOpenActionItems.SubItemsExpandWidth = 11;
                    this.btnOpenActionItems.Text = "My Open Action Items";
                    this.btnOpenActionItems.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnOpenActionItems.Click += new System.EventHandler(this.btnOpenActionItems_Click);
                    // 
                    // btnCompletedActionItems
                    // 
                    this.btnCompletedActionItems.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnCompletedActionItems.CanCustomize = false;
                    this.btnCompletedActionItems.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnCompletedActionItems.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnCompletedActionItems.HotFontUnderline = true;
                    this.btnCompletedActionItems.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnCompletedActionItems.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnCompletedActionItems.Image = ((System.Drawing.Image)(resources.GetObject("btnCompletedActionItems.Image")));
                    this.btnCompletedActionItems.ImagePaddingHorizontal = 8;
                    this.btnCompletedActionItems.Name = "btnCompletedActionItems";
                    this.btnCompletedActionItems.SubItemsExpandWidth = 11;
                    this.btnCompletedActionItems.Text = "My Completed Action Items";
                    this.btnCompletedActionItems.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnCompletedActionItems.Click += new System.EventHandler(this.btnCompletedActionItems_Click);
                    // 
                    // btnAllActionItems
                    // 
                    this.btnAllActionItems.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnAllActionItems.CanCustomize = false;
                    this.btnAllActionItems.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnAllActionItems.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnAllActionItems.HotFontUnderline = true;
                    this.btnAllActionItems.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnAllActionItems.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnAllActionItems.Image = ((System.Drawing.Image)(resources.GetObject("btnAllActionItems.Image")));
                    this.btnAllActionItems.ImagePaddingHorizontal = 8;
                    this.btnAllActionItems.Name = "btnAllActionItems";
                    this.btnAllActionItems.SubItemsExpandWidth = 11;
                    this.btnAllActionItems.Text = "All My Action Items";
                    this.btnAllActionItems.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnAllActionItems.Click += new System.EventHandler(this.btnAllActionItems_Click);
                    // 
                    // lblSeperator
                    // 
                    this.lblSeperator.Image = ((System.Drawing.Image)(resources.GetObject("lblSeperator.Image")));
                    this.lblSeperator.Name = "lblSeperator";
                    // 
                    // btnMyMeetingsActionItems
                    // 
                    this.btnMyMeetingsActionItems.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnMyMeetingsActionItems.CanCustomize = false;
                    this.btnMyMeetingsActionItems.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnMyMeetingsActionItems.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnMyMeetingsActionItems.HotFontUnderline = true;
                    this.btnMyMeetingsActionItems.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnMyMeetingsActionItems.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnMyMeetingsActionItems.Image = ((System.Drawing.Image)(resources.GetObject("btnMyMeetingsActionItems.Image")));
                    this.btnMyMeetingsActionItems.ImagePaddingHorizontal = 8;
                    this.btnMyMeetingsActionItems.Name = "btnMyMeetingsActionItems";
                    this.btnMyMeetingsActionItems.Text = "Action Items by Meeting";
                    this.btnMyMeetingsActionItems.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnMyMeetingsActionItems.Click += new System.EventHandler(this.btnMyMeetingsActionItems_Click);
                    // 
                    // explorerBarGroupItemMeetingFiles
                    // 
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BorderColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    this.explorerBarGroupItemMeetingFiles.BackStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetingFiles.CanCustomize = false;
                    this.explorerBarGroupItemMeetingFiles.Cursor = System.Windows.Forms.Cursors.Arrow;
                    this.explorerBarGroupItemMeetingFiles.ExpandBackColor = System.Drawing.SystemColors.Window;
                    this.explorerBarGroupItemMeetingFiles.ExpandBorderColor = System.Drawing.SystemColors.InactiveCaption;
                    this.explorerBarGroupItemMeetingFiles.Expanded = true;
                    this.explorerBarGroupItemMeetingFiles.ExpandForeColor = System.Drawing.SystemColors.Highlight;
                    this.explorerBarGroupItemMeetingFiles.ExpandHotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetingFiles.ExpandHotBorderColor = System.Drawing.SystemColors.ActiveCaption;
                    this.explorerBarGroupItemMeetingFiles.ExpandHotForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemMeetingFiles.Name = "explorerBarGroupItemMeetingFiles";
                    this.explorerBarGroupItemMeetingFiles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																						     this.btnAllMeetingFiles,
																						     this.btnLastWeeksFiles});
                    this.explorerBarGroupItemMeetingFiles.Text = "Meeting Files";
                    this.explorerBarGroupItemMeetingFiles.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetingFiles.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemMeetingFiles.TitleHotStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemMeetingFiles.TitleHotStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetingFiles.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.explorerBarGroupItemMeetingFiles.TitleStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
                    this.explorerBarGroupItemMeetingFiles.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
                    this.explorerBarGroupItemMeetingFiles.TitleStyle.BackColorGradientAngle = 90;
                    this.explorerBarGroupItemMeetingFiles.TitleStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
                    this.explorerBarGroupItemMeetingFiles.TitleStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
                    // 
                    // btnAllMeetingFiles
                    // 
                    this.btnAllMeetingFiles.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnAllMeetingFiles.CanCustomize = false;
                    this.btnAllMeetingFiles.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnAllMeetingFiles.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnAllMeetingFiles.HotFontUnderline = true;
                    this.btnAllMeetingFiles.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnAllMeetingFiles.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnAllMeetingFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnAllMeetingFiles.Image")));
                    this.btnAllMeetingFiles.ImagePaddingHorizontal = 8;
                    this.btnAllMeetingFiles.Name = "btnAllMeetingFiles";
                    this.btnAllMeetingFiles.SubItemsExpandWidth = 11;
                    this.btnAllMeetingFiles.Text = "All Meeting Files";
                    this.btnAllMeetingFiles.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnAllMeetingFiles.Click += new System.EventHandler(this.btnAllMeetingFiles_Click);
                    // 
                    // btnLastWeeksFiles
                    // 
                    this.btnLastWeeksFiles.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    this.btnLastWeeksFiles.CanCustomize = false;
                    this.btnLastWeeksFiles.Cursor = System.Windows.Forms.Cursors.Hand;
                    this.btnLastWeeksFiles.ForeColor = System.Drawing.SystemColors.ControlText;
                    this.btnLastWeeksFiles.HotFontUnderline = true;
                    this.btnLastWeeksFiles.HotForeColor = System.Drawing.SystemColors.ControlDark;
                    this.btnLastWeeksFiles.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
                    this.btnLastWeeksFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnLastWeeksFiles.Image")));
                    this.btnLastWeeksFiles.ImagePaddingHorizontal = 8;
                    this.btnLastWeeksFiles.Name = "btnLastWeeksFiles";
                    this.btnLastWeeksFiles.Text = "Recent Meeting Files";
                    this.btnLastWeeksFiles.MouseHover += new System.EventHandler(this.Button_MouseHover);
                    this.btnLastWeeksFiles.Click += new System.EventHandler(this.btnLastWeeksFiles_Click);
                    // 
                    // NavigationPane
                    // 
                    this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(245)), ((System.Byte)(253)));
                    this.Controls.Add(this.explorerBarItemHost);
                    this.Name = "NavigationPane";
                    this.Size = new System.Drawing.Size(216, 568);
                    ((System.ComponentModel.ISupportInitialize)(this.explorerBarItemHost)).EndInit();
                    this.explorerBarItemHost.ResumeLayout(false);
                    this.panelLogo.ResumeLayout(false);
                    ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
                    this.ResumeLayout(false);

                }
            #endregion InitializeComponent
        #endregion Component Designer generated code

	}
}
