/*
 * Declares the COM interop view of a single node of a shape's path, exposing its editing type,
 * segment type and coordinates as read-only properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ppt2000 {

    [ComImport, TypeLibType((short)0x10C0), Guid("91493487-5A91-11CF-8700-00AA0060263B")]
    public interface ShapeNode
    {
        [DispId(2001)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] get; }
        [DispId(2002)]
        int Creator { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] get; }
        [DispId(1)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(100)]
        office2000.MsoEditingType EditingType { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }

        /// <summary>
        /// Points arrives as a VARIANT and is unboxed into a managed object whose type depends on
        /// what the COM side placed in it.
        /// </summary>
        [DispId(101)]
        object Points { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] get; }

        [DispId(102)]
        office2000.MsoSegmentType SegmentType { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; }

    }
}
