/*
 * Declares the COM collection interface for a table's columns. Managed code can enumerate the
 * columns, count them, fetch one by int index and add a new one. Calls forward through COM interop
 * in vtable order, so the members must not be reordered.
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
    Guid("914934C4-5A91-11CF-8700-00AA0060263B"),
    DefaultMember("Item"),
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)
]
public interface Columns : Collection
{
    /// <summary>
    /// DispId -4 with EnumeratorToEnumVariantMarshaler lets foreach walk the columns as Column
    /// objects through IEnumVARIANT.
    /// </summary>
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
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
    /// Item is the default member at DispId 0, so late-bound indexing such as columns(2) calls it.
    /// </summary>
    [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Column Item([In] int index);

    /// <summary>
    /// BeforeColumn defaults to -1, so Add() with no argument sends -1 to COM. Any other value is
    /// passed through unchanged.
    /// </summary>
    [DispId(2003), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Column Add([In] int BeforeColumn = -1);
}
