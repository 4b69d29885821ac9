using System;
using System.Runtime.InteropServices; 

namespace OblaVan.RentaDor.Application
{
    /// <summary>
    /// Security attributes passed to native object creation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
        /// <summary>
        /// The nLength.
        /// </summary>
        public int nLength;
        /// <summary>
        /// The lpSecurityDescriptor.
        /// </summary>
        public IntPtr lpSecurityDescriptor;
        /// <summary>
        /// The bInheritHandle.
        /// </summary>
        public Boolean bInheritHandle;
    }
}
