/*
 * Describes a mail item: To, CC and BCC strings alongside a Recipients collection, plain and HTML
 * bodies, attachments, importance and sensitivity, as passed to the adapter's send methods.
 */
namespace OblaVan.RentaDor.PIMAdapter
{
	public interface IPIMMailItem
	{
		IPIMAttachments Attachments{get;set;}
		string BCC{get;set;}
		string CC{get;set;}
		string To{get;set;}		
		string Body{get;set;}		
		string Subject{get;set;}
		string HTMLBody{get;set;}
		Importance Importance{get;set;}
		IPIMRecipients Recipients{get;set;}
		Sensitivity Sensitivity{get;set;}
		bool UnRead{get;set;}
	}
}
