// Stand-in for SHDocVw.WebBrowser, the browser object handed out as pDisp in the browser control's events.
namespace SHDocVw
{
    public interface WebBrowser
    {
        object Document { get; }
        string LocationURL { get; }
    }
}
