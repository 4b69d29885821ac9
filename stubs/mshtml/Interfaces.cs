// Stand-in for the mshtml HTML object model interfaces (document, element, body, style, table, row, cell)
// as the callers use them.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
        string url { get; }
        void write(params object[] psarray);
        void writeln(params object[] psarray);
        void close();
        void clear();
        bool execCommand(string cmdID, bool showUI, object value);
    }

    public interface IHTMLElement
    {
        IHTMLStyle style { get; }
        IHTMLElement parentElement { get; }
        string tagName { get; }
        /// <summary>
        /// Read-only in this stub, while mshtml's innerHTML can also be set.
        /// </summary>
        string innerHTML { get; }
        bool removeAttribute(string strAttributeName, int lFlags);
    }

    /// <summary>
    /// Empty in this stub, unlike mshtml's IHTMLBodyElement, which has members such as bgColor.
    /// </summary>
    public interface IHTMLBodyElement
    {
    }

    public interface IHTMLStyle
    {
        object width { get; set; }
        object height { get; set; }
        string borderColor { get; set; }
        string borderStyle { get; set; }
        string borderWidth { get; set; }
    }

    public interface IHTMLElementCollection
    {
        int length { get; }
        object item(object name, object index);
    }

    public interface IHTMLTable
    {
        IHTMLElementCollection rows { get; }
        object border { get; set; }
        object borderColor { get; set; }
        object width { get; set; }
        object height { get; set; }
    }

    public interface IHTMLTableRow
    {
        IHTMLElementCollection cells { get; }
    }

    public interface IHTMLTableCell
    {
        string vAlign { get; set; }
        object width { get; set; }
        object height { get; set; }
    }
}
