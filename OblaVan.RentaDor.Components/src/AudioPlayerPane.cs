/*
 * A WinForms user control that puts play, pause and stop image buttons, a draggable time slider, a
 * volume slider and a black time display around an AudioPlayer. The constructor loads localized
 * tooltips and slider bitmaps into two hashtables, creates the player and subscribes to its status
 * and position events; those events re-enable buttons, move the sliders and repaint the display.
 * The sliders map pixel offsets linearly to the player's Position over Duration and to Volume over
 * MAX_VOLUME. If creating the player throws AudioControlException, player stays null, and the
 * public members and most handlers then return early or fall back to defaults. Each status change
 * is also passed on to the parent, which is cast to AudioControl.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
    /// <summary>
    /// Interface for playing
    /// </summary>
    public class AudioPlayerPane : System.Windows.Forms.UserControl
	{
	    #region Const
	    
		/// <summary>
		/// Pixels of this color are cut out when a slider's clip region is built from its bitmap.
		/// </summary>
		static private Color COLOR_TRANSPARENT = Color.Magenta;
		/// <summary>
		/// Top of the volume scale: the knob at the far right of the background maps to this value,
		/// and the start value of 500 puts it halfway.
		/// </summary>
		static private int  MAX_VOLUME         = 1000;
		/// <summary>
		/// Gap in pixels between the time labels and the left, right and bottom edges of the view.
		/// </summary>
		static private int	MARGIN_LABEL       = 4;
		/// <summary>
		/// Smallest gap required between the two time labels before a layout is chosen.
		/// </summary>
		static private int	MIN_SPACING        = 4;
	
		// string keys
		static private string KEY_TOOLTIP_START       = "AudioPlayerStart";
		static private string KEY_TOOLTIP_STOP        = "AudioPlayerStop";
		static private string KEY_TOOLTIP_PAUSE       = "AudioPlayerPause";
		static private string KEY_TOOLTIP_RESUME      = "AudioPlayerResume";
		static private string KEY_TOOLTIP_VOLUME      = "AudioPlayerVolume";
		static private string KEY_TOOLTIP_TIME        = "AudioPlayerTime";
	
		// icon filenames keys
		static private string KEY_BMP_TIME_NORMAL       = "AudioPlayerTimeNormal.bmp";       // bmp image normal
		/// <summary>
		/// These names are both the hashtable keys and the resource names read from
		/// AudioControlRes.
		/// </summary>
		static private string KEY_BMP_TIME_HOVER        = "AudioPlayerTimeHover.bmp";        // bmp image hover
		static private string KEY_BMP_VOLUME_BACKGROUND = "AudioPlayerVolumeBackground.bmp"; // bmp image background
		static private string KEY_BMP_VOLUME_NORMAL     = "AudioPlayerVolumeNormal.bmp";     // bmp image normal
		static private string KEY_BMP_VOLUME_HOVER      = "AudioPlayerVolumeHover.bmp";      // bmp image hover
	    #endregion Const
	    #region Declaration

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private AudioPlayer					    player;
		private System.Windows.Forms.ToolTip	tooltip;
		/// <summary>
		/// Both tables are filled once by InitResource and read by key everywhere else.
		/// </summary>
		private System.Collections.Hashtable	htStrings = new System.Collections.Hashtable();
		private System.Collections.Hashtable	htImages = new System.Collections.Hashtable();

		// Logging
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(AudioCapturerPane));

	    #endregion Declaration
	    #region Data

		/// <summary>
		/// While a flag is set, the matching Update*Position method returns at once, so player
		/// events cannot move a knob away from the mouse.
		/// </summary>
		private bool bDraggingVolume;
		private bool bDraggingTime;
		/// <summary>
		/// Set on time-drag start: true only if the player was playing and not paused, so MouseUp
		/// knows whether to restart it.
		/// </summary>
		private bool bWasRunning;
		private System.Windows.Forms.Panel pnlCtrlR;
		private System.Windows.Forms.Panel pnlCtrlL;
		private System.Windows.Forms.Panel pnlCtrlM;
		private System.Windows.Forms.Panel pnlVolume;
		private System.Windows.Forms.Panel pnlVolumeBg;
		private System.Windows.Forms.Panel pnlTime;
		/// <summary>
		/// X inside the dragged knob where the left button went down; -1 when idle; the time and
		/// volume sliders share it.
		/// </summary>
		private int	nDragPos = -1;

	    #endregion Data

		private ImageButton btnStop;
		private ImageButton btnPause;
		private ImageButton btnStart;
		private System.Windows.Forms.PictureBox pboxView;

	    /// <summary>
		/// Constructor
		/// </summary>
		public AudioPlayerPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must run before InitComp, which reads the tooltips and bitmaps from the hashtables.
			InitResource();

			InitComp();

			// UserPaint with AllPaintingInWmPaint and DoubleBuffer lets the control draw
			// off-screen, which reduces flicker on resize.
			SetStyle ( ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			UpdateStyles();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the tooltip, so it is released only on an explicit Dispose.
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AudioPlayerPane));
            this.pnlCtrlR = new System.Windows.Forms.Panel();
            this.pnlCtrlL = new System.Windows.Forms.Panel();
            this.pboxView = new System.Windows.Forms.PictureBox();
            this.pnlCtrlM = new System.Windows.Forms.Panel();
            this.pnlVolume = new System.Windows.Forms.Panel();
            this.pnlVolumeBg = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.btnStop = new ImageButton();
            this.btnStart = new ImageButton();
            this.btnPause = new ImageButton();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlCtrlM.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCtrlR
            // 
            this.pnlCtrlR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCtrlR.BackgroundImage")));
            this.pnlCtrlR.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCtrlR.Location = new System.Drawing.Point(341, 0);
            this.pnlCtrlR.Name = "pnlCtrlR";
            this.pnlCtrlR.Size = new System.Drawing.Size(3, 45);
            this.pnlCtrlR.TabIndex = 12;
            // 
            // pnlCtrlL
            // 
            this.pnlCtrlL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCtrlL.BackgroundImage")));
            this.pnlCtrlL.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCtrlL.Location = new System.Drawing.Point(0, 0);
            this.pnlCtrlL.Name = "pnlCtrlL";
            this.pnlCtrlL.Size = new System.Drawing.Size(3, 45);
            this.pnlCtrlL.TabIndex = 11;
            // 
            // pboxView
            // 
            this.pboxView.BackColor = System.Drawing.Color.Black;
            this.pboxView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxView.Location = new System.Drawing.Point(0, 0);
            this.pboxView.Name = "pboxView";
            this.pboxView.Size = new System.Drawing.Size(344, 259);
            this.pboxView.TabIndex = 13;
            this.pboxView.TabStop = false;
            this.pboxView.Resize += new System.EventHandler(this.AudioPlayerPane_Resize);
            this.pboxView.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxView_Paint);
            // 
            // pnlCtrlM
            // 
            this.pnlCtrlM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCtrlM.BackgroundImage")));
            this.pnlCtrlM.Controls.Add(this.pnlVolume);
            this.pnlCtrlM.Controls.Add(this.pnlVolumeBg);
            this.pnlCtrlM.Controls.Add(this.pnlTime);
            this.pnlCtrlM.Controls.Add(this.btnStop);
            this.pnlCtrlM.Controls.Add(this.pnlCtrlL);
            this.pnlCtrlM.Controls.Add(this.pnlCtrlR);
            this.pnlCtrlM.Controls.Add(this.btnStart);
            this.pnlCtrlM.Controls.Add(this.btnPause);
            this.pnlCtrlM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCtrlM.Location = new System.Drawing.Point(0, 259);
            this.pnlCtrlM.Name = "pnlCtrlM";
            this.pnlCtrlM.Size = new System.Drawing.Size(344, 45);
            this.pnlCtrlM.TabIndex = 10;
            // 
            // pnlVolume
            // 
            this.pnlVolume.Location = new System.Drawing.Point(56, 16);
            this.pnlVolume.Name = "pnlVolume";
            this.pnlVolume.Size = new System.Drawing.Size(16, 16);
            this.pnlVolume.TabIndex = 11;
            this.pnlVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlVolume_MouseUp);
            this.pnlVolume.MouseEnter += new System.EventHandler(this.pnlVolume_MouseEnter);
            this.pnlVolume.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlVolume_MouseMove);
            this.pnlVolume.MouseLeave += new System.EventHandler(this.pnlVolume_MouseLeave);
            this.pnlVolume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlVolume_MouseDown);
            // 
            // pnlVolumeBg
            // 
            this.pnlVolumeBg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVolumeBg.Location = new System.Drawing.Point(272, 16);
            this.pnlVolumeBg.Name = "pnlVolumeBg";
            this.pnlVolumeBg.Size = new System.Drawing.Size(56, 16);
            this.pnlVolumeBg.TabIndex = 10;
            // 
            // pnlTime
            // 
            this.pnlTime.Location = new System.Drawing.Point(16, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(32, 16);
            this.pnlTime.TabIndex = 9;
            this.pnlTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTime_MouseUp);
            this.pnlTime.MouseEnter += new System.EventHandler(this.pnlTime_MouseEnter);
            this.pnlTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTime_MouseMove);
            this.pnlTime.MouseLeave += new System.EventHandler(this.pnlTime_MouseLeave);
            this.pnlTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTime_MouseDown);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStop.BackgroundImage")));
            this.btnStop.ButtonType = OblaVan.RentaDor.Components.ImageButtonType.Normal;
            this.btnStop.Down = false;
            this.btnStop.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageDisabled")));
            this.btnStop.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageDown")));
            this.btnStop.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageFocused")));
            this.btnStop.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageHover")));
            this.btnStop.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageNormal")));
            this.btnStop.Location = new System.Drawing.Point(32, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(21, 29);
            this.btnStop.TabIndex = 1;
            this.btnStop.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnStop.MouseHover += new System.EventHandler(this.imagebutton_MouseHover);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.ButtonType = OblaVan.RentaDor.Components.ImageButtonType.Normal;
            this.btnStart.Down = false;
            this.btnStart.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageDisabled")));
            this.btnStart.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageDown")));
            this.btnStart.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageFocused")));
            this.btnStart.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageHover")));
            this.btnStart.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageNormal")));
            this.btnStart.Location = new System.Drawing.Point(3, 14);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(29, 29);
            this.btnStart.TabIndex = 0;
            this.btnStart.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStart.MouseHover += new System.EventHandler(this.imagebutton_MouseHover);
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPause.BackgroundImage")));
            this.btnPause.ButtonType = OblaVan.RentaDor.Components.ImageButtonType.Normal;
            this.btnPause.Down = false;
            this.btnPause.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageDisabled")));
            this.btnPause.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageDown")));
            this.btnPause.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageFocused")));
            this.btnPause.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageHover")));
            this.btnPause.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageNormal")));
            this.btnPause.Location = new System.Drawing.Point(3, 14);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(29, 29);
            this.btnPause.TabIndex = 6;
            this.btnPause.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            this.btnPause.MouseHover += new System.EventHandler(this.imagebutton_MouseHover);
            // 
            // AudioPlayerPane
            // 
            this.Controls.Add(this.pboxView);
            this.Controls.Add(this.pnlCtrlM);
            this.Name = "AudioPlayerPane";
            this.Size = new System.Drawing.Size(344, 304);
            this.Resize += new System.EventHandler(this.AudioPlayerPane_Resize);
            this.pnlCtrlM.ResumeLayout(false);
            this.ResumeLayout(false);

        }

	    #region Initialize
	    
		/// <summary>
		/// strings for each language
		/// </summary>
		/// <returns></returns>
		private void InitResource()
		{
			// Strings and bitmaps come from the AudioControlRes resources in AudioControl's
			// assembly, so they follow the current UI culture.
			System.Resources.ResourceManager lResourceMnrStr = new System.Resources.ResourceManager("OblaVan.RentaDor.Components.AudioControl.AudioControlRes",typeof(AudioControl).Assembly);

			// keep strings
			htStrings[KEY_TOOLTIP_START]  = lResourceMnrStr.GetString(KEY_TOOLTIP_START);
			htStrings[KEY_TOOLTIP_STOP]   = lResourceMnrStr.GetString(KEY_TOOLTIP_STOP);
			htStrings[KEY_TOOLTIP_PAUSE]  = lResourceMnrStr.GetString(KEY_TOOLTIP_PAUSE);
			htStrings[KEY_TOOLTIP_RESUME] = lResourceMnrStr.GetString(KEY_TOOLTIP_RESUME);
			htStrings[KEY_TOOLTIP_TIME]   = lResourceMnrStr.GetString(KEY_TOOLTIP_TIME);
			htStrings[KEY_TOOLTIP_VOLUME] = lResourceMnrStr.GetString(KEY_TOOLTIP_VOLUME);
			
			// bitmaps for volume and time controllers ( which have it's own region )
			htImages[KEY_BMP_TIME_NORMAL]       = lResourceMnrStr.GetObject(KEY_BMP_TIME_NORMAL);
			htImages[KEY_BMP_TIME_HOVER]        = lResourceMnrStr.GetObject(KEY_BMP_TIME_HOVER);
			htImages[KEY_BMP_VOLUME_NORMAL]     = lResourceMnrStr.GetObject(KEY_BMP_VOLUME_NORMAL);
			htImages[KEY_BMP_VOLUME_HOVER]      = lResourceMnrStr.GetObject(KEY_BMP_VOLUME_HOVER);
			htImages[KEY_BMP_VOLUME_BACKGROUND] = lResourceMnrStr.GetObject(KEY_BMP_VOLUME_BACKGROUND);
		}

		private void InitComp()
		{
			try
			{
				// Inside the try: if construction throws AudioControlException, the catch clears
				// player and disables the buttons. 500 is half of MAX_VOLUME.
				player = new AudioPlayer();
				player.Volume = 500;
				player.StatusChanged += new EventHandler(player_StatusChanged);
				player.PositionChanged += new EventHandler(player_PositionChanged);

				// Set clip area and initial default image
				SetSlideClip ( pnlTime     , (Image)htImages[KEY_BMP_TIME_NORMAL] );
				SetSlideClip ( pnlVolumeBg , (Image)htImages[KEY_BMP_VOLUME_BACKGROUND] );
				SetSlideClip ( pnlVolume   , (Image)htImages[KEY_BMP_VOLUME_NORMAL] );

				// Tooltip setting
				tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_START]);
				tooltip.SetToolTip(btnStop, (string)htStrings[KEY_TOOLTIP_STOP]);
				tooltip.SetToolTip(btnPause, (string)htStrings[KEY_TOOLTIP_PAUSE]);
				tooltip.SetToolTip(pnlVolume, (string)htStrings[KEY_TOOLTIP_VOLUME]);
				tooltip.SetToolTip(pnlTime, (string)htStrings[KEY_TOOLTIP_TIME]);
			}
			catch ( AudioControlException )
			{
				// A null player is the "no audio" state that later code checks; the sliders are
				// hidden by the calls that follow the catch.
				player      = null;
				btnStart.Enabled    = false;
				btnStop.Enabled     = false;
				btnPause.Enabled    = false;
			}

			// Subordination
			UpdateTimePosition();
			UpdateVolumePosition();
			// Calling the handler directly sets the first enabled or visible state of the buttons,
			// including the null-player case.
			player_StatusChanged ( this , EventArgs.Empty ) ;
		}

		#endregion Initialize


		#region Methods
		/// <summary>
		/// Set control's region and background image
		/// </summary>
		/// <param name="panel">Control</param>
		/// <param name="img">Image for that region</param>
		private void SetSlideClip(Panel panel, Image img)
		{
			// The panel takes the bitmap's size. Its region is built only the first time, so hover
			// images reuse the clip shape of the first bitmap.
			panel.Size = img.Size;

			// Create region
			if ( panel.Region == null) 
			{
				panel.Region = ImageRegionMaker.CreateControlRegion((Bitmap)img, COLOR_TRANSPARENT);
			}

			// image
			panel.BackgroundImage = img;
		}

		private void AdjustControlPosition()
		{
			pnlCtrlM.Height    = 45;
			pnlCtrlL.Width     = 3;
			pnlCtrlR.Width     = 3;

			// Keeps the volume background 60 px from the right edge of the control at every
			// resize.
			pnlVolumeBg.Location = new Point(this.Width - 60 , 20);
			
			// Start and Pause share one slot; player_StatusChanged keeps only one of them visible.
			btnStart.Bounds  = new System.Drawing.Rectangle(3,14,29,29);
			btnPause.Bounds  = new System.Drawing.Rectangle(3,14,29,29);
			btnStop.Bounds = new System.Drawing.Rectangle(32,14,21,29);
		}

		private void UpdateTimePosition()
		{
			// do not update when dragging
			if ( bDraggingTime ) return;

			if ( player == null )
			{
				pnlTime.Hide();
				return;
			}
				
			// A zero Duration would divide by zero in the next formula; a negative Position means
			// there is nothing to show.
			if ( player.Duration == 0 || player.Position < 0 )
			{
				pnlTime.Hide();
				return;
			}

			pnlTime.Top  = 1;
			// The knob travels across the track between the end caps. Example: 344 wide, caps 3
			// each, knob 32, so track 306; Position 30 of 120 gives 3 + 306*30/120 = 3 + 76 = 79.
			// Multiplying first keeps integer precision.
			pnlTime.Left = pnlCtrlL.Width + ( pnlCtrlM.Width - pnlCtrlL.Width - pnlTime.Width - pnlCtrlR.Width ) * player.Position / player.Duration ;

			pnlTime.Show();
		}

		private void UpdateVolumePosition()
		{
			// do not update when dragging
			if ( bDraggingVolume) return;

			if ( player == null )
			{
				pnlVolume.Hide();
				return;
			}
						
			pnlVolume.Top  = pnlVolumeBg.Top;
			// Example with a 56 px background and a 16 px knob: travel 40, Volume 500 gives Left =
			// background Left + 40*500/1000 = +20.
			pnlVolume.Left = pnlVolumeBg.Left + ( pnlVolumeBg.Width - pnlVolume.Width ) * player.Volume / MAX_VOLUME ;

			pnlVolume.Show();
		}

		#endregion Methods

		#region Events
		
		private void AudioPlayerPane_Resize(object sender, System.EventArgs e)
		{
			// Layout runs first so the knob positions are worked out from the new widths.
			AdjustControlPosition();

			UpdateTimePosition();
			UpdateVolumePosition();
		}

		private void player_StatusChanged(object sender, System.EventArgs e)
		{
			if ( player == null )
			{
				btnStart.Enabled  = false;
				btnStop.Enabled   = false;
				btnPause.Enabled  = false;

				UpdateTimePosition();
				UpdateVolumePosition();
				return;
			}
				
			// Three states: stopped, playing, or running but paused.
			if (!player.Running)
			{
				// Starting needs an open file; Pause and Stop make no sense while stopped.
				btnStart.Enabled  = player.FileIsOpen;
				btnPause.Enabled  = false;
				btnStop.Enabled   = false;
				btnStart.Show();
				btnPause.Hide();
			}
			else if (!player.Paused)
			{
				btnStart.Enabled = false;
				btnPause.Enabled = true;
				btnStop.Enabled  = true;
				btnPause.Show();
				btnStart.Hide();
			}
			else
			{
				// Paused: Start is shown and enabled so that Resume continues playback.
				btnStart.Enabled = true;
				btnPause.Enabled = false;
				btnStop.Enabled  = true;
				btnStart.Show();
				btnPause.Hide();
			}

			// Spread
			if ( Parent != null ) ((AudioControl)Parent).ChangeStatus();
		}

		private void player_PositionChanged(object sender, System.EventArgs e)
		{
			// Repaints the time text first, then moves the time knob.
			pboxView.Refresh();

			UpdateTimePosition();
		}

		private void pboxView_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear ( Color.Black );

			// Display start time and elapsed time
			if (player != null && player.FileIsOpen)
			{
				string			strTimeNow   = "";
				string			strTimeTotal = "";
				string			strLabel1    = "Time Started: ";
				string			strLabel2    = "Time Elapsed: ";
				int				nWidth1,nWidth2;
				int				nWidth3,nWidth4;
				int				nHeight;

				// Position and Duration are read as seconds, so 75 shows as 00:01:15.
				strTimeNow    = TimeSpan.FromSeconds( player.Position ).ToString ();
				strTimeTotal  = TimeSpan.FromSeconds( player.Duration ).ToString ();
				nWidth1       = e.Graphics.MeasureString ( strLabel1 + strTimeNow   , Font ).ToSize().Width;
				nWidth2       = e.Graphics.MeasureString ( strLabel2 + strTimeTotal , Font ).ToSize().Width;
				nWidth3       = e.Graphics.MeasureString ( strTimeNow   , Font ).ToSize().Width;
				nWidth4       = e.Graphics.MeasureString ( strTimeTotal , Font ).ToSize().Width;
				// Text containing a descender and a capital gives a line height that fits any time
				// string.
				nHeight       = e.Graphics.MeasureString ( "0gM" , Font ).ToSize().Height;

				// Adjust labels
				if ( nWidth1 + nWidth2 + MARGIN_LABEL * 2 + MIN_SPACING < pboxView.Width )
				{
					// Widest layout: both labelled strings at the bottom corners, chosen when both
					// widths, two margins and the spacing fit. For a 344 px view they must total
					// under 332.
					e.Graphics.DrawString ( strLabel1 + strTimeNow    , Font, Brushes.White , MARGIN_LABEL, pboxView.Height - MARGIN_LABEL - nHeight );					
					e.Graphics.DrawString ( strLabel2 + strTimeTotal  , Font, Brushes.White , pboxView.Width - nWidth2 - MARGIN_LABEL , pboxView.Height - MARGIN_LABEL - nHeight );
				}
				else if ( nWidth3 + nWidth4 + MARGIN_LABEL * 2 + MIN_SPACING < pboxView.Width )
				{
					// Second choice: the bare times, without their labels, in the same corners.
					e.Graphics.DrawString ( strTimeNow    , Font, Brushes.White , MARGIN_LABEL, pboxView.Height - MARGIN_LABEL - nHeight );					
					e.Graphics.DrawString ( strTimeTotal  , Font, Brushes.White , pboxView.Width - nWidth4   - MARGIN_LABEL , pboxView.Height - MARGIN_LABEL - nHeight );
				}
				else
				{
					// Too narrow for both: only the current time is drawn, at the bottom left.
					e.Graphics.DrawString ( strTimeNow    , Font, Brushes.White , MARGIN_LABEL, pboxView.Height - MARGIN_LABEL - nHeight );					
				}
			}
		}
		
		private void pboxView_Resize(object sender, System.EventArgs e)
		{
			pboxView.Refresh();
		}

		private void imagebutton_MouseHover(object sender, System.EventArgs e)
		{
			if ( sender.Equals(btnStart)) 
			{
				// The same Start button is labelled Resume when the player is paused.
				if ( ! player.Paused )
				{
					tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_START]);
				}
				else
				{
					tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_RESUME]);
				}
			}
			else if ( sender.Equals(btnPause)) 
			{
				tooltip.SetToolTip(btnPause, (string)htStrings[KEY_TOOLTIP_PAUSE]);
			}
			else if ( sender.Equals(btnStop) ) 
			{
				tooltip.SetToolTip(btnStop, (string)htStrings[KEY_TOOLTIP_STOP]);
			}
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// Resume covers both starting from stopped and resuming from pause.
			Resume();
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			Stop();
		}

		private void btnPause_Click(object sender, System.EventArgs e)
		{
			Pause();
		}

		// Playing Time Controller
		private void pnlTime_MouseEnter(object sender, System.EventArgs e)
		{
			// The reference check avoids resetting the image and size on each repeated enter.
			if ( pnlTime.BackgroundImage != (Image)htImages[KEY_BMP_TIME_HOVER])
			{
				SetSlideClip ( pnlTime, (Image)htImages[KEY_BMP_TIME_HOVER] );
			}
		}

		private void pnlTime_MouseLeave(object sender, System.EventArgs e)
		{
			if ( pnlTime.BackgroundImage != (Image)htImages[KEY_BMP_TIME_NORMAL] )
			{
				SetSlideClip ( pnlTime, (Image)htImages[KEY_BMP_TIME_NORMAL] );
			}
		}

		private void pnlTime_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( player == null ) return;
			if ( ! player.FileIsOpen ) return;

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Saves the grab point so later moves shift the knob by the mouse delta, not by
				// the absolute X.
				nDragPos = e.X;
				bDraggingTime = true;
				// Playback is paused for the whole drag, and its earlier state is saved for
				// MouseUp.
				bWasRunning = player.Running && !player.Paused;
				player.Pause(); // remember to resume after drag
			}
		}

		private void pnlTime_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( player == null ) return;
			if ( ! player.FileIsOpen ) return;

			if (bDraggingTime)
			{
				// Offset on the track = current offset + (e.X - grab X), clamped between 0 and the
				// track length, so the knob never passes the end caps.
				int nNewLeft = System.Math.Min ( System.Math.Max ( pnlTime.Left - pnlCtrlL.Width + e.X - nDragPos , 0 ) , pnlCtrlM.Width - pnlTime.Width - pnlCtrlL.Width - pnlCtrlR.Width );
				pnlTime.Left = pnlCtrlL.Width + nNewLeft ;

				// The inverse of UpdateTimePosition: track 306, duration 120, offset 153 gives
				// Position 153*120/306 = 60.
				player.Position = nNewLeft * player.Duration / (pnlCtrlM.Width - pnlTime.Width - pnlCtrlL.Width - pnlCtrlR.Width) ;
			}
		}

		private void pnlTime_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( player == null ) return;
			if ( ! player.FileIsOpen ) return;

			if (bDraggingTime &&
				e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Clearing the flag lets player events move the knob again.
				bDraggingTime = false;
				nDragPos = -1;

				// Restarts with Play only when playback was active before the drag; a paused or
				// stopped player is left paused.
				if (bWasRunning) player.Play();

			}
		}

		// Volume controller
		private void pnlVolume_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( player == null ) return;

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Unlike the time slider, a volume drag does not pause playback; Volume changes
				// live.
				nDragPos = e.X;
				bDraggingVolume = true;
			}	
		}

		private void pnlVolume_MouseEnter(object sender, System.EventArgs e)
		{
			if ( pnlVolume.BackgroundImage != (Image)htImages[KEY_BMP_VOLUME_HOVER])
			{
				SetSlideClip ( pnlVolume, (Image)htImages[KEY_BMP_VOLUME_HOVER] );
			}
		}

		private void pnlVolume_MouseLeave(object sender, System.EventArgs e)
		{
			if ( pnlVolume.BackgroundImage != (Image)htImages[KEY_BMP_VOLUME_NORMAL] )
			{
				SetSlideClip ( pnlVolume, (Image)htImages[KEY_BMP_VOLUME_NORMAL] );
			}
		}

		private void pnlVolume_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( player == null ) return;

			// Example: 56 px background, 16 px knob, so the offset is clamped to 0..40; an offset
			// of 20 sets Volume 20*1000/40 = 500.
			if (bDraggingVolume)
			{
				// Calculate new horizontal position
				int nNewLeft = pnlVolume.Left + e.X - nDragPos - pnlVolumeBg.Left;

				// Only update if within limit
				nNewLeft = System.Math.Min ( System.Math.Max ( nNewLeft , 0 ) , pnlVolumeBg.Width - pnlVolume.Width );

				// Position
				pnlVolume.Left = pnlVolumeBg.Left + nNewLeft;

				// Update Volume
				player.Volume = nNewLeft * MAX_VOLUME / ( pnlVolumeBg.Width - pnlVolume.Width );
			}
		}

		private void pnlVolume_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends the drag even without a player, so a drag cannot stay set.
			if (bDraggingVolume && 
				e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				bDraggingVolume = false;		
				nDragPos = -1;
			}
		}
		#endregion Events
	
			#region Properties

		/// <summary>
		/// Pathname of currently selected file
		/// </summary>
		public string	MediaFileName
		{
			get
			{
				// Without a player the file name is empty rather than null.
				if ( player != null )
				{
					return player.MediaFileName;
				}
				return "";
			}
		}

		/// <summary>
		/// Returns whether the audio is paused
		/// </summary>
		public bool	Paused
		{
			get
			{
				if ( player == null ) return false;
				return player.Paused;
			}
		}

		/// <summary>
		/// Returns whether the audio is currently running
		/// </summary>
		public bool	Running
		{
			get
			{
				if ( player == null ) return false;
				return player.Running;
			}
		}

		/// <summary>
		/// Retrieve playing position
		/// </summary>
		public int	Position
		{
			get
			{
				// -1 is the no-position value, the same negative case in which UpdateTimePosition
				// hides the knob.
				if ( player == null ) return -1;
				return player.Position;
			}
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Open file.
		/// </summary>
		/// <param name="strFilePath">Path to file</param>
		public void	Open(string strFilePath)
		{
			if ( player == null ) return;

			try
			{
				// On success or failure the sliders are brought up to date; a failure is then
				// raised to the caller.
				player.Open(strFilePath);
			
				// update timebar
				UpdateTimePosition();
				UpdateVolumePosition();
			}
			catch ( AudioControlException error )
			{
				// Repaints so the display matches whatever state the failed open left the player
				// in.
				pboxView.Refresh();

				// update timebar
				UpdateTimePosition();
				UpdateVolumePosition();
				throw error;
			}
		}

		/// <summary>
		/// Close file
		/// </summary>
		public void Close()
		{
			if ( player == null ) return;

			try
			{
				// Same pattern as Open: the UI is refreshed after closing, and again before a
				// failure is raised.
				player.Close();

				// update timebar
				UpdateTimePosition();
				UpdateVolumePosition();
			}
			catch ( AudioControlException error )
			{
				pboxView.Refresh();

				// update timebar
				UpdateTimePosition();
				UpdateVolumePosition();
				throw error;
			}
		}

		/// <summary>
		/// Start or resume playback
		/// </summary>
		public void	Resume()
		{
			if ( player == null ) return;

			// Stopped starts with Play; paused continues with Resume; already playing does
			// nothing.
			if (!player.Running)
			{
				player.Play();
				return;
			}

			if (player.Paused)
			{
				player.Resume();
			}
		}

		/// <summary>
		/// Pause playback
		/// </summary>
		public void	Pause()
		{
			if ( player == null ) return;

			player.Pause();
		}

		/// <summary>
		/// Stop playback
		/// </summary>
		public void	Stop()
		{
			if ( player == null ) return;

			player.Stop();
		}
		#endregion Public Methods

	   	
	}
}
