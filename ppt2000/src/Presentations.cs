/*
 * Declares the COM collection of open presentations as a dual interface. None of its members has a
 * managed body: each call goes to the COM server by its DispId or vtable slot. Callers count,
 * index, enumerate, create or open presentations, and each presentation comes back as a
 * Presentation interface.
 */
namespace ppt2000
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    /// The Guid is the interface ID used to query the COM object. Members map to vtable slots in
    /// the order they are declared, so reordering or inserting members sends calls to the wrong
    /// method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("91493462-5A91-11CF-8700-00AA0060263B")]
    public interface Presentations : Collection
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc(1) is the restricted flag, which hides _Index from type-library browsers.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1)][return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x7d1)]
        Application Application { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d2)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// DispId 0 is the default value member. The index travels as a VARIANT, so the server
        /// decides which argument types it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        Presentation Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d3)][return: MarshalAs(UnmanagedType.Interface)]
        Presentation Add([In, Optional, DefaultParameterValue(MsoTriState.msoTrue)] MsoTriState WithWindow);
        /// <summary>
        /// Omitted optional arguments take the DefaultParameterValue shown, so Open(path) passes
        /// ReadOnly and Untitled as msoFalse and WithWindow as msoTrue.
        /// </summary>
        [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        Presentation Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, DefaultParameterValue(MsoTriState.msoFalse)] MsoTriState ReadOnly, [Optional, DefaultParameterValue(MsoTriState.msoFalse), In] MsoTriState Untitled, [Optional, DefaultParameterValue(MsoTriState.msoTrue), In] MsoTriState WithWindow);
    }
}
