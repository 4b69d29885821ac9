/*
 * An indexed, countable collection of appointments with Add and Remove by position; the adapter's
 * meeting queries return it.
 */
namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMAppointments
	{
		#region Properties
		int Count{get;}
		IPIMAppointment this[int index]{get;}
		#endregion
		#region Methods
		void Add(IPIMAppointment appointmentItem);
		void Remove(int index);
		#endregion
	}
}
