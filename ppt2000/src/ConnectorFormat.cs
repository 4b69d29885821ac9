/*
 * Declares the COM interface for the two ends of a connector. It lets managed code attach or
 * detach each end at a shape's connection site, read back what each end is attached to, and get or
 * set the connector type. The begin and end members come in matching pairs: DispIds 10/12 for
 * connecting, 11/13 for disconnecting, and 100-102 against 103-105 for the read-back properties.
 */
namespace ppt2000;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ppt2000;

[
    ComImport,
    Guid("91493481-5A91-11CF-8700-00AA0060263B"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)
]
public interface ConnectorFormat
{
    [DispId(2001)]
    object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(2002)]
    int Creator { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; }

    [DispId(1)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// BeginConnect and EndConnect each take the target Shape as an interface pointer plus an int
    /// connection site. The result can be read back through the matching Connected, ConnectedShape
    /// and ConnectionSite properties.
    /// </summary>
    [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
    void BeginConnect([In, MarshalAs(UnmanagedType.Interface)] Shape ConnectedShape, [In] int ConnectionSite);

    [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
    void BeginDisconnect();

    [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
    void EndConnect([In, MarshalAs(UnmanagedType.Interface)] Shape ConnectedShape, [In] int ConnectionSite);

    [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
    void EndDisconnect();

    /// <summary>
    /// BeginConnected and EndConnected are MsoTriState values rather than bool, so callers compare
    /// them against that enum's members.
    /// </summary>
    [DispId(100)]
    office2000.MsoTriState BeginConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }

    [DispId(101)]
    Shape BeginConnectedShape { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(102)]
    int BeginConnectionSite { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; }

    [DispId(103)]
    office2000.MsoTriState EndConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(103)] get; }

    [DispId(104)]
    Shape EndConnectedShape { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(105)]
    int EndConnectionSite { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] get; }

    /// <summary>
    /// Type is the only member of this interface with a setter; every other property is read-only.
    /// </summary>
    [DispId(106)]
    office2000.MsoConnectorType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] [param: In] set; }
}
