using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// An attachment kept as files under an attachment folder.
	/// </summary>
	public interface IFileAttachment
	{
	}
}
