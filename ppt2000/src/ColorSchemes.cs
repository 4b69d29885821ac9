/*
 * Declares the COM collection interface for the set of color schemes. Managed code can enumerate
 * it, count it, fetch a scheme by int index and add a scheme. Every member forwards through COM
 * interop in vtable order, with no managed logic of its own.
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
    DefaultMember("Item"),
    Guid("9149346E-5A91-11CF-8700-00AA0060263B"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)
]
public interface ColorSchemes : Collection
{
    /// <summary>
    /// The custom marshaler turns the COM IEnumVARIANT into an IEnumerator, so foreach yields each
    /// scheme.
    /// </summary>
    [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    new IEnumerator GetEnumerator();

    [DispId(10), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object _Index([In] int index);

    [DispId(11)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }

    [DispId(2001)]
    Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2002)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Item is the DispId 0 default member, so late-bound indexing of the collection calls it with
    /// an int index.
    /// </summary>
    [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ColorScheme Item([In] int index);

    /// <summary>
    /// Scheme defaults to null, so Add() with no argument passes a null interface pointer to COM.
    /// How that case is handled is decided on the COM side.
    /// </summary>
    [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ColorScheme Add([In, MarshalAs(UnmanagedType.Interface)] ColorScheme Scheme = null);
}
