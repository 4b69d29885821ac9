namespace ppt2000 {
using System;
using System.Runtime.InteropServices;
using office2000;


/// <summary>
/// COM interface for one pane of a document window. Every member keeps the DispId from the type
/// library, and nothing here depends on the order of the declarations.
/// </summary>
[ComImport, TypeLibType(((short)4288)), Guid("914934CC-5A91-11CF-8700-00AA0060263B")]
public interface Pane
{
    // Name: Parent
    // DispId: 2000
    // Return type: System.Object
    [DispId(2000)]
    object Parent
    {
        [DispId(2000)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }

    // Name: Activate
    // DispId: 2001
    // Return type: System.Void
    // Params: (none)
    [DispId(2001)]
    void Activate();

    // Name: Active
    // DispId: 2002
    // Return type: office2000.MsoTriState
    [DispId(2002)]
    MsoTriState Active
    {
        // Active comes back as MsoTriState rather than bool, so a caller should compare against
        // the enum members and not treat it as a plain true or false.
        [DispId(2002)]
        get;
    }

    // Name: Application
    // DispId: 2003
    // Return type: ppt2000.Application
    [DispId(2003)]
    Application Application
    {
        [DispId(2003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    // Name: ViewType
    // DispId: 2004
    // Return type: ppt2000.PpViewType
    [DispId(2004)]
    PpViewType ViewType
    {
        [DispId(2004)]
        get;
    }
}
}
