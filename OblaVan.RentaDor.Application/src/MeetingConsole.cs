/*
 * Lets the user pick a default font and colour for meeting notes and shows the current choice as
 * text. The chosen font and colour live in two fields that outside code can read and write through
 * properties. The read-only text box is refreshed from the font field when the control loads and
 * after each accepted dialog. Each event handler catches its own exceptions and passes them to the
 * shared static logger, which the constructor sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.MeetingRoom;
using CoreObjects.C3.Utils;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Application
{
	/// <summary>
	/// Options page for the meeting console settings.
	/// </summary>
	public class MeetingConsole : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
    private Label lblDefaultFont;
    private DevComponents.DotNetBar.ButtonX btnChooseFont;
    private TextBox txtDefaultFont;
    private Label labelMeetingConsole;
    private Panel panel1;
    private Label label1;

		/// <summary>
		/// Static, so one logger is shared by every instance; each constructor reassigns it.
		/// </summary>
		private static ILogger logger = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
    protected override void Dispose(bool disposing)
		{
			// True when called through Dispose(); only then are the owned components released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Initializes the form defined components
		/// </summary>
		private void InitializeComponent()
		{
      this.lblDefaultFont = new System.Windows.Forms.Label();
      this.btnChooseFont = new DevComponents.DotNetBar.ButtonX();
      this.txtDefaultFont = new System.Windows.Forms.TextBox();
      this.labelMeetingConsole = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblDefaultFont
      // 
      this.lblDefaultFont.AutoSize = true;
      this.lblDefaultFont.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblDefaultFont.Location = new System.Drawing.Point(8, 12);
      this.lblDefaultFont.Name = "lblDefaultFont";
      this.lblDefaultFont.Size = new System.Drawing.Size(152, 13);
      this.lblDefaultFont.TabIndex = 0;
      this.lblDefaultFont.Text = "Default font for Meeting Notes:";
      // 
      // btnChooseFont
      // 
      this.btnChooseFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnChooseFont.ColorScheme.DockSiteBackColorGradientAngle = 0;
      this.btnChooseFont.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnChooseFont.Location = new System.Drawing.Point(262, 29);
      this.btnChooseFont.Name = "btnChooseFont";
      this.btnChooseFont.Size = new System.Drawing.Size(79, 20);
      this.btnChooseFont.TabIndex = 1;
      this.btnChooseFont.Text = "Choose Font...";
      this.btnChooseFont.Click += new System.EventHandler(this.btnChooseFont_Click);
      // 
      // txtDefaultFont
      // 
      this.txtDefaultFont.BackColor = System.Drawing.SystemColors.Control;
      this.txtDefaultFont.Location = new System.Drawing.Point(11, 29);
      this.txtDefaultFont.Name = "txtDefaultFont";
      this.txtDefaultFont.ReadOnly = true;
      this.txtDefaultFont.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
      this.txtDefaultFont.Size = new System.Drawing.Size(245, 20);
      this.txtDefaultFont.TabIndex = 2;
      // 
      // labelMeetingConsole
      // 
      this.labelMeetingConsole.BackColor = System.Drawing.Color.DarkGray;
      this.labelMeetingConsole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.labelMeetingConsole.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelMeetingConsole.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelMeetingConsole.ForeColor = System.Drawing.Color.White;
      this.labelMeetingConsole.Location = new System.Drawing.Point(0, 0);
      this.labelMeetingConsole.Name = "labelMeetingConsole";
      this.labelMeetingConsole.Size = new System.Drawing.Size(369, 24);
      this.labelMeetingConsole.TabIndex = 3;
      this.labelMeetingConsole.Text = "Meeting Console";
      this.labelMeetingConsole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.lblDefaultFont);
      this.panel1.Controls.Add(this.btnChooseFont);
      this.panel1.Controls.Add(this.txtDefaultFont);
      this.panel1.ForeColor = System.Drawing.Color.IndianRed;
      this.panel1.Location = new System.Drawing.Point(9, 42);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(352, 61);
      this.panel1.TabIndex = 5;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label1.Location = new System.Drawing.Point(18, 35);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(80, 16);
      this.label1.TabIndex = 6;
      this.label1.Text = "Meeting Notes";
      // 
      // MeetingConsole
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.Controls.Add(this.label1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.labelMeetingConsole);
      this.Name = "MeetingConsole";
      this.Size = new System.Drawing.Size(369, 194);
      this.Load += new System.EventHandler(this.MeetingConsole_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Null until set through the property or the dialog; both the dialog seeding and the text
    /// refresh check for null.
    /// </summary>
    private System.Drawing.Font defaultNotesFont;
    /// <summary>
    /// Defaults to Color.Empty until a colour is assigned.
    /// </summary>
    private System.Drawing.Color defaultNotesColor;

    public System.Drawing.Font DefaultNotesFont
    {
      get { return defaultNotesFont; }
      // Setting this does not refresh the text box; the new font shows only at Load or after a
      // dialog choice.
      set { defaultNotesFont = value; }
    }
    
    public System.Drawing.Color DefaultNotesColor
    {
      get { return defaultNotesColor; }
      set { defaultNotesColor = value; }
    }

		public MeetingConsole()
		{
			InitializeComponent();

			// The handlers below log through this, so it must be set before any of them can fail.
			logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingConsole));
		}

    /// <summary>
    /// Opens the font dialog seeded with the current font and colour, and on OK stores a copy
    /// snapped to a supported size.
    /// </summary>
    private void btnChooseFont_Click(object sender, System.EventArgs e)
    {
      try
      {
        FontDialog fontDialog = new FontDialog();
        fontDialog.ShowColor = true;
        fontDialog.FontMustExist = true;
        // Caps the dialog at 36, the largest size the snapping below produces.
        fontDialog.MaxSize = 36;

        // With no font yet, the dialog's own defaults are shown and the colour field is not passed
        // in.
        if (null != defaultNotesFont)
        {
          fontDialog.Font = this.defaultNotesFont;
          fontDialog.Color = this.defaultNotesColor;
        }

        // Only OK changes the fields; on Cancel the stored font and colour stay as they were.
        if (DialogResult.OK == fontDialog.ShowDialog())
        {
          // Holds the dialog's font only until it is replaced by the snapped copy below.
          defaultNotesFont = fontDialog.Font;

          // Math.Round rounds halves to even, so 10.5 becomes 10 and 11.5 becomes 12.
          int size = (int)Math.Round((double)defaultNotesFont.Size);
          // This only warns; the size is snapped below either way.
          switch (size)
          {
            case 8:
            case 10:
            case 12:
            case 14:
            case 18:
            case 24:
            case 36:
              break;
            default:
              MessageBoxExManager.ShowMessage(this,
                Utils.GetApplicationResourceString("message_NotesFontSizeMessage"),
                MessageBoxIcon.Warning);
              break;
          }

          // Rounds up to the next supported size: 9 becomes 10, 20 becomes 24, 30 becomes 36, and
          // anything below 8 becomes 8.
          if (size <= 8)
          {
            size = 8;
          }
          else if (size <= 10)
          {
            size = 10;
          }
          else if (size <= 12)
          {
            size = 12;
          }
          else if (size <= 14)
          {
            size = 14;
          }
          else if (size <= 18)
          {
            size = 18;
          }
          else if (size <= 24)
          {
            size = 24;
          }
          else if (size > 24)
          {
            size = 36;
          }

          // The size is in points; the chosen family and style are kept.
          this.defaultNotesFont = new Font(defaultNotesFont.FontFamily, size, defaultNotesFont.Style);

          // The colour is copied only after the font has been rebuilt, so both change together on
          // OK.
          this.defaultNotesColor = fontDialog.Color;

          UpdateDefaultFontText();
        }
      }
      catch (Exception ex)
      {
        // The error is logged and not rethrown, so the dialog simply closes with no message to the
        // user.
        logger.Error("btnChooseFont_Click", ex);
      }
    }

    private void UpdateDefaultFontText()
    {
      try
      {
        // With no font set, the text is left unchanged.
        if (null != defaultNotesFont)
        {
          // Shows the rounded size and the family name; a font of 11.5 pt named Tahoma reads "12
          // pt. Tahoma".
          txtDefaultFont.Text = Math.Round((double)defaultNotesFont.Size).ToString()
            + " pt. " + defaultNotesFont.Name;
        }
      }
      catch (Exception ex)
      {
        logger.Error("UpdateDefaultFontText", ex);
      }
    }
    
    /// <summary>
    /// Runs before the control is first shown, so a font assigned through the property beforehand
    /// appears in the box.
    /// </summary>
    private void MeetingConsole_Load(object sender, EventArgs e)
    {
      try
      {
        UpdateDefaultFontText();
      }
      catch (Exception ex)
      {
        logger.Error("MeetingConsole_Load", ex);
      }
    }
	}
}
