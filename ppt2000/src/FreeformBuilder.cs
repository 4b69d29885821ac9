/*
 * Declares a COM builder for freeform shapes. AddNodes adds points, and ConvertToShape returns a
 * Shape, with every call carried out by the runtime against the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using office2000;
namespace ppt2000 {
[Guid("91493478-5A91-11CF-8700-00AA0060263B")][ComImport][TypeLibType((short)4288)]
public interface FreeformBuilder {
    [DispId(2001)]
    object Application { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2001)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    [DispId(2002)]
    int Creator { [MethodImpl(MethodImplOptions.InternalCall)][DispId(2002)]get; }
    [DispId(1)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][return: MarshalAs(UnmanagedType.IDispatch)]get; }
    /// <summary>
    /// When X2 to Y3 are omitted, the C# compiler inserts their default of 0f at the call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void AddNodes([In]MsoSegmentType SegmentType, [In]MsoEditingType EditingType, [In]float X1, [In]float Y1, [In]float X2 = 0f, [In]float Y2 = 0f, [In]float X3 = 0f, [In]float Y3 = 0f);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Shape ConvertToShape();
}
}
