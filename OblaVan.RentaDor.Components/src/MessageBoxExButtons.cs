using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Names the default button of a MessageBoxEx: ButtonN is the N-th button, the other names the
	/// button of that value. A name that matches no button leaves the first button the default.
	/// </summary>
	public enum MessageBoxExButtons
	{
		Button2,
		Button4,
		Ignore,
		No,
		YesNo,
		NoAllowDenyAccess
	}
}
