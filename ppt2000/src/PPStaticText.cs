/*
 * Exposes a COM static-text control to .NET through interop, combining the redeclared shared
 * control members with properties that toggle and set foreground and background colors. As an
 * imported interface it has no managed code: the runtime routes each accessor to the COM object,
 * using declaration order for the vtable and the DispId values for late-bound calls. The first
 * sixteen members repeat PPControl's, so their slots sit ahead of the text-specific ones.
 */
namespace ppt2000
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    ///		Interface PPStaticText.
    /// </summary>
    [ComImport]
    [Guid("914934AC-5A91-11CF-8700-00AA0060263B")]
    [TypeLibType(4304)]
    public interface PPStaticText : PPControl
    {
        #region Properties

        /// <summary>
        /// These redeclarations must keep the same order and dispatch IDs as PPControl and the
        /// other control interfaces such as PPSpinner. The new modifier only silences the
        /// member-hiding warning and does not change how COM binds them.
        /// </summary>
        [DispId(1001)]
        new Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// Parent comes back as an IDispatch-marshalled object, so its concrete type is unknown to
		/// the compiler.
		/// </summary>
		[DispId(1002)]
        new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1003)]
        new MsoTriState Enable { [DispId(1003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1004)]
        new MsoTriState Visible { [DispId(1004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1005)]
        new MsoTriState Focus { [DispId(1005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1005)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(1006)]
        new string Label { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1006)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1007)]
        new int HelpId { [DispId(1007)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1007)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// Position and size are floats, and all four have setters, so the control can be moved or
		/// resized by assigning them.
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
		/// HWND is read-only and restricted by TypeLibFunc(1), and the handle is returned as a
		/// 32-bit int.
		/// </summary>
		[DispId(1012)]
        new int HWND { [TypeLibFunc(1)] [DispId(1012)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1013)]
        new string OnSetFocus { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1013)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1013)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1014)]
        new string OnKillFocus { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1014)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1014)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Tags is marshalled as an interface pointer of the Tags type rather than as IDispatch, so
		/// its members can be called early-bound without a cast.
		/// </summary>
		[DispId(1015)]
        new Tags Tags { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1015)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(1016)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1016)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1016)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// UseForegroundColor and UseBackgroundColor are tri-state values with their own dispatch
		/// IDs, separate from the int color properties at 2003 and 2004. Writing one does not,
		/// through this interface, write the other.
		/// </summary>
		[DispId(2001)]
        MsoTriState UseForegroundColor { [DispId(2001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2001)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		[DispId(2002)]
        MsoTriState UseBackgroundColor { [DispId(2002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2002)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

		/// <summary>
		/// ComAliasName tags the int as the type library's MsoRGBType alias. It is still marshalled
		/// as a plain 32-bit int, so the alias records the meaning for tools and does not change
		/// the value passed.
		/// </summary>
		[DispId(2003)]
        [ComAliasName("office2000.MsoRGBType")]
		int ForegroundColor { [return: ComAliasName("office2000.MsoRGBType")] [DispId(2003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: ComAliasName("office2000.MsoRGBType")] set; }

		/// <summary>
		/// BackgroundColor uses the same alias and marshalling as ForegroundColor and fills the
		/// last vtable slot of this interface, so any added member has to come after it.
		/// </summary>
		[DispId(2004)]
        [ComAliasName("office2000.MsoRGBType")]
		int BackgroundColor { [return: ComAliasName("office2000.MsoRGBType")] [DispId(2004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: ComAliasName("office2000.MsoRGBType")] set; }

		#endregion Properties
    }
}
