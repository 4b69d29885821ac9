/*
 * Declares the COM dual interface for one table column: its cells, its width, and actions that
 * select or delete it. Each member is an InternalCall forwarded to the COM object, so the
 * declaration order must match the COM vtable.
 */
namespace ppt2000;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ppt2000;

[
    ComImport,
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual),
    Guid("914934C5-5A91-11CF-8700-00AA0060263B")
]
public interface Column
{
    [DispId(2001)]
    Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2002)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    /// <summary>
    /// Cells hands back a CellRange interface pointer through which callers reach the cells of this
    /// column.
    /// </summary>
    [DispId(2003)]
    CellRange Cells { [MethodImpl(MethodImplOptions.InternalCall), DispId(2003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(2004), MethodImpl(MethodImplOptions.InternalCall)]
    void Select();

    [DispId(2005), MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();

    /// <summary>
    /// Width is a float that is passed by value to both the getter and the setter.
    /// </summary>
    [DispId(2006)]
    float Width { [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2006)] [param: In] set; }
}
