/*
 * Declares a managed view of a COM spinner control, so .NET code can read and set its range, step
 * sizes, current value and shared control settings through COM interop. The interface carries no
 * code: each getter and setter is marked InternalCall with a Runtime code type, so every call is
 * forwarded to the underlying COM object. Members from PPControl are redeclared with new, in the
 * same order, because for an imported interface the runtime builds the vtable only from the
 * members declared on that interface. Shared members use dispatch IDs 1001 to 1016, and the
 * spinner's own start at 2001.
 */
namespace ppt2000
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    ///		Interface PPSpinner.
    /// </summary>
    [ComImport]
    [Guid("914934B0-5A91-11CF-8700-00AA0060263B")]
    [TypeLibType(4304)]
    public interface PPSpinner : PPControl
    {
        #region Properties

        /// <summary>
        /// Redeclared from PPControl so that its vtable slot comes first. Moving, removing or
        /// reordering any member in this block shifts every later slot and sends early-bound calls
        /// to the wrong COM method.
        /// </summary>
        [DispId(1001)]
        new Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// Parent is marshalled as a raw IDispatch, so callers get a late-bound object and must
		/// cast it or use dynamic to reach its members.
		/// </summary>
		[DispId(1002)]
        new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// Enable, Visible and Focus are typed as MsoTriState rather than bool, matching the type
		/// library's declaration of these properties.
		/// </summary>
		[DispId(1003)]
        new MsoTriState Enable { [DispId(1003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1004)]
        new MsoTriState Visible { [DispId(1004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1005)]
        new MsoTriState Focus { [DispId(1005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// BStr marshalling converts between .NET strings and COM BSTRs in both directions. The In
		/// attribute on the setter marks the value as passed only into the COM object.
		/// </summary>
		[DispId(1006)]
        new string Label { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1007)]
        new int HelpId { [DispId(1007)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1007)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// Left, Top, Width and Height are floats, so positions and sizes are not limited to whole
		/// units.
		/// </summary>
		[DispId(1008)]
        new float Left { [DispId(1008)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1008)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1009)]
        new float Top { [DispId(1009)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1009)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1010)]
        new float Width { [DispId(1010)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1010)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1011)]
        new float Height { [DispId(1011)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1011)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// TypeLibFunc(1) flags this read-only getter as restricted in the type library. The window
		/// handle comes back as a 32-bit int rather than an IntPtr.
		/// </summary>
		[DispId(1012)]
        new int HWND { [TypeLibFunc(1)] [DispId(1012)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// OnSetFocus and OnKillFocus are plain BSTR strings, and this interface neither checks nor
		/// runs their contents.
		/// </summary>
		[DispId(1013)]
        new string OnSetFocus { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1013)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1013)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1014)]
        new string OnKillFocus { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1014)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1014)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1015)]
        new Tags Tags { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1015)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1016)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1016)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1016)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Minimum through OnAChange exist only on the spinner and use IDs from 2001 upward, so
		/// they cannot collide with the 1001 to 1016 range of the shared members. Late-bound
		/// callers find each property by its dispatch ID, so changing an ID breaks IDispatch calls
		/// even when the vtable still matches.
		/// </summary>
		[DispId(2001)]
        int Minimum { [DispId(2001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(2002)]
        int Maximum { [DispId(2002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(2003)]
        int Increment { [DispId(2003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(2004)]
        int PageChange { [DispId(2004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// CurrentValue is a plain int sent straight to COM, and nothing in this interface clamps
		/// it to Minimum or Maximum.
		/// </summary>
		[DispId(2005)]
        int CurrentValue { [DispId(2005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// OnAChange is the only string among the spinner's own members and, like the other string
		/// properties, is marshalled as a BSTR in both directions.
		/// </summary>
		[DispId(2006)]
        string OnAChange { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		#endregion Properties
    }
}
