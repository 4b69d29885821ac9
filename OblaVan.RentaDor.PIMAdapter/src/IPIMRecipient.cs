/*
 * One recipient, given by its address, display name and To, CC or BCC type.
 */
using System;

namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMRecipient	
	{
		string Address{get;set;}
		string Name{get;set;}
		RecipientType Type{get;set;}
	}
}
