// Stand-in for stdole.IPictureDisp (OLE picture); the callers use it only as a type.
namespace stdole
{
    public interface IPictureDisp
    {
    }
}
