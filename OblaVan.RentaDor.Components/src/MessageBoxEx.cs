/*
 * Builds and shows a modal WinForms dialog from the buttons collected by AddButtons, an optional
 * system icon and an optional check box. Show either returns a remembered answer at once or has
 * CreateForm lay out a new form, runs it, and reads the pressed button's value from form.Tag.
 * button_Click writes that Tag, and the cancel button's value is written there in advance so that
 * Esc or the close box also yields a value. A ticked check box keeps the answer in this instance
 * for later Show calls. Buttons must therefore be added before Show is called.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// A message box with the program's own buttons and an optional "don't show again" check box.
	/// Show returns the value of the pressed button; SaveResponse tells whether the check box was
	/// ticked. With UseSavedResponse a box whose response was saved returns it without showing.
	/// </summary>
	public class MessageBoxEx
	{
		/// <summary>
		/// MessageBoxExButton entries in the order they were added; that order gives tab order,
		/// left-to-right position and the indexes GetDefaultButtonIndex returns.
		/// </summary>
		private ArrayList buttons = new ArrayList();
		private string caption = "";
		private string text = "";
		private string saveResponseText = "";
		private bool allowSaveResponse;
		private bool useSavedResponse = true;
		private bool saveResponse;
		/// <summary>
		/// Answer Show returns without opening a form while useSavedResponse is true; null means
		/// nothing is saved, and Show clears it whenever the box closes unticked.
		/// </summary>
		private string savedResponse;
		private MessageBoxIcon icon = MessageBoxIcon.None;
		/// <summary>
		/// Nullable so that "never set" can be told apart from the enum's default value: the getter
		/// then reports the default, while GetDefaultButtonIndex picks the first button.
		/// </summary>
		private MessageBoxExButtons? defaultButton;

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string SaveResponseText
		{
			get { return saveResponseText; }
			set { saveResponseText = value; }
		}

		public bool AllowSaveResponse
		{
			get { return allowSaveResponse; }
			set { allowSaveResponse = value; }
		}

		public bool UseSavedResponse
		{
			get { return useSavedResponse; }
			set { useSavedResponse = value; }
		}

		/// <summary>
		/// Whether the "don't show again" box was ticked when the box was last closed.
		/// </summary>
		public bool SaveResponse
		{
			get { return saveResponse; }
		}

		public MessageBoxIcon Icon
		{
			get { return icon; }
			set { icon = value; }
		}

		public MessageBoxExButtons DefaultButton
		{
			get { return defaultButton.GetValueOrDefault(); }
			set { defaultButton = value; }
		}

		private void AddButton(string text, string value, bool isCancelButton)
		{
			MessageBoxExButton button = new MessageBoxExButton();
			button.Text = text;
			button.Value = value;
			button.IsCancelButton = isCancelButton;
			// Tab index equals position, so the third button added gets 2.
			button.TabIndex = buttons.Count;
			buttons.Add(button);
		}

		/// <summary>
		/// Each call appends to the existing buttons, so two calls give both sets; the default
		/// branch covers OK and any other value and makes its single OK button the cancel button,
		/// so Esc and the close box return "OK".
		/// </summary>
		public void AddButtons(MessageBoxButtons standardButtons)
		{
			switch (standardButtons)
			{
				case MessageBoxButtons.OKCancel:
					AddButton("OK", "OK", false);
					AddButton("Cancel", "Cancel", true);
					break;
				case MessageBoxButtons.YesNo:
					AddButton("Yes", "Yes", false);
					AddButton("No", "No", false);
					break;
				case MessageBoxButtons.YesNoCancel:
					AddButton("Yes", "Yes", false);
					AddButton("No", "No", false);
					AddButton("Cancel", "Cancel", true);
					break;
				case MessageBoxButtons.RetryCancel:
					AddButton("Retry", "Retry", false);
					AddButton("Cancel", "Cancel", true);
					break;
				case MessageBoxButtons.AbortRetryIgnore:
					AddButton("Abort", "Abort", false);
					AddButton("Retry", "Retry", false);
					AddButton("Ignore", "Ignore", false);
					break;
				default:
					AddButton("OK", "OK", true);
					break;
			}
		}

		/// <summary>
		/// Shows the box modally and returns the value of the pressed button.
		/// </summary>
		public string Show(IWin32Window owner)
		{
			// Returns without touching saveResponse, so SaveResponse keeps the value from the last
			// real showing.
			if (useSavedResponse && savedResponse != null)
			{
				return savedResponse;
			}

			CheckBox checkBox;
			// The using block disposes the form and its controls once ShowDialog returns, so the
			// check box state must be read inside it.
			using (Form form = CreateForm(out checkBox))
			{
				form.ShowDialog(owner);

				// Either the value button_Click stored or, after Esc or the close box, the cancel
				// button's value that CreateForm set.
				string result = (string)form.Tag;
				saveResponse = checkBox != null && checkBox.Checked;
				// Closing with the box unticked forgets any earlier saved answer.
				savedResponse = saveResponse ? result : null;
				return result;
			}
		}

		private Form CreateForm(out CheckBox checkBox)
		{
			Form form = new Form();
			form.Text = caption;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;

			// Icon at the left, the text beside it, the check box below and the buttons at the
			// bottom right.
			int left = 12;
			// left is the x of the text and check box; bottom tracks the lowest y used so far and
			// moves down as each row is placed.
			int bottom = 12;
			Image iconImage = GetIconImage();
			if (iconImage != null)
			{
				PictureBox picture = new PictureBox();
				picture.Image = iconImage;
				picture.Bounds = new Rectangle(12, 12, iconImage.Width, iconImage.Height);
				form.Controls.Add(picture);
				left = picture.Right + 12;
				bottom = picture.Bottom;
			}

			Label label = new Label();
			label.Text = text;
			// A proposed width of 420 and height 0 makes the label wrap its text at 420 pixels and
			// grow in height as needed.
			label.Size = label.GetPreferredSize(new Size(420, 0));
			label.Location = new Point(left, 12);
			form.Controls.Add(label);
			// Adds a 12-pixel gap below whichever is taller, the icon or the text.
			bottom = Math.Max(bottom, label.Bottom) + 12;
			int width = label.Right;

			checkBox = null;
			if (allowSaveResponse)
			{
				checkBox = new CheckBox();
				checkBox.Text = saveResponseText;
				checkBox.Checked = saveResponse;
				// The extra 24 pixels leave room for the box glyph beside the measured text.
				checkBox.Size = new Size(TextRenderer.MeasureText(saveResponseText, checkBox.Font).Width + 24, 24);
				checkBox.Location = new Point(left, bottom);
				form.Controls.Add(checkBox);
				bottom = checkBox.Bottom + 12;
				width = Math.Max(width, checkBox.Right);
			}

			// Buttons are 75 wide with 6-pixel gaps, so the pitch is 81 and n buttons span n*81-6;
			// three buttons give 237.
			int buttonsWidth = buttons.Count * 81 - 6;
			// The added 12 keeps the left margin when the button row is the widest row.
			width = Math.Max(width, buttonsWidth + 12);
			int defaultIndex = GetDefaultButtonIndex();
			for (int i = 0; i < buttons.Count; i++)
			{
				MessageBoxExButton exButton = (MessageBoxExButton)buttons[i];
				Button button = new Button();
				button.Text = exButton.Text;
				button.Tag = exButton.Value;
				button.TabIndex = exButton.TabIndex;
				// Right-aligns the row at width: with three buttons and width 300, x is 63, 144
				// and 225, and the last button ends at 300.
				button.Bounds = new Rectangle(width - buttonsWidth + i * 81, bottom, 75, 23);
				button.Click += new EventHandler(button_Click);
				form.Controls.Add(button);
				if (exButton.IsCancelButton)
				{
					form.CancelButton = button;
					// Closing by Esc or the close box fires no Click, so this preset Tag is what
					// Show then returns.
					form.Tag = exButton.Value;
				}
				if (i == defaultIndex)
				{
					form.AcceptButton = button;
					// AcceptButton makes Enter press this button, and ActiveControl gives it focus
					// when the form opens.
					form.ActiveControl = button;
				}
			}
			// Adds a 12-pixel right margin, the 23-pixel button row and a 12-pixel bottom margin.
			form.ClientSize = new Size(width + 12, bottom + 23 + 12);

			// Without a cancel button the box can only be closed by one of its buttons.
			form.ControlBox = form.CancelButton != null;
			return form;
		}

		private void button_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			Form form = button.FindForm();
			// Setting DialogResult closes the modal form, which makes ShowDialog return in Show.
			form.Tag = button.Tag;
			form.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Button2 and Button4 map to fixed positions; any other value is matched by its enum name
		/// against the button values, and the first match wins, while an unset value or no match
		/// gives 0.
		/// </summary>
		private int GetDefaultButtonIndex()
		{
			if (defaultButton == null)
			{
				return 0;
			}
			switch (defaultButton.Value)
			{
				case MessageBoxExButtons.Button2:
					return 1;
				case MessageBoxExButtons.Button4:
					return 3;
			}
			for (int i = 0; i < buttons.Count; i++)
			{
				if (((MessageBoxExButton)buttons[i]).Value == defaultButton.Value.ToString())
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// Converts the system icon to a bitmap for the PictureBox; None or any other value gives
		/// null, and the text then starts at the 12-pixel margin.
		/// </summary>
		private Image GetIconImage()
		{
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return SystemIcons.Error.ToBitmap();
				case MessageBoxIcon.Warning:
					return SystemIcons.Warning.ToBitmap();
				case MessageBoxIcon.Information:
					return SystemIcons.Information.ToBitmap();
				case MessageBoxIcon.Question:
					return SystemIcons.Question.ToBitmap();
				default:
					return null;
			}
		}
	}
}
