/*
 * Declares the COM print-settings object as a dual interface whose properties are read and written
 * directly on the server. Most settings are tri-state flags or enums with paired getters and
 * setters. Ranges exposes the PrintRanges collection, whose PrintRange items hold start and end
 * values. The two string properties pass BSTRs in both directions.
 */
namespace ppt2000
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    /// Each get and set accessor takes its own vtable slot in the order it is declared. The members
    /// must keep their order, and the Guid must match the server's interface ID.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9149345D-5A91-11CF-8700-00AA0060263B")]
    public interface PrintOptions
    {
        /// <summary>
        /// The DispIds run without a gap from 2001 to 2016. The later ones are written in hex, so
        /// 0x7d5 is 2005 and 0x7e0 is 2016.
        /// </summary>
        [DispId(2001)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2001)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Setters marked [param: In] marshal the value to the server only, and nothing is copied
        /// back.
        /// </summary>
        [DispId(2002)]
        PpPrintColorType PrintColorType { [DispId(2002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(2002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        [DispId(2003)]
        MsoTriState Collate { [DispId(2003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(2003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        [DispId(2004)]
        MsoTriState FitToPage { [DispId(2004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(2004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        [DispId(0x7d5)]
        MsoTriState FrameSlides { [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d5)][param: In] set; }
        [DispId(0x7d6)]
        int NumberOfCopies { [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        [DispId(0x7d7)]
        PpPrintOutputType OutputType { [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        /// <summary>
        /// Parent is marshaled as a raw IDispatch. Callers get an untyped object and must cast it
        /// or use late binding to reach its members.
        /// </summary>
        [DispId(0x7d8)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d8)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x7d9)]
        MsoTriState PrintHiddenSlides { [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        [DispId(0x7da)]
        MsoTriState PrintInBackground { [DispId(0x7da), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7da)][param: In] set; }
        [DispId(0x7db)]
        PpPrintRangeType RangeType { [DispId(0x7db), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7db)][param: In] set; }
        /// <summary>
        /// Ranges has only a getter, so entries are changed through the returned collection's Add
        /// and ClearAll, or through each PrintRange's Delete, not by assigning a new collection.
        /// </summary>
        [DispId(0x7dc)]
        PrintRanges Ranges { [DispId(0x7dc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7dd)]
        MsoTriState PrintFontsAsGraphics { [DispId(0x7dd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7dd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        /// <summary>
        /// SlideShowName and ActivePrinter are marshaled as BSTRs on both get and set, so managed
        /// strings are converted to and from COM strings on each call.
        /// </summary>
        [DispId(0x7de)]
        string SlideShowName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7de)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7de), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x7df)]
        string ActivePrinter { [DispId(0x7df), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x7df), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x7e0)]
        PpPrintHandoutOrder HandoutOrder { [DispId(0x7e0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7e0)][param: In] set; }
    }
}
