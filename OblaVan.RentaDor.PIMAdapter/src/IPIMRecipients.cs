/*
 * An indexed recipient collection; because it declares GetEnumerator, callers can loop over it
 * with foreach.
 */
using System.Collections;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMRecipients
	{
		IEnumerator GetEnumerator();
		void Add(IPIMRecipient recipient);
		void Remove(int index);
		int Count{get;}
		IPIMRecipient this[int index]{get;}		
	}
}
