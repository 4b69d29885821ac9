namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using office2000;

/// <summary>
/// COM interface that describes one slide placeholder. It offers only a read only Type and gives no
/// way to change the placeholder kind.
/// </summary>
[ComImport, TypeLibType(((short)4288)), Guid("91493477-5A91-11CF-8700-00AA0060263B")]
public interface PlaceholderFormat
{
    // Name: Application
    // DispId: 2001
    // Return type: ppt2000.Application
    [DispId(2001)]
    Application Application
    {
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    // Name: Parent
    // DispId: 2002
    // Return type: System.Object
    [DispId(2002)]
    object Parent
    {
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }

    // Name: Type
    // DispId: 2003
    // Return type: ppt2000.PpPlaceholderType
    [DispId(2003)]
    PpPlaceholderType Type
    {
        // Type returns a PpPlaceholderType enum value that comes directly from the COM call.
        [DispId(2003)]
        get;
    }
}
}
