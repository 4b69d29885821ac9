/*
 * Declares the COM contract for a check box in a PowerPoint 2000 dialog. It follows the same
 * layout as the bitmap button: the shared control members at dispatch ids 0x3e9 to 0x3f8, then
 * check-box members from 0x7d1. The Guid selects the native interface, and member order fixes the
 * vtable slots.
 */
namespace ppt2000
{
    using office2000;
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Because the interface is treated as dual, the textual order of members is the call layout.
    /// New members may only go after OnClick.
    /// </summary>
    [ComImport, Guid("914934AA-5A91-11CF-8700-00AA0060263B"), TypeLibType(0x10d0)]
    public interface PPCheckBox : PPControl
    {
        [DispId(0x3e9)]
        Application Application { [DispId(0x3e9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x3ea)]
        object Parent { [DispId(0x3ea)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x3eb)]
        office2000.MsoTriState Enable { [DispId(0x3eb)] get; [param: In] [DispId(0x3eb)] set; }
        [DispId(0x3ec)]
        office2000.MsoTriState Visible { [DispId(0x3ec)] get; [param: In] [DispId(0x3ec)] set; }
        [DispId(0x3ed)]
        office2000.MsoTriState Focus { [DispId(0x3ed)] get; [param: In] [DispId(0x3ed)] set; }
        [DispId(0x3ee)]
        string Label { [DispId(0x3ee)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x3ee)] set; }
        [DispId(0x3ef)]
        int HelpId { [DispId(0x3ef)] get; [param: In] [DispId(0x3ef)] set; }
        [DispId(0x3f0)]
        float Left { [DispId(0x3f0)] get; [param: In] [DispId(0x3f0)] set; }
        [DispId(0x3f1)]
        float Top { [DispId(0x3f1)] get; [param: In] [DispId(0x3f1)] set; }
        [DispId(0x3f2)]
        float Width { [DispId(0x3f2)] get; [param: In] [DispId(0x3f2)] set; }
        [DispId(0x3f3)]
        float Height { [DispId(0x3f3)] get; [param: In] [DispId(0x3f3)] set; }
        [DispId(0x3f4)]
        int HWND { [DispId(0x3f4), TypeLibFunc(1)] get; }
        [DispId(0x3f5)]
        string OnSetFocus { [DispId(0x3f5)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x3f5)] set; }
        [DispId(0x3f6)]
        string OnKillFocus { [DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x3f6)] set; }
        [DispId(0x3f7)]
        Tags Tags { [DispId(0x3f7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x3f8)]
        string Name { [DispId(0x3f8)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x3f8)] set; }
        /// <summary>
        /// State holds the check mark as an MsoTriState and is readable and writable. Its id 0x7d1
        /// is the same value the bitmap button uses for Click, because ids are scoped to each
        /// interface.
        /// </summary>
        [DispId(0x7d1)]
        office2000.MsoTriState State { [DispId(0x7d1)] get; [param: In] [DispId(0x7d1)] set; }
        /// <summary>
        /// Click sits in the slot after State, so its position, not its name, decides which native
        /// method runs.
        /// </summary>
        [DispId(0x7d2)]
        void Click();
        /// <summary>
        /// OnClick is passed as a BSTR in both directions, like the focus handlers above.
        /// </summary>
        [DispId(0x7d3)]
        string OnClick { [DispId(0x7d3)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x7d3)] set; }
    }
}
