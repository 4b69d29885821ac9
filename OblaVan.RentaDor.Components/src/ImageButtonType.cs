using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// How an ImageButton behaves when pressed: a CheckButton toggles Down, a NormalButton never
	/// stays down.
	/// </summary>
	public enum ImageButtonType
	{
		Normal,
		NormalButton,
		CheckButton
	}
}
