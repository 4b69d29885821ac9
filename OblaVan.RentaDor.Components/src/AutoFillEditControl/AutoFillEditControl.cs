/*
 * Extends a TextBox with inline completion from a string list, treating the text as entries split
 * by FieldDelimiter. OnKeyDown marks letter, digit, space and tab presses. The TextChanged handler
 * runs only after a caller calls RegisterForTextChangedEvt. It completes the last entry from the
 * first list item that starts with it and selects the added tail. AutoComplete then accepts that
 * selection by appending the delimiter and a space.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components.AutoFillEditControl
{
	public class AutoFillEditControl : System.Windows.Forms.TextBox
	{
		const int WM_KEYDOWN		= 0x100;
		const int WM_SYSKEYDOWN		= 0x0104;

		private StringCollection autoCompleteList = new StringCollection();
		/// <summary>
		/// Set each time a completion is shown and cleared by AutoComplete or by Backspace/Delete;
		/// AutoComplete acts only while it is true.
		/// </summary>
		bool autoFillPending = true;
		char fieldDelimiter = '\0';
		/// <summary>
		/// Set in OnKeyDown from the last key; the TextChanged handler completes only when it is
		/// true, so text changed by other keys is left alone.
		/// </summary>
		private bool handleKeyForAutoCompletion = false;

		public AutoFillEditControl()
		{
		}

		private bool AlreadyListed()
		{
			StringEnumerator lenum = autoCompleteList.GetEnumerator();
			string strLookFor = this.Text.ToUpper();

			while (lenum.MoveNext())
			{
				string strOriginal = lenum.Current;

				if(strOriginal.ToUpper().IndexOf(strLookFor) == 0)
				{
					return true;
				}
			}

			return false;
		}
				
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			if(msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
			{
                Keys keyCode = keyData;
				switch (keyCode)
				{
					// keyData carries modifier bits, so only plain Backspace or Delete match;
					// either one stops AutoComplete from rewriting text the user has just trimmed.
					case Keys.Back:
					case Keys.Delete:
						autoFillPending = false;
						break;

					default:
						break;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if( ((int) e.KeyCode >= 48 && (int) e.KeyCode <= 57) ||		//Number Row Keys
				((int) e.KeyCode >= 96 && (int) e.KeyCode <= 105) ||	//NumPad 0-9
				((int) e.KeyCode >= 65 && (int) e.KeyCode <= 90)	)	//Alphabbet keys
			{
				handleKeyForAutoCompletion = true;
			}
			else if(e.KeyCode == Keys.Space || e.KeyCode == Keys.Tab)
			{
				handleKeyForAutoCompletion = true;
			}
			else
			{
				handleKeyForAutoCompletion = false;
			}

			base.OnKeyDown(e);
		}

		
		public void AutoComplete()
		{
			if(autoFillPending)
			{
				autoFillPending = false;

				int strtPos		= this.SelectionStart;
				int length		= this.SelectionLength;
				// Only the selected part is used: with "Paris, Berlin" and "lin" selected at 10,
				// the result is "Paris, Berlin, " with the caret at 15.
				string selText	= this.Text.Substring(strtPos, length);

				selText = selText.TrimEnd(new char[] { ' ' });

				if(selText == string.Empty)
				{
					return;
				}

				string[] tokens = selText.Split(fieldDelimiter);

				// Token array size will be 1 when the string does not include any fielddelimiter
				if(tokens.Length < 2)
				{
					selText = selText.Replace(fieldDelimiter.ToString(), "");
				}

				// This is to make sure multiple dots are not added and entire string is not truncated.
				if(selText.EndsWith(fieldDelimiter.ToString()))
				{
					selText = selText.Substring(0, selText.Length-1);
				}

				string formattedText = selText + fieldDelimiter + " ";

				// The handler is detached while the text is rewritten so these assignments do not
				// start a new completion.
				UnRegisterForTextChangedEvt();
				this.Text = this.Text.Remove(strtPos, length);
				this.Text = this.Text.Insert(strtPos, formattedText);

				this.SelectionStart = strtPos + formattedText.Length;
				this.SelectionLength = 0;
				RegisterForTextChangedEvt();
			}
		}
		
		public StringCollection AutoCompletionList
		{
			get
			{
				return autoCompleteList;
			}

			set
			{
				autoCompleteList = value;
			}
		}
		
		public char FieldDelimiter
		{
			get
			{
				return fieldDelimiter;
			}

			set
			{
				fieldDelimiter = value;
			}
		}
		
		public void RegisterForTextChangedEvt()
		{
			this.TextChanged += new EventHandler(AutoFillEditControl_TextChanged);
		}
		
		public void UnRegisterForTextChangedEvt()
		{
			this.TextChanged -= new EventHandler(AutoFillEditControl_TextChanged);
		}
		
		private void AutoFillEditControl_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if(handleKeyForAutoCompletion)
				{
					bool spaceOnlyAndNoText = false;

					// At i = 0 any non-blank text breaks with false, so the flag ends true only
					// for all-whitespace text; empty text skips the loop and stays false.
					for(int i=0; i<this.Text.Length; i++)
					{
						if(this.Text.Substring(i, this.Text.Length - i).Trim() == string.Empty)
						{
							spaceOnlyAndNoText = true;
						}
						else
						{
							spaceOnlyAndNoText = false;
							break;
						}
					}

					if(spaceOnlyAndNoText)
					{
						this.Text = this.Text.Trim();
					}

					ShowAutoCompletionText();
				}
			}
			catch(Exception)
			{

			}
		}
		
		private void ShowAutoCompletionText()
		{
			try
			{
				if (autoCompleteList.Count < 0)
				{
					return;
				}

				// Only the entry after the last delimiter is matched, e.g. "Paris, ber" looks for
				// "BER"; the first item whose uppercased form starts with it wins.
				string[] tokens = this.Text.Split(this.FieldDelimiter);
				string strLookFor = tokens[tokens.Length-1].ToUpper().TrimStart();
				
				if(strLookFor != "")
				{
					StringEnumerator lenum = autoCompleteList.GetEnumerator();
					bool matchFound = false;

					while (lenum.MoveNext() && !matchFound)
					{
						string strOriginal = lenum.Current;

						if(strOriginal.ToUpper().IndexOf(strLookFor) == 0)
						{
							// With "ber" and the item "Berlin" the text becomes "Berlin" with
							// "lin" (start 3, length 3) selected, so further typing replaces it.
							if(tokens.Length == 1)
							{
								UnRegisterForTextChangedEvt();
								this.Text = strOriginal;
								this.SelectionStart = strLookFor.Length;
								this.SelectionLength = strOriginal.Length - strLookFor.Length;
								RegisterForTextChangedEvt();
								matchFound = true;
								autoFillPending = true;
							}
							else
							{
								// Earlier entries are rebuilt trimmed and joined by delimiter plus
								// space: "Paris, ber" becomes "Paris, " (offset 7) plus "Berlin",
								// selecting from 10 for 3.
								string newText = string.Empty;
								for(int idx = 0; idx < tokens.Length-1; idx++)
								{
									newText += tokens[idx].Trim() + FieldDelimiter.ToString() + " ";
								}

								int offset = newText.Length;										
								
								UnRegisterForTextChangedEvt();
								this.Text = newText + strOriginal;
								this.SelectionStart = offset + strLookFor.Length;
								this.SelectionLength = strOriginal.Length - strLookFor.Length;
								RegisterForTextChangedEvt();
								matchFound = true;
								autoFillPending = true;
							}		
						}
					}
				}
			}
			catch(Exception)
			{

			}
		}
	}
}
