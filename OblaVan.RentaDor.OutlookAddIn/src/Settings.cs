/*
 * Holds the saved position, size and visibility of the main and Agenda command bars in one
 * instance that is created on first use. The first read of Default loads every public instance
 * property from the user's preferences by property name, and Save writes all of them back. Each
 * value passes through its property type's TypeConverter as an invariant string, so the set of
 * properties alone decides which keys exist.
 */
using System.ComponentModel;
using System.Reflection;

using CoreObjects.C3.Utils;

using Office = Microsoft.Office.Core;

namespace OblaVan.RentaDor.OutlookAddIn.Properties
{
	/// <summary>
	/// The positions of the add-in's bars, kept per user in the user's preferences under
	/// "OutlookAddIn.&lt;name&gt;". Until Save the values live only in memory.
	/// </summary>
	internal sealed class Settings
	{
		private const string KEY_PREFIX = "OutlookAddIn.";
		private static Settings defaultInstance;

		public static Settings Default
		{
			get
			{
				// Creation is not locked, so the instance assumes first use on a single thread.
				if (defaultInstance == null)
				{
					defaultInstance = new Settings();
					defaultInstance.Load();
				}
				return defaultInstance;
			}
		}

		public bool Main_PositionWasSaved { get; set; }
		public Office.MsoBarPosition Main_Position { get; set; }
		public int Main_RowIndex { get; set; }
		public int Main_Top { get; set; }
		public int Main_Left { get; set; }
		public int Main_Width { get; set; }
		public int Main_Height { get; set; }
		public bool Main_Visible { get; set; }

		public bool Agenda_PositionWasSaved { get; set; }
		public Office.MsoBarPosition Agenda_Position { get; set; }
		public int Agenda_RowIndex { get; set; }
		public int Agenda_Top { get; set; }
		public int Agenda_Left { get; set; }
		public int Agenda_Width { get; set; }
		public int Agenda_Height { get; set; }
		public bool Agenda_Visible { get; set; }

		private void Load()
		{
			// The keys follow from reflection, so adding a public property adds a key and renaming
			// one makes its old key unread. For example, Main_Left = 120 is stored as
			// "OutlookAddIn.Main_Left" = "120".
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				string value = Preferences.GetValue(KEY_PREFIX + property.Name, null);
				// When a key is absent, the property keeps its type default: false, 0, or the enum
				// value 0.
				if (value != null)
				{
					// A stored string that the converter cannot parse throws here, out of the
					// first read of Default.
					property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
				}
			}
		}

		public void Save()
		{
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				Preferences.SetValue(KEY_PREFIX + property.Name,
					TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null)));
			}
		}
	}
}
