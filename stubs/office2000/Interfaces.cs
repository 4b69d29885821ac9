// Stand-in for office2000, the Office 2000 type library: the shared Office objects that the PowerPoint interop
// (ppt2000) hands out (a web page's fonts, a shape's script, the file dialog). Nothing calls their members.
namespace office2000
{
    public interface WebPageFonts
    {
    }

    public interface Script
    {
    }

    public interface FileDialog
    {
    }
}
