/*
 * Describes a meeting message's header state (flag, importance, expiry, reminder, sender, sent and
 * read flags) rather than the appointment itself; its recipient collection is exposed as
 * Receipients.
 */
using System;
namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMMeetingItem
	{
		FlagStatus FlagStatus{get;set;}
		Importance Importance{get;set;}
		string UniqueId{get;set;}
		DateTime ExpiryTime{get;set;}
		DateTime LastModificationTime{get;set;}
		IPIMRecipients Receipients{get;set;}
		bool ReminderSet{get;set;}
		DateTime ReminderTime{get;set;}
		string SenderEmailAddress{get;set;}
		string SenderName{get;set;}
		Sensitivity Sensitivity{get;set;}
		bool Sent{get;set;}
		bool UnRead{get;set;}		
	}
}
