/*
 * User control holding one setting, the limit on open action items shown, entered through an
 * up-down box that the UI labels in days and that accepts values from 1 to 30.
 */
using System;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Application
{
	public class MyRentaDorView : System.Windows.Forms.UserControl
	{
		private DevComponents.DotNetBar.PanelEx panelEx;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel2;
		private NumericUpDown numUpDownActionItems;
		private Label labelMMS;
		private System.ComponentModel.Container components = null;

		#region public decimal ActionItemsLimit
		/// <summary>
		/// Reads and writes the up-down box directly; NumericUpDown throws
		/// ArgumentOutOfRangeException for a value outside 1 to 30.
		/// </summary>
		public decimal ActionItemsLimit
		{
			get 
			{
				return this.numUpDownActionItems.Value; 
			}
			set
			{
				this.numUpDownActionItems.Value = value;
			}
		}
		#endregion public decimal ActionItemsLimit

	
		public MyRentaDorView()
		{
			InitializeComponent();
			// Runs after InitializeComponent, whose starting value of 2 already lies inside the
			// range set here.
			this.InitializeMinimumAndMaximumForUpDownControls();				
		}

		#region protected override void Dispose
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
		#endregion 

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.labelMMS = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numUpDownActionItems = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownActionItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.Controls.Add(this.labelMMS);
            this.panelEx.Controls.Add(this.label3);
            this.panelEx.Controls.Add(this.numUpDownActionItems);
            this.panelEx.Controls.Add(this.label4);
            this.panelEx.Controls.Add(this.label5);
            this.panelEx.Controls.Add(this.panel2);
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(0, 0);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(370, 300);
            // 
            // 
            // 
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 0;
            // 
            // labelMMS
            // 
            this.labelMMS.BackColor = System.Drawing.Color.DarkGray;
            this.labelMMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMMS.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMMS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMMS.ForeColor = System.Drawing.Color.White;
            this.labelMMS.Location = new System.Drawing.Point(0, 0);
            this.labelMMS.Name = "labelMMS";
            this.labelMMS.Size = new System.Drawing.Size(370, 24);
            this.labelMMS.TabIndex = 35;
            this.labelMMS.Text = "RentaDor Today";
            this.labelMMS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(304, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 33;
            this.label3.Text = "days";
            // 
            // numUpDownActionItems
            // 
            this.numUpDownActionItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numUpDownActionItems.Location = new System.Drawing.Point(241, 51);
            this.numUpDownActionItems.Name = "numUpDownActionItems";
            this.numUpDownActionItems.Size = new System.Drawing.Size(55, 21);
            this.numUpDownActionItems.TabIndex = 4;
            this.numUpDownActionItems.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(19, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.label4.TabIndex = 30;
            this.label4.Text = "Action Items";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "Limit display of open action &items to:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.ForeColor = System.Drawing.Color.IndianRed;
            this.panel2.Location = new System.Drawing.Point(9, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(352, 40);
            this.panel2.TabIndex = 3;
            // 
            // MyRentaDorView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (236)))), ((int) (((byte) (233)))), ((int) (((byte) (216)))));
            this.Controls.Add(this.panelEx);
            this.Name = "MyRentaDorView";
            this.Size = new System.Drawing.Size(370, 300);
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownActionItems)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void InitializeMinimumAndMaximumForUpDownControls()
		{
			numUpDownActionItems.Minimum = Convert.ToDecimal("1");
			numUpDownActionItems.Maximum = Convert.ToDecimal("30");
		}

	}
}
