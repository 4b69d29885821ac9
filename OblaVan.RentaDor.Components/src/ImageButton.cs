/*
 * Draws a Windows Forms button from up to five state images, each paired with a region built from
 * that image and the transparent color whenever either is set. Mouse, keyboard and focus handlers
 * only update the hovering, pushed and down flags and invalidate. OnPaint then picks one image and
 * region by priority (disabled, then pushed or down, hover, focused, normal), sizes the control to
 * that image and applies both. ButtonType and Down keep each other consistent, so a down state
 * implies check-button mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// A button drawn from images and shaped by their transparent color.
	/// </summary>
	public class ImageButton : Control
	{
		private Container components=null;

		private Image imageNormal=null;
		private Image imageFocused=null;
		private Image imageHover=null;
		private Image imageDown=null;
		private Image imageDisabled=null;

		private Region regionNormal=null;
		private Region regionFocused=null;
		private Region regionHover=null;
		private Region regionDown=null;
		private Region regionDisabled=null;

		/// <summary>
		/// Persistent checked state: unlike pushed, it survives release and changes only through
		/// Down or ButtonType.
		/// </summary>
		private bool down=false;

		private ImageButtonType buttonType;
	
		private bool hovering=false;
		/// <summary>
		/// True only while the left button or Space is held; OnPaint treats it the same as down.
		/// </summary>
		private bool pushed=false;

		/// <summary>
		/// Hides Control.Click; because OnClick is overridden to do nothing, clicks do not raise
		/// the base event.
		/// </summary>
		public new event EventHandler Click;

		private Color colorTransparent=Color.Magenta;

		public ImageButton()
		{
			InitializeComponent();
		}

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();

			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.Text="";
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);

			hovering=true;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if(!hovering)
			{
				hovering=true;
				// Repaints only when the flag actually changes, not on every move.
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			hovering=false;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(e.Button==MouseButtons.Left)
			{
				pushed=true;
				if(ButtonType==ImageButtonType.CheckButton)
				{
					// In check mode each press toggles Down, so the toggle happens on press rather
					// than release.
					Down=!Down;
				}

				this.Focus();
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if(e.Button==MouseButtons.Left)
			{
				pushed=false;
				Invalidate();

				// Raises Click only if the release point lies inside the down image's region, or
				// inside the client rectangle when there is no down region, so dragging off before
				// release cancels the click.
				if(regionDown!=null ? regionDown.IsVisible(e.X, e.Y) : ClientRectangle.Contains(e.X, e.Y))
				{
					if(Click!=null)
						Click(this, new EventArgs());
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			//do nothing
			return;
		}

		protected override void OnEnter(EventArgs e)
		{
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			if(e.KeyCode==Keys.Space)
			{
				pushed=true;
				if(ButtonType==ImageButtonType.CheckButton)
				{
					Down=!Down;
				}

				Invalidate();
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);

			if(e.KeyCode==Keys.Space)
			{
				pushed=false;
				Invalidate();

				// Unlike the mouse path, releasing Space raises Click with no position test.
				if(Click!=null)
					Click(this, new EventArgs());
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Image image=null;
			Region region=null;

			if(!Enabled)
			{
				image=imageDisabled;
				region=regionDisabled;
			}
			else
			{
				// Pushed or checked outranks hover and focus, but a disabled button always shows
				// its disabled image.
				if(pushed || down)
				{
					image=imageDown;
					region=regionDown;
				}
				else
				{
					if(hovering)
					{
						image=imageHover;
						region=regionHover;
					}
					else
					{
						if(Focused)
						{
							image=imageFocused;
							region=regionFocused;
						}
						else
						{
							image=imageNormal;
							region=regionNormal;
						}
					}
				}
			}

			// When the chosen state has no image or region, the control keeps whatever background
			// and region it already had.
			if(image==null || region==null)
				return;

			// The control is sized to the image; for example, a 64x24 image makes the control 64
			// by 24 pixels.
			if(Width!=image.Width || Height!=image.Height)
			{
				Region=null;
				Width=image.Width;
				Height=image.Height;
			}

			if(BackgroundImage!=image || Region!=region)
			{
				BackgroundImage=image;
				// A clone is assigned, so the control's Region is a separate object from the
				// stored one.
				Region=region.Clone();
			}
		}

		public Image ImageNormal
		{
			set
			{
				imageNormal=value;
				regionNormal=ImageRegionMaker.CreateControlRegion((Bitmap)imageNormal, colorTransparent);
			}
			get
			{
				return imageNormal;
			}
		}

		public Image ImageFocused
		{
			set
			{
				imageFocused=value;
				regionFocused=ImageRegionMaker.CreateControlRegion((Bitmap)imageFocused, colorTransparent);
			}
			get
			{
				return imageFocused;
			}
		}

		public Image ImageHover
		{
			set
			{
				imageHover=value;
				regionHover=ImageRegionMaker.CreateControlRegion((Bitmap)imageHover, colorTransparent);
			}
			get
			{
				return imageHover;
			}
		}

		public Image ImageDown
		{
			set
			{
				imageDown=value;
				regionDown=ImageRegionMaker.CreateControlRegion((Bitmap)imageDown, colorTransparent);
			}
			get
			{
				return imageDown;
			}
		}

		public Image ImageDisabled
		{
			set
			{
				imageDisabled=value;
				regionDisabled=ImageRegionMaker.CreateControlRegion((Bitmap)imageDisabled, colorTransparent);
			}
			get
			{
				return imageDisabled;
			}
		}

		public Color TransparentColor
		{
			set
			{
				colorTransparent=value;
				// All five regions are rebuilt because each depends on this color; the images
				// themselves are kept.
				regionDisabled=ImageRegionMaker.CreateControlRegion((Bitmap)imageDisabled, colorTransparent);
				regionDown=ImageRegionMaker.CreateControlRegion((Bitmap)imageDown, colorTransparent);
				regionFocused=ImageRegionMaker.CreateControlRegion((Bitmap)imageFocused, colorTransparent);
				regionHover=ImageRegionMaker.CreateControlRegion((Bitmap)imageHover, colorTransparent);
				regionNormal=ImageRegionMaker.CreateControlRegion((Bitmap)imageNormal, colorTransparent);
				
				Invalidate();
			}
			get
			{
				return colorTransparent;
			}
		}

		public bool Down
		{
			set
			{
				if(value!=down)
				{
					down=value;
					if(down)
					{
						// Checking the button sets the type field directly, bypassing the
						// ButtonType setter.
						buttonType=ImageButtonType.CheckButton;
					}
					Invalidate();
				}
			}
			get
			{
				return down;
			}
		}

		public ImageButtonType ButtonType
		{
			set
			{
				if(value!=buttonType)
				{
					buttonType=value;
					if(buttonType==ImageButtonType.NormalButton)
					{
						// Leaving check mode clears the down flag directly, without going through
						// the Down setter.
						down=false;
					}
					Invalidate();
				}
			}
			get
			{
				return buttonType;
			}
		}
	}
}
