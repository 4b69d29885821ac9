/*
 * An indexed attachment collection with Count, Add and Remove by position, used by appointments,
 * mail and tasks.
 */
namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMAttachments
	{
		#region Properties
		int Count{get;}
		IPIMAttachment this[int index]{get;}
		#endregion
		#region Methods
		void Add(IPIMAttachment attachment);
		void Remove(int index);
		#endregion
	}
}
