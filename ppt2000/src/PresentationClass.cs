/*
 * Wraps a COM presentation coclass so managed code can create it, call its methods and hook its
 * events. None of these methods has a managed body: the runtime forwards each extern member to the
 * COM object by its DispId. Marshaling attributes decide how values cross, with strings as BSTRs
 * and results as interface pointers. Events come from the PresEvents source interface named on the
 * class and are exposed through PresEvents_Event. Optional parameters carry DefaultParameterValue,
 * so C# callers may leave them out and the stated default is sent instead.
 */
namespace ppt2000
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    /// Runtime-callable wrapper for the COM coclass; the Guid is its CLSID, so it must match the
    /// registered class exactly or creation fails. ClassInterface None means no extra class
    /// interface is generated, and the ComSourceInterfaces string is double-null terminated as the
    /// attribute requires.
    /// </summary>
    [ComImport, Guid("91493444-5A91-11CF-8700-00AA0060263B"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ppt2000.PresEvents\0\0")]
    public partial class PresentationClass : _Presentation, Presentation, PresEvents_Event
    {
        /// <summary>
        /// Every member is extern with InternalCall, so the runtime routes the call through COM by
        /// DispId; changing a DispId silently calls a different member.
        /// </summary>
        [DispId(2006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Master AddTitleMaster();
        /// <summary>
        /// FileName crosses as a BSTR. Because the signature is not PreserveSig, a failure HRESULT
        /// from the COM side surfaces as an exception, not a return value.
        /// </summary>
        [DispId(2007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyTemplate([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The result is marshaled as an interface pointer and wrapped as a DocumentWindow COM
        /// object.
        /// </summary>
        [DispId(2029), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentWindow NewWindow();
        /// <summary>
        /// Only Address is required. Omitted string arguments go as empty BSTRs, NewWindow as
        /// false, AddHistory as true and Method as msoMethodGet.
        /// </summary>
        [DispId(2030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FollowHyperlink([In, MarshalAs(UnmanagedType.BStr)] string Address, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SubAddress, [Optional, DefaultParameterValue(false), In] bool NewWindow, [Optional, DefaultParameterValue(true), In] bool AddHistory, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string ExtraInfo, [Optional, DefaultParameterValue(MsoExtraInfoMethod.msoMethodGet), In] MsoExtraInfoMethod Method, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string HeaderInfo);
        [DispId(2031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddToFavorites();
        /// <summary>
        /// TypeLibFunc(1) is the FRestricted flag, so the type library marks this member
        /// restricted, though it can still be called through this wrapper.
        /// </summary>
        [DispId(2032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1)]
        public virtual extern void Unused();
        /// <summary>
        /// Omitting From and To sends -1 for each, and omitting Copies sends 0. Collate's default
        /// is written as a cast of -99, not a named enum member, so that exact number must be kept
        /// if this line is edited.
        /// </summary>
        [DispId(2034), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrintOut([Optional, DefaultParameterValue(-1), In] int From, [Optional, DefaultParameterValue(-1), In] int To, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string PrintToFile, [Optional, DefaultParameterValue(0), In] int Copies, [Optional, DefaultParameterValue((MsoTriState)(-99)), In] MsoTriState Collate);
        [DispId(2035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        /// <summary>
        /// An omitted FileFormat sends ppSaveAsPresentation here, unlike SaveCopyAs below. Both
        /// methods send msoTriStateMixed when EmbedTrueTypeFonts is left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2036)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Optional, DefaultParameterValue(PpSaveAsFileType.ppSaveAsPresentation), In] PpSaveAsFileType FileFormat, [Optional, DefaultParameterValue(MsoTriState.msoTriStateMixed), In] MsoTriState EmbedTrueTypeFonts);
        /// <summary>
        /// An omitted FileFormat sends ppSaveAsDefault, not the ppSaveAsPresentation default that
        /// SaveAs uses.
        /// </summary>
        [DispId(2037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveCopyAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Optional, DefaultParameterValue(PpSaveAsFileType.ppSaveAsDefault), In] PpSaveAsFileType FileFormat, [Optional, DefaultParameterValue(MsoTriState.msoTriStateMixed), In] MsoTriState EmbedTrueTypeFonts);
        /// <summary>
        /// Path and FilterName are both required. ScaleWidth and ScaleHeight default to 0 when
        /// omitted.
        /// </summary>
        [DispId(2038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string FilterName, [Optional, DefaultParameterValue(0), In] int ScaleWidth, [Optional, DefaultParameterValue(0), In] int ScaleHeight);
        [DispId(2039), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Close();
        /// <summary>
        /// TypeLibFunc(0x40) is the FHidden flag, which hides the member from type-library browsers
        /// without stopping calls to it.
        /// </summary>
        [DispId(2040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void SetUndoText([In, MarshalAs(UnmanagedType.BStr)] string Text);
        [DispId(2046), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateLinks();
        [DispId(2049), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WebPagePreview();
        /// <summary>
        /// From here on, DispIds are written in hex: 0x807 is 2055. The cp value crosses as its
        /// plain enum integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x807)]
        public virtual extern void ReloadAs([In] MsoEncoding cp);
        /// <summary>
        /// This member is also hidden (0x40), and 0x808 is 2056.
        /// </summary>
        [DispId(0x808), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MakeIntoTemplate([In] MsoTriState IsDesignTemplate);
        /// <summary>
        /// This member is hidden as well, and 0x80a is 2058. The string crosses as a BSTR like the
        /// others.
        /// </summary>
        [DispId(0x80a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)]
        public virtual extern void sblt([In, MarshalAs(UnmanagedType.BStr)] string s);
    }
}
