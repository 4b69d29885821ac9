/*
 * Declares a COM interop view of an edit-text control, so managed code can read and set its
 * properties on a live COM object. Each accessor is an InternalCall whose body the runtime
 * supplies by forwarding the call to the COM object. A call is found by its DispId when late-bound
 * and by its place in declaration order when made through the vtable. The 1001–1016 members are
 * the same set the frame interface declares, and the edit-specific members follow at 2001–2007.
 * Nothing is stored on the managed side, so every get or set reaches the underlying object.
 */
namespace ppt2000;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The Guid is the interface ID that a cast from a COM object to this type queries for; if the
/// object does not answer to it, the cast throws InvalidCastException.
/// </summary>
[Guid("914934AD-5A91-11CF-8700-00AA0060263B")]
[ComImport]
[TypeLibType(4304)]
public interface PPEditText : PPControl
{
    /// <summary>
    /// These members are declared again even though the interface extends PPControl, because a
    /// ComImport interface's vtable comes only from its own members, in order. Moving, adding or
    /// removing one shifts every later slot and sends early-bound calls to the wrong method.
    /// </summary>
    [DispId(1001)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	/// <summary>
	/// Parent comes back as a plain IDispatch object, so callers cast it or use late binding to
	/// reach its members.
	/// </summary>
	[DispId(1002)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

	/// <summary>
	/// Enable, Visible and Focus use the tri-state type rather than bool, so callers compare
	/// against its members instead of testing true or false.
	/// </summary>
	[DispId(1003)]
	office2000.MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] [param: In] set; }

	[DispId(1004)]
	office2000.MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1004)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1004)] [param: In] set; }

	[DispId(1005)]
	office2000.MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] [param: In] set; }

	/// <summary>
	/// Strings cross the boundary as BSTRs in both directions, and the marshaller allocates and
	/// frees them.
	/// </summary>
	[DispId(1006)]
	string Label { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1006)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(1007)]
	int HelpId { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1007)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1007)] [param: In] set; }

	[DispId(1008)]
	float Left { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1008)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1008)] [param: In] set; }

	[DispId(1009)]
	float Top { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1009)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1009)] [param: In] set; }

	[DispId(1010)]
	float Width { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1010)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1010)] [param: In] set; }

	[DispId(1011)]
	float Height { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1011)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1011)] [param: In] set; }

	/// <summary>
	/// HWND has only a getter and is typed as a 32-bit int.
	/// </summary>
	[DispId(1012)]
	int HWND { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1)] [DispId(1012)] get; }

	/// <summary>
	/// The focus handlers are plain string properties rather than delegates, so the value is only
	/// stored and passed back by the COM object.
	/// </summary>
	[DispId(1013)]
	string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1013)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1013)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(1014)]
	string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1014)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1014)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(1015)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Tags Tags { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1015)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(1016)]
	string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1016)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1016)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	/// <summary>
	/// The DispIds from 2001 on are specific to edit text, and their order after the shared block
	/// fixes their vtable slots.
	/// </summary>
	[DispId(2001)]
	office2000.MsoTriState MultiLine { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2001)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2001)] [param: In] set; }

	[DispId(2002)]
	office2000.MsoTriState VerticalScrollBar { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2002)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2002)] [param: In] set; }

	[DispId(2003)]
	office2000.MsoTriState WordWrap { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2003)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2003)] [param: In] set; }

	[DispId(2004)]
	office2000.MsoTriState ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2004)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2004)] [param: In] set; }

	/// <summary>
	/// Text is exchanged as a whole BSTR on every get or set, so reading it repeatedly re-marshals
	/// the full string each time.
	/// </summary>
	[DispId(2005)]
	string Text { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2005)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2005)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	/// <summary>
	/// MaxLength is passed through unchecked, and any range rule is applied by the COM object.
	/// </summary>
	[DispId(2006)]
	int MaxLength { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2006)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2006)] [param: In] set; }

	/// <summary>
	/// OnAChange is the last member, so new members can only be added after it without shifting
	/// existing slots.
	/// </summary>
	[DispId(2007)]
	string OnAChange { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2007)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2007)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
}
