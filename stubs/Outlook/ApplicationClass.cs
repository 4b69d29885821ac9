// Stands in for Outlook.ApplicationClass of Outlook's type library (the bare Outlook namespace): the mail
// client's application object, answering from the mail client's stand-in (its store's version).
using Microsoft.Office.Interop.Outlook;

namespace Outlook
{
    public class ApplicationClass
    {
        public string Version
        {
            get { return MailStore.Open().Version; }
        }
    }
}
