/*
 * A Windows Forms pane that drives an AudioCapturer. A black view area shows the recording status,
 * the elapsed time and the output file size, and a strip along the bottom holds start, pause and
 * stop image buttons. The constructor builds the layout, loads localized strings into htStrings
 * and then creates the capturer. If creating the capturer throws AudioControlException, the field
 * stays null, the controls are disabled, and each public method and property returns early or
 * gives a neutral value. StatusChanged updates the buttons and notifies the parent AudioControl,
 * while TimeChanged and a 500 ms timer trigger repaints.
 */
using System;
using System.Text;

namespace OblaVan.RentaDor.Components
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using CoreObjects.C3.Services;
    using OblaVan.RentaDor.Common;

    using System.IO;
    using System.Resources;


    using System.Reflection;
    using System.Reflection.Emit;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// The Start and Pause buttons share one slot, and only one of them is shown at a time. Which
    /// one appears depends on the capture state.
    /// </summary>
    public class AudioCapturerPane : System.Windows.Forms.UserControl
    {
        //資源檔中表示屬性的語彙鍵字串常數
        private static string KEY_TOOLTIP_START = "AudioCapturerStart";
        private static string KEY_TOOLTIP_STOP = "AudioCapturerStop";
        private static string KEY_TOOLTIP_PAUSE = "AudioCapturerPause";
        private static string KEY_TOOLTIP_RESUME = "AudioCapturerResume";
        private static string KEY_MESSAGE_INVALID = "AudioCapturerInvalid";
        private static string KEY_MESSAGE_AUDIO_DEVICE = "AudioDeviceAbsent";

        /// <summary>
        /// These labels are prefixed to the time and file-size text drawn in the view.
        /// </summary>
        private static string KEY_RECORDING = "Recording";
        private static string KEY_RECORDED = "Recorded";
        private static string KEY_PAUSED = "Paused";
        private static string KEY_FILESIZE = "FileSize";

        /// <summary>
        /// Maps each resource key to its localized text. InitResource fills it before anything
        /// reads it. A key that is missing from the resources stores null, which then draws or
        /// shows as empty text.
        /// </summary>
        private System.Collections.Hashtable htStrings = new Hashtable();
        /// <summary>
        /// Null when construction threw AudioControlException, and every path that uses it checks
        /// for null first.
        /// </summary>
        private AudioCapturer capturer;
        /// <summary>
        /// Flipped on each timer tick, so paused labels are drawn for 500 ms and hidden for 500 ms.
        /// </summary>
        private bool bDrawBlinkLabel;
        private System.Windows.Forms.ToolTip tooltip;

        // Logger
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(AudioCapturerPane));

        /// <summary>
        /// Enabled with a 500 ms interval in InitializeComponent and switched off by InitComp when
        /// no capturer can be made.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        public AudioCapturerPane()
        {
            // InitializeComponent must run first because the later steps touch buttons and the
            // timer. InitResource must precede InitComp, which reads tooltip strings from
            // htStrings.
            InitializeComponent();
            InitResource();
            InitComp();
            // Double-buffered user painting keeps the frequent Refresh calls from flickering.
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        private System.Windows.Forms.Panel panelCtrlR;
        private System.Windows.Forms.Panel panelCtrlL;
        private System.Windows.Forms.Panel panelCtrlM;
        private System.Windows.Forms.PictureBox pboxLogo;
        private System.Windows.Forms.PictureBox pboxView;
        private ImageButton btnStop;
        private ImageButton btnPause;
        private ImageButton btnStart;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Owns the tooltip and the timer, so disposing it releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Reference Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AudioCapturerPane));
            this.pboxView = new System.Windows.Forms.PictureBox();
            this.panelCtrlR = new System.Windows.Forms.Panel();
            this.panelCtrlL = new System.Windows.Forms.Panel();
            this.panelCtrlM = new System.Windows.Forms.Panel();
            this.btnStop = new ImageButton();
            this.pboxLogo = new System.Windows.Forms.PictureBox();
            this.btnStart = new ImageButton();
            this.btnPause = new ImageButton();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelCtrlM.SuspendLayout();
            this.SuspendLayout();
            // 
            // pboxView
            // 
            this.pboxView.BackColor = System.Drawing.Color.Black;
            this.pboxView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pboxView.Location = new System.Drawing.Point(0, 0);
            this.pboxView.Name = "pboxView";
            this.pboxView.Size = new System.Drawing.Size(240, 187);
            this.pboxView.TabIndex = 8;
            this.pboxView.TabStop = false;
            this.pboxView.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxView_Paint);
            // 
            // panelCtrlR
            // 
            this.panelCtrlR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelCtrlR.BackgroundImage")));
            this.panelCtrlR.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCtrlR.Location = new System.Drawing.Point(237, 0);
            this.panelCtrlR.Name = "panelCtrlR";
            this.panelCtrlR.Size = new System.Drawing.Size(3, 45);
            this.panelCtrlR.TabIndex = 11;
            // 
            // panelCtrlL
            // 
            this.panelCtrlL.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left);
            this.panelCtrlL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelCtrlL.BackgroundImage")));
            this.panelCtrlL.Location = new System.Drawing.Point(0, 0);
            this.panelCtrlL.Name = "panelCtrlL";
            this.panelCtrlL.Size = new System.Drawing.Size(3, 45);
            this.panelCtrlL.TabIndex = 10;
            // 
            // panelCtrlM
            // 
            this.panelCtrlM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelCtrlM.BackgroundImage")));
            this.panelCtrlM.Controls.Add(this.btnStop);
            this.panelCtrlM.Controls.Add(this.pboxLogo);
            this.panelCtrlM.Controls.Add(this.panelCtrlL);
            this.panelCtrlM.Controls.Add(this.panelCtrlR);
            this.panelCtrlM.Controls.Add(this.btnStart);
            this.panelCtrlM.Controls.Add(this.btnPause);
            this.panelCtrlM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCtrlM.Location = new System.Drawing.Point(0, 187);
            this.panelCtrlM.Name = "panelCtrlM";
            this.panelCtrlM.Size = new System.Drawing.Size(240, 45);
            this.panelCtrlM.TabIndex = 9;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStop.BackgroundImage")));
            this.btnStop.ButtonType = ImageButtonType.Normal;
            this.btnStop.Down = false;
            this.btnStop.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageDisabled")));
            this.btnStop.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageDown")));
            this.btnStop.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageFocused")));
            this.btnStop.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageHover")));
            this.btnStop.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStop.ImageNormal")));
            this.btnStop.Location = new System.Drawing.Point(32, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(21, 29);
            this.btnStop.TabIndex = 12;
            this.btnStop.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pboxLogo
            // 
            this.pboxLogo.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.pboxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pboxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pboxLogo.Image")));
            this.pboxLogo.Location = new System.Drawing.Point(200, 16);
            this.pboxLogo.Name = "pboxLogo";
            this.pboxLogo.Size = new System.Drawing.Size(24, 24);
            this.pboxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pboxLogo.TabIndex = 7;
            this.pboxLogo.TabStop = false;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.ButtonType = ImageButtonType.Normal;
            this.btnStart.Down = false;
            this.btnStart.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageDisabled")));
            this.btnStart.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageDown")));
            this.btnStart.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageFocused")));
            this.btnStart.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageHover")));
            this.btnStart.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStart.ImageNormal")));
            this.btnStart.Location = new System.Drawing.Point(3, 14);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(29, 29);
            this.btnStart.TabIndex = 14;
            this.btnStart.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPause.BackgroundImage")));
            this.btnPause.ButtonType = ImageButtonType.Normal;
            this.btnPause.Down = false;
            this.btnPause.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageDisabled")));
            this.btnPause.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageDown")));
            this.btnPause.ImageFocused = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageFocused")));
            this.btnPause.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageHover")));
            this.btnPause.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPause.ImageNormal")));
            this.btnPause.Location = new System.Drawing.Point(3, 14);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(29, 29);
            this.btnPause.TabIndex = 13;
            this.btnPause.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // AudioCapturerPane
            // 
            this.Controls.Add(this.pboxView);
            this.Controls.Add(this.panelCtrlM);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AudioCapturerPane";
            this.Size = new System.Drawing.Size(240, 232);
            this.Resize += new System.EventHandler(this.AudioCapturerPane_Resize);
            this.panelCtrlM.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private void InitComp()
        {
            try
            {
                // Creating the capturer is the step that may throw, and the handlers are attached
                // only when it succeeds.
                capturer = new AudioCapturer();
                capturer.StatusChanged += new System.EventHandler(this.capturer_StatusChanged);
                capturer.TimeChanged += new System.EventHandler(this.capturer_TimeChanged);

                tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_START]);
                tooltip.SetToolTip(btnStop, (string)htStrings[KEY_TOOLTIP_STOP]);
                tooltip.SetToolTip(btnPause, (string)htStrings[KEY_TOOLTIP_PAUSE]);
            }
            catch (AudioControlException)
            {
                // This leaves the pane inert; the paint handler will later explain why through a
                // message.
                capturer = null;
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                btnPause.Enabled = false;
                timer.Enabled = false;
            }

        }
        private void InitResource()
        {
            // Reads the string table that belongs to AudioControl, located through that type's
            // assembly.
            ResourceManager resources = new ResourceManager("OblaVan.RentaDor.Components.AudioControl.AudioControlRes", typeof(AudioControl).Assembly);
            htStrings[KEY_TOOLTIP_START] = resources.GetString(KEY_TOOLTIP_START);
            htStrings[KEY_TOOLTIP_STOP] = resources.GetString(KEY_TOOLTIP_STOP);
            htStrings[KEY_TOOLTIP_PAUSE] = resources.GetString(KEY_TOOLTIP_PAUSE);
            htStrings[KEY_TOOLTIP_RESUME] = resources.GetString(KEY_TOOLTIP_RESUME);
            htStrings[KEY_MESSAGE_INVALID] = resources.GetString(KEY_MESSAGE_INVALID);

            htStrings[KEY_RECORDING] = resources.GetString(KEY_RECORDING);
            htStrings[KEY_RECORDED] = resources.GetString(KEY_RECORDED);
            htStrings[KEY_PAUSED] = resources.GetString(KEY_PAUSED);
            htStrings[KEY_FILESIZE] = resources.GetString(KEY_FILESIZE);

            htStrings[KEY_MESSAGE_AUDIO_DEVICE] = resources.GetString(KEY_MESSAGE_AUDIO_DEVICE);
        }
        private void DrawBackground(Graphics g, Color clr)
        {
            g.Clear(clr);
        }
        private Size GetMessageArea(Graphics g, string key)
        {
            // Wraps the text at the view width minus 8, leaving a 4 px margin on each side.
            return g.MeasureString((string)htStrings[key], this.Font, pboxView.Width - 8).ToSize();
        }
        private string GetFileSizeText()
        {
            // A missing output file shows as "0 KB".
            if (File.Exists(capturer.OutputFilePath))
            {
                FileInfo info = new FileInfo(capturer.OutputFilePath);
                // Rounds up to whole kilobytes. For example, 1500 bytes gives 1500 / 1024 = 1.46,
                // which becomes 2.
                int iKB = (int)Math.Ceiling(info.Length / 1024.0);

                // "N0" adds culture-specific group separators. For example, 1,234,567 bytes rounds
                // up to 1206 KB and displays as "1,206 KB".
                string strKB = iKB.ToString("N0");
                return strKB + " KB";
            }
            else
                return "0 KB";
        }

        private string GetTimeText()
        {
            TimeSpan time = capturer.Time;
            // Drops fractional seconds, so 75.8 s becomes 75 s and shows as "00:01:15".
            return TimeSpan.FromSeconds((int)time.TotalSeconds).ToString();
        }

        private int GetTextWidth(Graphics g, string strText)
        {
            return g.MeasureString(strText, this.Font).ToSize().Width;
        }
        private void AudioCapturerPane_Resize(object sender, System.EventArgs e)
        {
            // Reasserts the fixed strip height and button positions on every resize, so only the
            // view area grows or shrinks.
            panelCtrlM.Height = 45;
            panelCtrlL.Width = 3;
            panelCtrlR.Width = 3;

            // Keeps the logo 43 px in from the right edge of the strip.
            pboxLogo.Bounds = new Rectangle(panelCtrlM.Width - 43, 18, 24, 18);
            btnStart.Bounds = new Rectangle(3, 14, 29, 29);
            btnPause.Bounds = new Rectangle(3, 14, 29, 29);
            btnStop.Bounds = new Rectangle(32, 14, 21, 29);
        }
        private void pboxView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Every repaint starts from a cleared black background, so anything skipped below
            // simply stays blank.
            DrawBackground(e.Graphics, Color.Black);
            if (capturer == null)
            {
                // 顯示一句話：Audio Capture is invalid.
                string strKey = string.Empty;

                // Reports a missing audio device in preference to the generic invalid message.
                if (!AudioCapturer.AudioDeviceDetected)
                {
                    strKey = KEY_MESSAGE_AUDIO_DEVICE;
                }
                else
                {
                    strKey = KEY_MESSAGE_INVALID;
                }
                Size size = GetMessageArea(e.Graphics, strKey);

                // Centered horizontally and placed 4 px above the bottom of the view.
                e.Graphics.DrawString((string)htStrings[strKey], this.Font, Brushes.White,
                    (pboxView.Width - size.Width) / 2, pboxView.Height - 4 - size.Height, System.Drawing.StringFormat.GenericDefault);
                
                return;
            }
            // Before the first capture, only the black background is shown.
            if (capturer.NotStarted)
                return;

            string strRecording = (string)htStrings[KEY_RECORDING];
            string strRecorded = (string)htStrings[KEY_RECORDED];
            string strPaused = (string)htStrings[KEY_PAUSED];

            string strFileSize = (string)htStrings[KEY_FILESIZE];


            string strTime = GetTimeText();
            string strFilesize = GetFileSizeText();


            // The full-layout width is measured with the "recording" label in every state, even
            // when the "recorded" or "paused" label is drawn.
            int iTotalWidth = GetTextWidth(e.Graphics, strRecording + strTime) + GetTextWidth(e.Graphics, strFileSize + strFilesize);
            int iTextWidth = GetTextWidth(e.Graphics, strTime) + GetTextWidth(e.Graphics, strFilesize);
            // Is there enough space to display both records and file size in one line?
            if (iTotalWidth + 8 + 10 <= pboxView.Width)
            {
                // Picks the widest layout that fits: full labels, then bare time and size, then
                // time alone. Each needs 8 px of margin plus a 10 px gap. For example, a full
                // width of 200 needs 218 ≤ 240 to fit. Text sits 4 px above the bottom, using the
                // height of "0Mg" so ascenders and descenders both fit.
                if (!capturer.Capturing)
                    e.Graphics.DrawString(strRecorded + strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
                else if (capturer.Capturing && !capturer.Paused)
                    e.Graphics.DrawString(strRecording + strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
                else if (bDrawBlinkLabel)
                    e.Graphics.DrawString(strPaused + strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
                // The file size is right-aligned 4 px from the right edge, and it is drawn in
                // every state, without blinking.
                e.Graphics.DrawString(strFileSize + strFilesize, this.Font, Brushes.White, pboxView.Width - 4 - GetTextWidth(e.Graphics, strFileSize + strFilesize), pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
            }
            // Is there enough space to display both time and file size in one line?
            else if (iTextWidth + 8 + 10 <= pboxView.Width)
            {
                // In the middle layout, only a paused capture blinks its time. Running and stopped
                // captures draw it steadily.
                if (capturer.Capturing && capturer.Paused)
                {
                    if (bDrawBlinkLabel)
                        e.Graphics.DrawString(strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
                }
                else
                    e.Graphics.DrawString(strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);

                e.Graphics.DrawString(strFilesize, this.Font, Brushes.White, pboxView.Width - 4 - GetTextWidth(e.Graphics, strFilesize), pboxView.Height - 4 - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height);
            }
            else
            {
                // In the narrowest layout, only the time is drawn and the file size is dropped.
                if (capturer.Capturing && capturer.Paused)
                {
                    if (bDrawBlinkLabel)
                        e.Graphics.DrawString(strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
                }
                else
                    e.Graphics.DrawString(strTime, this.Font, Brushes.White, 4, pboxView.Height - e.Graphics.MeasureString("0Mg", this.Font).ToSize().Height - 4);
            }
        }
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Refreshing the whole control repaints the view with the blink flag just toggled.
            bDrawBlinkLabel = !bDrawBlinkLabel;
            this.Refresh();
        }
        private void imagebutton_MouseHover(object sender, System.EventArgs e)
        {
            if (sender.Equals(btnStart))
            {
                // While paused, the Start button acts as resume, so its tooltip changes to the
                // resume text.
                if (!this.Paused)
                    tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_START]);
                else
                    tooltip.SetToolTip(btnStart, (string)htStrings[KEY_TOOLTIP_RESUME]);
            }
            else if (sender.Equals(btnPause))
            {
                tooltip.SetToolTip(btnPause, (string)htStrings[KEY_TOOLTIP_PAUSE]);
            }
            else if (sender.Equals(btnStop))
            {
                tooltip.SetToolTip(btnStop, (string)htStrings[KEY_TOOLTIP_STOP]);
            }
        }

        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // The same button starts a new capture or resumes a paused one; Resume decides which.
            if (capturer == null)
                return;
            this.Resume();
        }

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            this.Stop();
        }

        private void btnPause_Click(object sender, System.EventArgs e)
        {
            this.Pause();
        }

        private void capturer_StatusChanged(object sender, System.EventArgs e)
        {
            // Keeps every button disabled when no capturer exists.
            if (capturer == null)
            {
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                btnPause.Enabled = false;
                return;
            }
            if (!capturer.Capturing)
            {
                // Start stays disabled until an output file path is set.
                if (capturer.OutputFilePath.Length == 0)
                    btnStart.Enabled = false;
                else
                    btnStart.Enabled = true;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
                // When idle, Start is shown in the shared slot and Pause is hidden, with both
                // Pause and Stop disabled.
                btnStart.Show();
                btnPause.Hide();
            }
            else
            {
                // While recording, Pause takes the slot and Stop is enabled. While paused, Start
                // returns as the resume button, with Stop still enabled.
                if (!capturer.Paused)
                {
                    btnPause.Enabled = true;
                    btnStop.Enabled = true;
                    btnStart.Enabled = false;
                    btnPause.Show();
                    btnStart.Hide();
                }
                else
                {
                    btnStart.Enabled = true;
                    btnPause.Enabled = false;
                    btnStop.Enabled = true;
                    btnStart.Show();
                    btnPause.Hide();
                }
            }
            // The view is repainted first, then the parent is told. The pane must sit directly
            // inside an AudioControl, because the cast throws otherwise.
            this.pboxView.Refresh();
            ((AudioControl)this.Parent).ChangeStatus();
        }

        private void capturer_TimeChanged(object sender, System.EventArgs e)
        {
            // Each time update redraws the elapsed time and the file size.
            this.pboxView.Refresh();
        }

        public void Resume()
        {
            if (capturer == null)
                return;

            // When not capturing, a new capture begins only if the parent AudioControl approves.
            // Otherwise the existing capture is resumed.
            if (!capturer.Capturing)
            {
                if (((AudioControl)this.Parent).CanStartCapture())
                {
                    capturer.StartCapture();
                }
                else {
                    // A refusal from the parent is only logged, and the pane's state does not
                    // change.
                    logger.Info("Capture is canceled by user.");
                }
            }
            else
            {
                capturer.ResumeCapture();
            }
        }
        public void Pause()
        {
            if (capturer == null)
                return;
            capturer.PauseCapture();
        }
        public void Stop()
        {
            if (capturer == null)
                return;
            capturer.StopCapture();
        }

        public void SetProfile(string strFilePath)
        {
            if (capturer == null)
                return;
            // Stops any running capture before the capturer's settings change.
            this.Stop();
            this.capturer.SetProfile(strFilePath);
        }

        public void SetOutputFilePath(string strFilePath)
        {
            if (capturer == null)
                return;
            // As with SetProfile, any capture is stopped before the path changes.
            this.Stop();
            this.capturer.SetOutputFilePath(strFilePath);
        }

        public string Profile
        {
            get
            {
                // Without a capturer, the properties return an empty string, false or zero instead
                // of throwing.
                if (this.capturer == null)
                    return "";
                return this.capturer.Profile;
            }
        }
        public string OutputFilePath
        {
            get
            {
                if (this.capturer == null)
                    return "";
                return this.capturer.OutputFilePath;
            }
        }
        public bool Capturing
        {
            get
            {
                if (this.capturer == null)
                    return false;
                return this.capturer.Capturing;
            }
        }
        public bool Paused
        {
            get
            {
                if (this.capturer == null)
                    return false;
                return this.capturer.Paused;
            }
        }
        public TimeSpan Time
        {
            get
            {
                if (this.capturer == null)
                    return TimeSpan.FromSeconds(0);
                return this.capturer.Time;
            }
        }

    }
}
