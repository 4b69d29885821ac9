// Stand-in for Word's Document and Range (Microsoft.Office.Interop.Word), the members the Outlook add-in calls on the
// editor of an Outlook 2007 item window. The Outlook stand-in's windows have no Word editor (WordEditor is null), so
// nothing here is implemented by the stand-ins: the types let the add-in's Outlook 2007 path compile.
namespace Microsoft.Office.Interop.Word
{
    public interface Document
    {
        Range Content { get; }
    }

    public interface Range
    {
        object Delete(ref object Unit, ref object Count);
        void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment);
    }
}
