/*
 * Declares the Shell32 SHGetFileInfo call for managed code, along with its flag enum and the
 * sequential struct it fills with an icon handle, icon index, attributes, display name and type
 * name.
 */
namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SHDocVw;

    internal class Win32
    {
        /// <summary>
        /// nFileInfoSize should be the marshalled size of SHFILEINFO, and flags are SHGFI values
        /// OR-ed together.
        /// </summary>
        [DllImport("Shell32.dll", EntryPoint="SHGetFileInfo", SetLastError=false)]
        internal static extern int SHGetFileInfo(string strFileName, uint nFileAttributes, out SHFILEINFO fileInfo, int nFileInfoSize, SHGFI flags);
        internal enum SHGFI
        {
            Icon = 0x100,
            /// <summary>
            /// Zero, so Icon yields the large icon unless SmallIcon is also set.
            /// </summary>
            LargeIcon = 0,
            SmallIcon = 1,
            SysIconIndex = 0x4000,
            DisplayName = 0x200,
            Typename = 0x400,
            UseFileAttributes = 0x10
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int nIconIndex;
            public uint nAttributes;
            /// <summary>
            /// Inline fixed buffers of 260 and 80 characters, so field order and sizes must match
            /// the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string strDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string strTypeName;
        }
    }
}
