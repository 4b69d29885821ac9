using System;
using System.Collections;
using System.Windows.Forms;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Shows the program's message boxes. Named boxes are created once and kept, so that their
	/// texts and saved responses last for the whole session.
	/// </summary>
	public class MessageBoxExManager
	{
		private static Hashtable messageBoxes = new Hashtable();

		private MessageBoxExManager()
		{
		}

		/// <summary>
		/// Creates the named box, or returns the one created before under that name.
		/// </summary>
		public static MessageBoxEx CreateMessageBox(string name)
		{
			lock (messageBoxes)
			{
				MessageBoxEx messageBox = (MessageBoxEx)messageBoxes[name];
				if (messageBox == null)
				{
					messageBox = new MessageBoxEx();
					messageBoxes[name] = messageBox;
				}
				return messageBox;
			}
		}

		/// <summary>
		/// Null until the name has been created.
		/// </summary>
		public static MessageBoxEx GetMessageBox(string name)
		{
			lock (messageBoxes)
			{
				return (MessageBoxEx)messageBoxes[name];
			}
		}

		/// <summary>
		/// A message with an OK button, captioned with the product name.
		/// </summary>
		public static void ShowMessage(IWin32Window owner, string text, MessageBoxIcon icon)
		{
			ShowMessageBox(owner, text, Utils.ProductName, MessageBoxButtons.OK, icon);
		}

		/// <summary>
		/// Returns the value of the pressed button: "OK", "Cancel", "Yes", "No", "Abort", "Retry"
		/// or "Ignore".
		/// </summary>
		public static string ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			MessageBoxEx messageBox = new MessageBoxEx();
			messageBox.Text = text;
			messageBox.Caption = caption;
			messageBox.Icon = icon;
			messageBox.AddButtons(buttons);
			return messageBox.Show(owner);
		}

		public static string ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxExButtons defaultButton)
		{
			MessageBoxEx messageBox = new MessageBoxEx();
			messageBox.Text = text;
			messageBox.Caption = caption;
			messageBox.Icon = icon;
			messageBox.DefaultButton = defaultButton;
			messageBox.AddButtons(buttons);
			return messageBox.Show(owner);
		}
	}
}
