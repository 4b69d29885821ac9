/*
 * Defines typed, position-indexed lists for attachments and recipients, each built on
 * CollectionBase's inner list, plus two exception types for adapter failures and unsupported
 * features. Items stay in the order they were added, and removal is by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace OblaVan.RentaDor.PIMAdapter
{
	#region PIM Collections

	/// <summary>
	/// Summary description for PIMAttachments.
	/// </summary>
	public class PIMAttachments:System.Collections.CollectionBase, IPIMAttachments
	{

		public PIMAttachments ()
		{

		}

		public void Add(IPIMAttachment attachment)
		{
			List.Add(attachment);
		}

		public void Remove(int index)
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the inner
			// list. Later items shift down by one.
			List.RemoveAt(index);
		}

		public int Count
		{
			get{return List.Count;}
		}

		public IPIMAttachment this[int index]{
			// Items added through Add are already IPIMAttachment, so this cast returns them as
			// they are.
			get{return (IPIMAttachment)List[index];}
		}
	}//end PIMAttachments

	/// <summary>
	/// Summary description for PIMRecipients.
	/// </summary>
	public class PIMRecipients:System.Collections.CollectionBase, IPIMRecipients
	{
		public PIMRecipients ()
		{

		}

		public void Add(IPIMRecipient recipient)
		{
			List.Add(recipient);
		}

		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		public int Count{
			get{return List.Count;}
		}

		/// <summary>
		/// Walks the same inner list that backs the indexer, so items come out in the order they
		/// were added. Adding or removing items during enumeration invalidates the enumerator.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	
		public IPIMRecipient this[int index]{
			get{return (IPIMRecipient)List[index];}
		}	
	}//end PIMRecipients
	#endregion PIM Collections

	#region PIM Exceptions

	/// <summary>
	/// Summary description for PIMAdapterException.
	/// </summary>
	public class PIMAdapterException : ApplicationException
	{
		public PIMAdapterException (string message) : base(message)
		{}

		/// <summary>
		/// Keeps the lower-level failure as InnerException, so callers can still inspect the
		/// original cause.
		/// </summary>
		public PIMAdapterException (string message, Exception innerException) : base(message, innerException)
		{}
	}//end PIMAdapterException

	/// <summary>
	/// Summary description for PIMFeatureNotSupportedException.
	/// </summary>
	public class PIMFeatureNotSupportedException : ApplicationException
	{
		public PIMFeatureNotSupportedException (string message) : base(message)
		{}

		public PIMFeatureNotSupportedException (string message, Exception innerException) : base(message, innerException)
		{}		
	}//end PIMFeatureNotSupportedException

	#endregion PIM Exceptions
}
