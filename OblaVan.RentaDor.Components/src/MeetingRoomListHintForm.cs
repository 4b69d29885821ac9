/*
 * Shows one hint window beside a list item, reused through the static single field. ShowToolTip
 * and HideToolTip create it on first use and leave it shown. It is hidden by setting Opacity to 0,
 * which Load and any mouse move over it also do. Dispose clears single, so the next call builds a
 * new form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace OblaVan.RentaDor.Components
{
	public class MeetingRoomListHintForm : Form
	{
		private static MeetingRoomListHintForm single;
		private Container components = null;
		private string hintText = "";
		private int nIndex = -1;
		
		private MeetingRoomListHintForm()
		{
			InitializeComponent();
			single = this;
		}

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
			single = null;
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(0, 0);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MeetingRoomListHintForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MeetingRoomListHintForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MeetingRoomListHintForm_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MeetingRoomListHintForm_MouseMove);
		}
		
		#endregion

		private void MeetingRoomListHintForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.Clear(this.BackColor);
			e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, ClientRectangle.Width-1, ClientRectangle.Height-1));
			e.Graphics.DrawString(hintText, Font, Brushes.Black, new Rectangle(1, 1, ClientRectangle.Width-2, ClientRectangle.Height-2));
		}

		private void MeetingRoomListHintForm_Load(object sender, System.EventArgs e)
		{
			Opacity = 0;
		}

		private void MeetingRoomListHintForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Opacity = 0;
		}

		private void DoHint(int index, Rectangle itemrect, string text, Color color, int maxWidth)
		{
			if(!Visible)
				Show();
			// Returns early when the same item's hint is already visible, skipping measuring and
			// repainting.
			if(nIndex == index && Opacity == 1)
				return;
			Graphics gr = CreateGraphics();
			Size size = Size.Round(gr.MeasureString(text, Font, maxWidth));
			gr.Dispose();
			hintText = text;
			BackColor = color;
			// Placed under the item at its left edge, with 4 and 2 pixels added for the border. It
			// is pulled left if it passes the first screen's right edge and moved above the item
			// if it passes the bottom.
			int left = itemrect.Left;
			int width = size.Width + 4;
			int height = size.Height + 2;
			if (left+width > Screen.AllScreens[0].Bounds.Right)
			{
				Rectangle screenSize = Screen.AllScreens[0].Bounds;
				left = screenSize.Right-width;
			}
			int top = itemrect.Bottom;
			if (top+height > Screen.AllScreens[0].Bounds.Bottom)
				top = itemrect.Top-height;
			ClientSize = new Size(width, height);
			Point point = PointToScreen(new Point(0, 0));
			// Converts the wanted client origin into a window position: with Left 100 and the
			// client origin at screen x 103, a target of 200 gives Left 197.
			Left = left-point.X+Left;
			Top = top-point.Y+Top;
			Rectangle rc = RectangleToScreen(ClientRectangle);
			rc.Offset(-Left, -Top);
			rc.Width += 1;
			rc.Height += 1;
			// The region is the client area in window coordinates plus one pixel, clipping away
			// the tool window's title bar and frame.
			Region = new Region(rc);
			Opacity = 1.0;
			nIndex = index;
			Refresh();
		}	
		
		public static void ShowToolTip(Form parentForm, Font font, int index, Rectangle itemrect, string text, Color color, int maxWidth)
		{
			try
			{
				if (single == null)
				{
					single = new MeetingRoomListHintForm();
					single.Font = font;
					single.Owner = parentForm;		
					single.Visible = true;
					single.Opacity = 0;
				}
				single.DoHint(index, itemrect, text, color, maxWidth);
			}
			catch(System.Exception )
			{
			}
		}	
		
		public static void HideToolTip(Form parentForm, Font font)
		{
			try
			{
				if (single == null)
				{
					single = new MeetingRoomListHintForm();
					single.Font = font;
					single.Owner = parentForm;		
					single.Visible = true;
					single.Opacity = 0;
				}
				single.Opacity = 0;
			}
			catch(System.Exception )
			{
			}

		}
	}
}
