/*
 * Declares a COM collection of Font objects for interop. Callers count it, fetch items by index,
 * enumerate it with foreach and pass two strings to Replace.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using office2000;
namespace ppt2000 {
/// <summary>
/// DefaultMember("Item") together with DispId(0) on Item makes Item the default member used by
/// late-bound indexing.
/// </summary>
[Guid("91493467-5A91-11CF-8700-00AA0060263B")][DefaultMember("Item")][ComImport][TypeLibType((short)4288)]
public interface Fonts : Collection {
    /// <summary>
    /// DispId -4 is the standard new-enumerator id, and the custom marshaler turns the server's
    /// IEnumVARIANT into an IEnumerator so foreach works.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc((short)1)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)1)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object _Index([In]int index);
    [DispId(11)]
    int Count {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        get;
    }
    [DispId(2001)]
    Application Application {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    [DispId(2002)]
    object Parent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
    }
    /// <summary>
    /// The index travels as a VARIANT, so an int or a string can be marshalled, and the COM object
    /// decides which ones are valid.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Font Item([In][MarshalAs(UnmanagedType.Struct)]object index);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2003)]
    void Replace([In][MarshalAs(UnmanagedType.BStr)]string Original, [In][MarshalAs(UnmanagedType.BStr)]string Replacement);
}
}
