using System;
using System.Runtime.InteropServices;

namespace OblaVan.RentaDor.Application
{/// <summary>
/// Contains the security information for an object.
/// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_DESCRIPTOR
    {
        /// <summary>
        /// Revision.
        /// </summary>
        private byte Revision;
        /// <summary>
        /// Sbz1.
        /// </summary>
        private byte Sbz1;
        /// <summary>
        /// Control.
        /// </summary>
        private UInt16 Control;
        /// <summary>
        /// Owner.
        /// </summary>
        private IntPtr Owner;
        /// <summary>
        /// Group.
        /// </summary>
        private IntPtr Group;
        /// <summary>
        /// Sacl.
        /// </summary>
        private IntPtr Sacl;
        /// <summary>
        /// Dacl.
        /// </summary>
        private IntPtr Dacl;
    }
}
