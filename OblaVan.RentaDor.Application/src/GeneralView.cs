/*
 * A settings page for general options. It has a checkbox for attaching Outlook tasks to action
 * item emails, a checkbox for checking spelling before sending summary email, and a Show button
 * for resetting the "Do not show me again" messages. The host reads and writes the two checkbox
 * states through CheckSpellingCheckState and AttachPIMTaskCheckState, which go straight to the
 * controls and keep no stored copy. The Show button only sets a flag that the host reads through
 * ResetStatus; this control resets no messages itself.
 */
using System;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Application
{
    public class GeneralView : System.Windows.Forms.UserControl
    {
        #region Fields
        private DevComponents.DotNetBar.PanelEx panelEx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkAlwaysCheckSpelling;
        private System.Windows.Forms.Label label5;
        private bool resetStatus;
        private DevComponents.DotNetBar.ButtonX btnReset;
        private System.Windows.Forms.Label labelGeneral;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkOutlookTask;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor
        public GeneralView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion
        #region Override methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent never assigns it, so this check is
            // what keeps Dispose from calling through a null reference.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelEx = new DevComponents.DotNetBar.PanelEx();
            label3 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            chkOutlookTask = new System.Windows.Forms.CheckBox();
            labelGeneral = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            chkAlwaysCheckSpelling = new System.Windows.Forms.CheckBox();
            panel4 = new System.Windows.Forms.Panel();
            btnReset = new DevComponents.DotNetBar.ButtonX();
            label5 = new System.Windows.Forms.Label();
            panelEx.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx
            // 
            panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx.Controls.Add(label3);
            panelEx.Controls.Add(panel2);
            panelEx.Controls.Add(labelGeneral);
            panelEx.Controls.Add(label4);
            panelEx.Controls.Add(label2);
            panelEx.Controls.Add(panel3);
            panelEx.Controls.Add(panel4);
            panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx.Location = new System.Drawing.Point(0, 0);
            panelEx.Name = "panelEx";
            panelEx.Size = new System.Drawing.Size(370, 245);
            panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 233, 216);
            panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 233, 216);
            panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx.Style.GradientAngle = 90;
            panelEx.TabIndex = 0;
            panelEx.Click += new System.EventHandler(panelEx_Click);
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(19, 33);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(158, 16);
            label3.TabIndex = 2;
            label3.Text = "Attach Microsoft Outlook Task";
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(chkOutlookTask);
            panel2.ForeColor = System.Drawing.Color.IndianRed;
            panel2.Location = new System.Drawing.Point(9, 41);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(352, 48);
            panel2.TabIndex = 3;
            // 
            // chkOutlookTask
            // 
            chkOutlookTask.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkOutlookTask.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkOutlookTask.ForeColor = System.Drawing.SystemColors.ControlText;
            chkOutlookTask.Location = new System.Drawing.Point(9, 8);
            chkOutlookTask.Name = "chkOutlookTask";
            chkOutlookTask.Size = new System.Drawing.Size(294, 32);
            chkOutlookTask.TabIndex = 0;
            chkOutlookTask.Text = "&Create and Attach Microsoft® Outlook® Tasks to all RentaDor action item emails";
            // 
            // labelGeneral
            // 
            labelGeneral.BackColor = System.Drawing.Color.DarkGray;
            labelGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            labelGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelGeneral.ForeColor = System.Drawing.Color.White;
            labelGeneral.Location = new System.Drawing.Point(0, 0);
            labelGeneral.Name = "labelGeneral";
            labelGeneral.Size = new System.Drawing.Size(370, 24);
            labelGeneral.TabIndex = 0;
            labelGeneral.Text = "General";
            labelGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(19, 94);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(78, 16);
            label4.TabIndex = 4;
            label4.Text = "Spell Checker";
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Location = new System.Drawing.Point(19, 150);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(238, 16);
            label2.TabIndex = 6;
            label2.Text = "Show all confirmation messages and help tips";
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(chkAlwaysCheckSpelling);
            panel3.ForeColor = System.Drawing.Color.IndianRed;
            panel3.Location = new System.Drawing.Point(9, 102);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(352, 40);
            panel3.TabIndex = 5;
            // 
            // chkAlwaysCheckSpelling
            // 
            chkAlwaysCheckSpelling.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkAlwaysCheckSpelling.ForeColor = System.Drawing.SystemColors.ControlText;
            chkAlwaysCheckSpelling.Location = new System.Drawing.Point(8, 8);
            chkAlwaysCheckSpelling.Name = "chkAlwaysCheckSpelling";
            chkAlwaysCheckSpelling.Size = new System.Drawing.Size(344, 24);
            chkAlwaysCheckSpelling.TabIndex = 0;
            chkAlwaysCheckSpelling.Text = "Always check spe&lling before sending meeting summary email";
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(btnReset);
            panel4.Controls.Add(label5);
            panel4.ForeColor = System.Drawing.Color.IndianRed;
            panel4.Location = new System.Drawing.Point(9, 158);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(352, 72);
            panel4.TabIndex = 7;
            // 
            // btnReset
            // 
            btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            btnReset.Location = new System.Drawing.Point(265, 40);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(75, 23);
            btnReset.TabIndex = 1;
            btnReset.Text = "&Show";
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(10, 15);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(254, 41);
            label5.TabIndex = 0;
            label5.Text = "Click the \"show\" button to reset all of the \"Do not show me again\" messages that are displayed throughout RentaDor.";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GeneralView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.Controls.Add(panelEx);
            this.Name = "GeneralView";
            this.Size = new System.Drawing.Size(370, 245);
            panelEx.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event handler methods
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The flag is only ever set to true here and ResetStatus has no setter, so once Show
            // is clicked the property stays true for the life of this instance.
            resetStatus = true;
        }

        private void panelEx_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Checked state of Always check Spelling checkbox
        /// </summary>
        public bool CheckSpellingCheckState
        {
            get
            {
                // Returns the live checkbox state, so it includes any change the user made after
                // the host set the value.
                return this.chkAlwaysCheckSpelling.Checked;
            }
            set
            {
                this.chkAlwaysCheckSpelling.Checked = value;
            }
        }
        /// <summary>
        /// Checked state of Attach Outlook Task checkbox
        /// </summary>
        public bool AttachPIMTaskCheckState
        {
            get
            {
                return chkOutlookTask.Checked;
            }
            set
            {
                chkOutlookTask.Checked = value;
            }
        }

        public bool ResetStatus
        {
            get
            {
                return resetStatus;
            }
        }
        #endregion
    }
}
