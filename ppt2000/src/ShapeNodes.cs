/*
 * Declares a COM interop view of a collection of shape nodes, so .NET code can count, index,
 * enumerate, insert, delete and edit nodes. Every member is an InternalCall stub tagged with a
 * dispatch ID, so the runtime forwards each call to the underlying COM object and no logic runs in
 * managed code.
 */
namespace ppt2000
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the default member that
    /// indexed access resolves to.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("91493486-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface ShapeNodes : IEnumerable
    {
        [DispId(2001)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2002)]
        int Creator { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; }

        [DispId(1)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// The index is marshalled as a VARIANT, so the COM object, not managed code, decides which
        /// index types it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeNode Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach work over the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int index);
        /// <summary>
        /// When X2, Y2, X3 and Y3 are omitted, they are passed as 0.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In] int index, [In] office2000.MsoSegmentType SegmentType, [In] office2000.MsoEditingType EditingType, [In] float X1, [In] float Y1, [In, Optional, DefaultParameterValue(0f)] float X2, [In, Optional, DefaultParameterValue(0f)] float Y2, [In, Optional, DefaultParameterValue(0f)] float X3, [In, Optional, DefaultParameterValue(0f)] float Y3);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEditingType([In] int index, [In] office2000.MsoEditingType EditingType);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int index, [In] float X1, [In] float Y1);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSegmentType([In] int index, [In] office2000.MsoSegmentType SegmentType);
    }
}
