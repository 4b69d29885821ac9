/*
 * Declares the COM collection of print ranges reached through PrintOptions.Ranges. Add creates
 * entries from a start and end value. Entries are read by integer position through Item or by
 * enumeration. ClearAll removes them all at once, and each PrintRange's Delete removes one.
 */
namespace ppt2000
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names Item as the default member for late-bound callers, which matches DispId
    /// 0 on Item below. Member order fixes the vtable layout and must not change.
    /// </summary>
    [ComImport, Guid("9149345E-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface PrintRanges : Collection
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The restricted _Index returns the entry as a VARIANT rather than as a typed PrintRange.
        /// </summary>
        [DispId(10), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Add passes Start and End straight to the server, which decides whether the pair is
        /// valid. The returned PrintRange reports them back through its getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d1)][return: MarshalAs(UnmanagedType.Interface)]
        PrintRange Add([In] int Start, [In] int End);
        [DispId(0x7d2)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d2)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d3)]
        void ClearAll();
        /// <summary>
        /// Unlike Presentations.Item, the index here is a plain int, not a VARIANT, so only
        /// positions can be passed.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        PrintRange Item([In] int index);
        [DispId(0x7d4)]
        object Parent { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
