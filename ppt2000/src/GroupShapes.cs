/*
 * Declares a COM collection of Shape objects that callers reach by Count, by index through the
 * default Item member, or by foreach through GetEnumerator. Every member is implemented by the
 * runtime's interop layer, not by managed code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using office2000;
namespace ppt2000 {
[Guid("9149347B-5A91-11CF-8700-00AA0060263B")][DefaultMember("Item")][ComImport][TypeLibType((short)4288)]
public interface GroupShapes : IEnumerable {
    [DispId(2001)]
    object Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    [DispId(2002)]
    int Creator { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)]get; }
    [DispId(1)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    [DispId(2)]
    int Count { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2)]get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Shape Item([In][MarshalAs(UnmanagedType.Struct)]object index);
    /// <summary>
    /// GetEnumerator uses DispId -4 and the enumerator custom marshaler, which bridges the server's
    /// IEnumVARIANT to IEnumerator and satisfies IEnumerable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc((short)1024)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}
}
