/*
 * Declares the COM collection interface for one color scheme. It lets managed code enumerate the
 * scheme, count its entries, fetch the RGBColor for a given scheme slot and delete the scheme. No
 * managed logic runs; each call goes straight through COM interop, so the member order must match
 * the COM type's vtable.
 */
namespace ppt2000;

using ppt2000;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

[
    ComImport,
    Guid("9149346F-5A91-11CF-8700-00AA0060263B"),
    DefaultMember("Colors"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)
]
public interface ColorScheme : Collection
{
    /// <summary>
    /// DispId -4 is the standard new-enum id, and the custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator so that foreach works. FRestricted hides the member from
    /// scripting views.
    /// </summary>
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// UnmanagedType.Struct marshals the result as a VARIANT and hands it back as object.
    /// </summary>
    [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object _Index([In] int index);

    [DispId(11)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }

    [DispId(2001)]
    Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2002)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Colors is the default member at DispId 0, so indexing the scheme late-bound lands here. Its
    /// argument is a scheme slot, not a position.
    /// </summary>
    [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RGBColor Colors([In] PpColorSchemeIndex SchemeColor);

    [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
}
