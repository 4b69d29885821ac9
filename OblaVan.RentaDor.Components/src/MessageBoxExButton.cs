/*
 * Holds the settings for one button: Text, a string Value, HelpText, whether it is the cancel
 * button, and its TabIndex. Each property only stores and returns its field, with no checks.
 */
namespace OblaVan.RentaDor.Components
{
	#region MessageBoxExButton
	public class MessageBoxExButton 
	{
		#region Properties

		private string _text;
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
		

		private string _value;
		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}


		private string _helpText;
		public string HelpText
		{
			get
			{
				return _helpText;
			}
			set
			{
				_helpText = value;
			}
		}


		private bool _isCancelButton;
		public bool IsCancelButton
		{
			get
			{
				return _isCancelButton;
			}
			set
			{
				_isCancelButton = value;
			}
		}


		private int _tabIndex;
		public int TabIndex
		{
			get
			{
				return _tabIndex;
			}
			set
			{
				_tabIndex = value;
			}
		}


		#endregion

	}
	#endregion 
}
