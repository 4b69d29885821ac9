/*
 * In-memory IPIMRecipient that holds address, name and type in fields.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMRecipient : IPIMRecipient
	{
		public PIMRecipient()
		{
		}

		#region IPIMRecipient Members

		string address;
		string name;
		/// <summary>
		/// Starts at 0, which no RecipientType member names, so a recipient never given a Type
		/// matches none of TO, CC or BCC.
		/// </summary>
		RecipientType type;
		public string Address
		{
			get{return address;}
			set{address = value;}
		}

		public string Name
		{
			get{return name;}
			set{name = value;}
		}

		public RecipientType Type
		{
			get{return type;}
			set{type = value;}
		}
		#endregion
	}
}
