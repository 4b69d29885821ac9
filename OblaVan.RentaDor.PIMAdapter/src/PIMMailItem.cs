/*
 * In-memory IPIMMailItem; each property stores its value unchanged in one field.
 */
namespace OblaVan.RentaDor.PIMAdapter
{
	public class PIMMailItem : IPIMMailItem
	{
		public PIMMailItem()
		{
		}

		#region IPIMMailItem Members
		IPIMAttachments attachments;
		/// <summary>
		/// The bcc, cc and to strings are kept apart from the recipients collection: setting To
		/// does not add entries to Recipients, and adding to Recipients does not change To.
		/// </summary>
		string bcc;
		string cc;
		string to;
		/// <summary>
		/// body and htmlBody are independent, so a caller that fills only one leaves the other
		/// null.
		/// </summary>
		string body;
		string subject;
		string htmlBody;
		/// <summary>
		/// Starts as ImportanceHigh, value 0, until assigned.
		/// </summary>
		Importance importance;
		IPIMRecipients recipients;
		Sensitivity sensitivity;
		bool unRead;

		public IPIMAttachments Attachments
		{
			get{return attachments;}
			set{attachments = value;}
		}

		public string BCC
		{
			get{return bcc;}
			set{bcc = value;}
		}

		public string CC
		{
			get{return cc;}
			set{cc = value;}
		}

		public string To
		{
			get{return to;}
			set{to = value;}
		}

		public string Body
		{
			get{return body;}
			set{body = value;}
		}

		public string Subject
		{
			get{return subject;}
			set{subject = value;}
		}

		public string HTMLBody
		{
			get{return htmlBody;}
			set{htmlBody = value;}
		}

		public Importance Importance
		{
			get{return importance;}
			set{importance = value;}
		}

		public IPIMRecipients Recipients
		{
			get{return recipients;}
			set{recipients = value;}
		}

		public Sensitivity Sensitivity
		{
			get{return sensitivity;}
			set{sensitivity = value;}
		}

		public bool UnRead
		{
			get{return unRead;}
			set{unRead = value;}
		}

		#endregion
	}
}
