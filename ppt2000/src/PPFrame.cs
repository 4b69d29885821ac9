/*
 * Declares the COM interop view of a frame control, exposing the shared control properties with
 * DispIds 1001–1016 and no members of its own. As in the edit-text interface, each accessor is an
 * InternalCall forwarded to the COM object, and no state is kept on the managed side.
 */
namespace ppt2000;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// This interface ID differs from the edit-text one, so a frame object cast to the edit-text
/// interface fails unless the object also answers to that ID.
/// </summary>
[Guid("914934B3-5A91-11CF-8700-00AA0060263B")]
[ComImport]
[TypeLibType(4304)]
public interface PPFrame : PPControl
{
    /// <summary>
    /// The redeclared members must keep this exact order, because the vtable of a ComImport
    /// interface is built only from its own declarations.
    /// </summary>
    [DispId(1001)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1001)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	/// <summary>
	/// Parent is returned as an IDispatch object, so reaching its members needs a cast or late
	/// binding.
	/// </summary>
	[DispId(1002)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1002)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

	[DispId(1003)]
	office2000.MsoTriState Enable { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1003)] [param: In] set; }

	[DispId(1004)]
	office2000.MsoTriState Visible { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1004)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1004)] [param: In] set; }

	[DispId(1005)]
	office2000.MsoTriState Focus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1005)] [param: In] set; }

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
	/// HWND is read-only and typed as int, and its attributes match the edit-text declaration apart
	/// from their order, which does not affect the call.
	/// </summary>
	[DispId(1012)]
	int HWND { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1012)] [TypeLibFunc(1)] get; }

	[DispId(1013)]
	string OnSetFocus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1013)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1013)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(1014)]
	string OnKillFocus { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1014)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1014)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

	/// <summary>
	/// Tags is marshalled as a COM interface, so each call returns a wrapper for the object the
	/// frame hands back.
	/// </summary>
	[DispId(1015)]
	[return: MarshalAs(UnmanagedType.Interface)]
	Tags Tags { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1015)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	/// <summary>
	/// Name has DispId 1016 and is the last slot, so a member added to this interface goes after
	/// it.
	/// </summary>
	[DispId(1016)]
	string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1016)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1016)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
}
