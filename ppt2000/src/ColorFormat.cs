/*
 * Declares the COM dual interface through which managed code reads and writes one color: its RGB
 * value, its color-scheme slot and its color type, along with links back to the owning application
 * and parent object. Each accessor is an InternalCall that the runtime forwards to the COM object,
 * so the order of the members must match the slot order of the COM vtable.
 */
namespace ppt2000;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ppt2000;

[
    ComImport,
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual),
    DefaultMember("RGB"),
    Guid("91493452-5A91-11CF-8700-00AA0060263B")
]
public interface ColorFormat
{
    /// <summary>
    /// Application and Parent come back as IDispatch pointers typed as object, so callers must cast
    /// them or use late binding.
    /// </summary>
    [DispId(2001)]
    object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    [DispId(2002)]
    int Creator { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; }

    [DispId(1)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// RGB has DispId 0 and is named in DefaultMember, so late-bound code that reads or assigns the
    /// object itself reaches this property.
    /// </summary>
    [DispId(0)]
    [ComAliasName("office2000.MsoRGBType")]
    int RGB { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: ComAliasName("office2000.MsoRGBType")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, ComAliasName("office2000.MsoRGBType")] set; }

    [DispId(101)]
    office2000.MsoColorType Type
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(101)]
        get;
    }

    /// <summary>
    /// Unlike Type, SchemeColor has a setter, so the color can be switched to a scheme slot here.
    /// </summary>
    [DispId(2003)]
    PpColorSchemeIndex SchemeColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)] [param: In] set; }
}
