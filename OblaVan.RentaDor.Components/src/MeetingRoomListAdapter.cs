using System;
using System.Windows.Forms;
using System.Text;
using OblaVan.RentaDor.Common;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// ListItem Adapter for SpellChecker
	/// </summary>
	public class MeetingRoomListAdapter
	{
		#region Members

		// Spell-Checking target list item index.
		int indexChecking;

		// Original source string
		string[] strList;

		// MeetingRoomList back reference
		MeetingRoomList meetingroomlist;

		#endregion

		#region Constructor
		
		/// <summary>
		/// Consturctor
		/// </summary>
		public MeetingRoomListAdapter(){}

		#endregion

		#region Public Methods

		/// <summary>
		/// Active Spell-Checking for MeetingRoomList
		/// </summary>
		/// <param name="mrlist">A MeetingRoomList to check.</param>
		/// <param name="checker">A SpellChecker class element.</param>
		/// <returns>Success, Failed.</returns>
		public bool Active (MeetingRoomList mrlist, string sTitle, SpellChecker checker)
		{
			// Abort checking, when invalid arguments are delivered.
			if (mrlist == null || checker == null ) return false;

			// Remember for update
			meetingroomlist = mrlist;

			// Get delegate
			checker.SpellErrorFound += new SpellChecker.SpellErrorFoundHandler(OnSpellErrorFound);
			// Each handler acts only when the adapter passed in is this one, so other users of the
			// checker are not affected. All three are removed again after the loop.
			checker.WordChanged += new SpellChecker.WordChangedHandler(OnWordChanged);
			checker.CanClose += new SpellChecker.CanCloseHandler(OnCanClose);
			
			// Get data from source
			string strSource = mrlist.GetData();

			// Abort check, when no data exists.
			if (strSource.Length <= 0)
			{
				checker.SpellErrorFound -= new SpellChecker.SpellErrorFoundHandler(OnSpellErrorFound);
				checker.WordChanged -= new SpellChecker.WordChangedHandler(OnWordChanged);
				checker.CanClose -= new SpellChecker.CanCloseHandler(OnCanClose);
				meetingroomlist = null;
				return true;
			}

			// Split into string arrays
			strList = strSource.Split(mrlist.Delimiter);

			// Begin check

			bool bClosed = true;
			indexChecking = 0;
			// Checks each item in turn. A false result from the checker stops the loop and is
			// returned.
			while (indexChecking < strList.Length)
			{
				// Call spell checker			
				bClosed = checker.CheckString (this, sTitle, strList[indexChecking]);

				if (!bClosed) break;
				
				// To be continue
				indexChecking++;
			}

			// Update data
			UpdateData();

			// Remove delegate
			checker.SpellErrorFound -= new SpellChecker.SpellErrorFoundHandler(OnSpellErrorFound);
			checker.WordChanged -= new SpellChecker.WordChangedHandler(OnWordChanged);
			checker.CanClose -= new SpellChecker.CanCloseHandler(OnCanClose);
			meetingroomlist = null;

			return bClosed;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Update data into owner's data
		/// </summary>
		private void UpdateData()
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < strList.Length; i++)
			{
				// Every item is followed by the delimiter, including the last one: ["A","B"] with
				// ';' becomes "A;B;".
				sb.Append(strList[i] + meetingroomlist.Delimiter);
			}

			// Keeps the user's selection across the data replacement.
			int indexSel = meetingroomlist.SelectedIndex;
			meetingroomlist.SetData(sb.ToString());
			meetingroomlist.SelectedIndex = indexSel;
			meetingroomlist.Refresh();
		}

		#endregion

		#region SpellChecker Event Handler

		private void OnSpellErrorFound(object sender, object adapter, int position, string word)
		{}

		private void OnWordChanged(object sender, object adapter, int position, string wordOld, string wordNew, out bool accepted)
		{
			// Is this from me ?
			if (adapter == this)
			{
				// Splices the new word into the current item: "Rom 1" at position 0, with old
				// "Rom" and new "Room", gives "Room 1".
				strList[indexChecking] = strList[indexChecking].Substring(0, position) + wordNew + strList[indexChecking].Substring(position + wordOld.Length);
				UpdateData();
				accepted = true;
			}
			else
			{
				accepted = false;
			}
		}

		private void OnCanClose (object sender, object adapter, ref bool closeable, ref string followingText)
		{
			// Is this from me ?
			if (adapter == this)
			{
				// Hands the next item to the checker and keeps it open, so several items can be
				// checked in one session.
				indexChecking++;
				if (indexChecking < strList.Length)
				{
					followingText = strList[indexChecking];
					closeable = false;
				}
			}
		}

		#endregion
	}
}
