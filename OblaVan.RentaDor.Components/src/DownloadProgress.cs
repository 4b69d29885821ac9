/*
 * A borderless wait window with no taskbar entry that shows a message and a progress bar that
 * keeps cycling while work runs. A timer is created when the form first becomes visible and ticks
 * every 50 ms, stepping the bar and wrapping it back to the minimum whenever it reaches the
 * maximum; hiding the form stops the timer. ShowForm, HideForm and StopProgress can be called from
 * any thread and move onto the form's thread when needed. Apart from InitializeComponent, every
 * method catches and discards exceptions, so failures are not reported to callers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Security.Permissions;

namespace OblaVan.RentaDor.Components
{
    /// <summary>
    /// Download Progress Bar
    /// </summary>
    public class DownloadProgress : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 SetWindowPos flags, combined in OnHandleCreated so the call changes only Z order
        /// and visibility, keeping the current position and size.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_SHOWWINDOW = 0x0040;

        private System.Windows.Forms.Panel panelProgressBar;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// DotNetBar progress bar set up in InitializeComponent with Maximum 50 and Value 1; OnTick
        /// drives it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">String</param>
        public DownloadProgress(string message)
        {
            try
            {
                InitializeComponent();
                lblMessage.Text = message;
                // Transparent so the form's own background colour shows behind the message.
                lblMessage.BackColor = Color.Transparent;
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Sets the message
        /// </summary>
        /// <param name="message">String</param>
        public void SetText(string message)
        {
            try
            {
                // Assigns directly without thread marshalling, so callers must already be on the
                // form's thread.
                lblMessage.Text = message;
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// On Tick Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="args">System.EventArgs</param>
        private void OnTick(object sender, System.EventArgs args)
        {
            try
            {
                // Once the bar is full (Value equal to Maximum, 50), it is reset to Minimum before
                // stepping, so the bar fills over and over instead of stopping at the end.
                if (progressBarX.Maximum == progressBarX.Value)
                {
                    progressBarX.Value = progressBarX.Minimum;
                }
                progressBarX.PerformStep();
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// On Visible Change.
        /// </summary>
        /// <param name="e">System.EventArgs</param>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // The timer is created only when none exists, so repeated show/hide cycles
                    // reuse one timer until StopProgress clears it.
                    if (timer == null)
                    {
                        this.timer = new System.Windows.Forms.Timer();
                        this.timer.Interval = 50;
                        this.timer.Tick += new System.EventHandler(OnTick);
                    }

                    // Runs on every show, so the bar resumes after a hide.
                    this.timer.Start();
                }
                else
                {
                    if (this.timer != null)
                    {
                        this.timer.Stop();
                    }
                }

                // The base call raises VisibleChanged for any other subscribers.
                base.OnVisibleChanged(e);
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Dispose 
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadProgress));
            this.panelProgressBar = new System.Windows.Forms.Panel();
            this.progressBarX = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelProgressBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelProgressBar
            // 
            this.panelProgressBar.Controls.Add(this.progressBarX);
            resources.ApplyResources(this.panelProgressBar, "panelProgressBar");
            this.panelProgressBar.Name = "panelProgressBar";
            // 
            // progressBarX
            // 
            this.progressBarX.ChunkColor = System.Drawing.Color.CornflowerBlue;
            resources.ApplyResources(this.progressBarX, "progressBarX");
            this.progressBarX.Maximum = 50;
            this.progressBarX.Name = "progressBarX";
            this.progressBarX.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.progressBarX.Value = 1;
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // DownloadProgress
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(213)))));
            this.ControlBox = false;
            this.Controls.Add(this.panelProgressBar);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProgress";
            this.ShowInTaskbar = false;
            this.panelProgressBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// On Handle Created
        /// </summary>
        /// <param name="e">System.EventArgs</param>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            try
            {
                base.OnHandleCreated(e);
                // A zero insert-after handle is HWND_TOP, so the window is raised to the top of
                // the Z order without moving or resizing.
                User32.SetWindowPos(this.Handle, new System.IntPtr(0), 0, 0, 0, 0, SWP_SHOWWINDOW | SWP_NOMOVE | SWP_NOSIZE);
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Process Command Method
        /// </summary>
        /// <param name="msg">System.Windows.Forms.Message</param>
        /// <param name="keyData">System.Windows.Forms.Keys</param>
        /// <returns>bool</returns>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            bool retValue = false;

            try
            {
                // Alt+F4 is reported as handled, so it never reaches the default close handling;
                // with ControlBox off, the user has no built-in way to close the window.
                if (keyData == (System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt))
                {
                    retValue = true;
                }
                else
                {
                    // Every other key gets the normal form processing.
                    retValue = base.ProcessCmdKey(ref msg, keyData);
                }

            }
            catch (System.Exception ex)
            {
                
            }

            // Stays false if the base call throws.
            return retValue;

        }
        /// <summary>
        /// Hides the form
        /// </summary>
        public void HideForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke only queues the call on the form's thread and returns at once;
                    // the form may still be visible when this method returns.
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(HideForm));
                }
                else
                {
                    if (this.Modal)
                    {
                        // A hidden modal dialog ends with Cancel, as on Windows; Mono gives back the
                        // windows the dialog disabled (on every thread) only for a set result.
                        this.DialogResult = DialogResult.Cancel;
                    }
                    this.Hide();
                }
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Shows the form
        /// </summary>
        public void ShowForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Queued like HideForm, so the window appears after the caller has moved on.
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(ShowForm));
                }
                else
                {
                    this.Show();
                    // Activate gives the window focus so it sits in front of the window that
                    // opened it.
                    this.Activate();
                }
            }
            catch (System.Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Stops the progress of the progress bar
        /// </summary>
        public void StopProgress()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke, unlike the Show/Hide methods, waits until the timer has stopped on
                    // the form's thread, so the bar has stopped advancing by the time this
                    // returns.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(StopProgress));
                }
                else
                {
                    if (timer != null)
                    {
                        timer.Stop();
                        // Clearing the field makes the next OnVisibleChanged build a new timer, so
                        // showing the form again restarts the animation.
                        timer = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
