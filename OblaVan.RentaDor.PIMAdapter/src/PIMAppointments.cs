/*
 * Keeps appointments in insertion order on CollectionBase's inner list, with typed add, removal by
 * position and read-only indexing.
 */
#define DEBUG

using System.Collections;

namespace OblaVan.RentaDor.PIMAdapter
{
	#region Appointment Collection
	public class PIMAppointments:CollectionBase, IPIMAppointments
	{

		public PIMAppointments()
		{

		}

		public void Add(IPIMAppointment appointmentItem)
		{
			List.Add(appointmentItem);
		}

		public void Remove(int index)
		{
			// RemoveAt moves every later item down one place, so indexes that callers hold for
			// those items become stale.
			List.RemoveAt(index);
		}

		public int Count{
			get{return List.Count;}
		}
	
		public IPIMAppointment this[int index]{
			get{return (IPIMAppointment)List[index];}
		}
	}
	#endregion Appointment Collection
}
