/*
 * Declares the contract a PIM back end fulfils. It exposes read-only facts about the client and
 * profile, InitializeAdapter overloads alongside UnInitializeAdapter, meeting lookups that return
 * IPIMAppointment or IPIMAppointments, mail and task sending, and address-book resolution. Callers
 * get mail and task objects from GetMailItemObject and GetTaskItemObject and pass them back to the
 * send methods.
 */
using System;
using System.Collections;

namespace OblaVan.RentaDor.PIMAdapter
{
	#region Enumerations
	
	/// <summary>
	/// Because this enum sits in the current namespace, the bare name Type inside the namespace
	/// resolves to it rather than to System.Type.
	/// </summary>
	public enum Type
	{

		Unknown,
		Outlook,
		LotusNotes
	}

	#endregion
// Generalized Interface for Rentador - Portability to other PIMs made easy
	public interface IPIMAdapter
	{
		#region Properties		
		string PIMVersion{get;}
		string PIMType{get;}
		object ParentWindow{get;set;}
		bool IsStoreOnline{get;}
		string ProfileName{get;}
		bool CanDisplayAddressBook{get;}		
		#endregion

		#region Methods

		string GetCurrentProfileInUse();
		bool IsPIMClientRunning();
		bool SaveAttachmentAs(
			string pimItemID, 
			DateTime startTime, 
			DateTime endTime, 
			int attachmentIndex, 
			string pathToSave);
		bool InitializeAdapter(string profileName);
		bool InitializeAdapter();
		void UnInitializeAdapter();
		bool IsAddinLoaded();
		//GetMeetingItem by pimItemID
		IPIMAppointment GetMeetingItem(string pimItemID, string uniqueID);
		/// <summary>
		/// errorList is an out parameter, so every implementation must assign it before returning,
		/// even when there is nothing to report.
		/// </summary>
		IPIMAppointments GetMeetings(DateTime startDate,DateTime endDate,
			bool compareStartDate, bool excludeAppointments, out ArrayList errorList);
		//GetMeetingItems by Range
		IPIMAppointments GetMeetingItem(string pimItemID, 
			string uniqueID, DateTime startDate, DateTime endDate);
		//Standard Send Methods
		bool SendActionItemMail(IPIMTaskItem taskItem, IPIMMailItem mailItem, 
			bool attachTaskObject,string fileNameWithoutExtn);
		bool SendSummaryMail(IPIMMailItem mailItem);
		void DisplayNewMailWindow(
			object owner,
			IPIMMailItem mailItem);
		// Minimal AddressBook Methods
		string GetEmailAddressByResolving(object owner, string shortName);
		string GetEmailAddressByResolving(string shortName);
		IPIMRecipients GetRecipientFromName(object owner, string shortName);
		IPIMRecipient GetCurrentUser();
		/// <summary>
		/// When no button strings are passed, buttons is an empty array, not null.
		/// </summary>
		IPIMRecipients DisplayAddressBook(object owner, string shortName, 
			params string[] buttons);
		IPIMMailItem GetMailItemObject();
		IPIMTaskItem GetTaskItemObject();
		
		#endregion
	}
}
