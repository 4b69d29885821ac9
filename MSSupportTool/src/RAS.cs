/*
 * Declares P/Invoke signatures and sequential-layout structs for the Windows Remote Access Service
 * API, a helper that turns RAS error codes into messages, and a summary of an active dial-up or
 * VPN connection. Field order, types and fixed string lengths must match the native layout,
 * because RAS functions use dwSize to tell which structure version they were given. ConnectionInfo
 * sets dwSize on each buffer element, then calls RasEnumConnections and reads the first element.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MSSupportTool
{
    /// <summary>
    /// Marshals as 16 bytes: a 4-byte value, two 2-byte values and 8 inline bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct GUID
    {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;

        /// <summary>
        /// ByValArray with SizeConst 8 places the bytes inside the struct instead of as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }

    /// <summary>
    /// Four single bytes form an IPv4 address in stored order, 4 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RASIPADDR
    {
        private byte a;
        private byte b;
        private byte c;
        private byte d;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RASENTRY
    {
        public int dwSize;
        public uint dwfOptions;
        public int dwCountryID;
        public int dwCountryCode;

        /// <summary>
        /// SizeConst counts characters including the terminating null, so the longest area code is
        /// 10 characters; with CharSet.Auto on current Windows these are UTF-16 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String szAreaCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public String szLocalPhoneNumber;

        public int dwAlternateOffset;

        public RASIPADDR ipaddr;
        public RASIPADDR ipaddrDns;
        public RASIPADDR ipaddrDnsAlt;
        public RASIPADDR ipaddrWins;
        public RASIPADDR ipaddrWinsAlt;

        public int dwFrameSize;
        public int dwfNetProtocols;
        public int dwFramingProtocol;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String szScript;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String szAutodialDll;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String szAutodialFunc;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String szDeviceType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public String szDeviceName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String szX25PadType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 201)]
        public String szX25Address;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 201)]
        public String szX25Facilities;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 201)]
        public String szX25UserData;

        public int dwChannels;
        public int dwReserved1;
        public int dwReserved2;
        public int dwSubEntries;
        public int dwDialMode;
        public int dwDialExtraPercent;
        public int dwDialExtraSampleSeconds;
        public int dwHangUpExtraPercent;
        public int dwHangUpExtraSampleSeconds;
        public int dwIdleDisconnectSeconds;
        /// <summary>
        /// Enum fields marshal as their underlying int, so values outside the declared members pass
        /// through unchanged.
        /// </summary>
        public EntryTypes dwType;
        public EncryptionTypes dwEncryptionType;
        public int dwCustomAuthKey;
        public GUID guidId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String szCustomDialDll;

        public int dwVpnStrategy;
    }

    /// <summary>
    /// Filled by RasEnumConnections; hrasconn is the connection handle that functions such as
    /// RasGetConnectionStatistics take.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RASCONN
    {
        public int dwSize;
        public IntPtr hrasconn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public String szEntryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String szDeviceType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
        public String szDeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String szPhonebook;
        public int dwSubEntry;
        public GUID guidEntry;
    }

    public enum EntryTypes
    {
        RASET_Phone = 1, // Phone line (PSTN, ISDN). This entry uses the TAPI device specified by szLocalPhoneNumber.
        RASET_Vpn = 2, // Virtual private network (VPN). This type requires an active IP-based connection prior to dialing.
        RASET_Direct = 3, // Direct persistent communication cable or infrared connection (X.25 device). 
        RASET_Internet = 4, // The Internet
    }

    public enum EncryptionTypes
    {
        ET_None = 0, // No encryption.
        ET_Require = 1, // Encryption required.
        ET_RequireMax = 2, // Max encryption required.
        ET_Optional = 3, // Optional encryption.
    }

    /// <summary>
    /// Entry names of a phonebook as returned by RasEnumEntries, with dwSize set by the caller
    /// before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RasEntryName
    {
        public int dwSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public String szEntryName;
        public int dwFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 261)]
        public String szPhonebookPath;
    }

    public class RAS
    {
        #region rasapi32

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasEnumConnections([In, Out] RASCONN[] lprasconn, ref int lpcb, out int lpcConnections);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetConnectionStatistics(IntPtr hRasConn, [In, Out] RasStats lpStatistics);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasEnumEntries(string reserved, string lpszPhonebook, [In, Out] RasEntryName[] lprasentryname, ref int lpcb, out int lpcEntries);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetEntryProperties(string lpszPhonebook, string lpszEntry, [In, Out] RASENTRY[] lpRasEntry, ref int lpdwEntryInfoSize, int lpbDeviceInfo, int lpdwDeviceInfoSize);

        /// <summary>
        /// The IntPtr overload lets a caller pass a raw buffer or IntPtr.Zero, in which case the
        /// needed size is reported through lpdwEntryInfoSize.
        /// </summary>
        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetEntryProperties(string lpszPhonebook, string lpszEntry, IntPtr lpRasEntry, ref int lpdwEntryInfoSize, int lpbDeviceInfo, int lpdwDeviceInfoSize);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        public static extern uint RasGetErrorString(uint uErrorValue, StringBuilder lpszErrorString, [In] int cBufSize);
        #endregion

        /// <summary>
        /// Asks RasGetErrorString for the text into a 512-character buffer; a nonzero return counts
        /// as failure, so code 123 with no text yields "ErrorCode:123,Unknow RAS exception.".
        /// </summary>
        internal static string Code2RasErrorMessage(uint errorCode)
        {
            var sb = string.Empty;
            try
            {
                var msg = new StringBuilder(512);
                if (RasGetErrorString(errorCode, msg, msg.Capacity) > 0)
                    throw new Exception("Unknow RAS exception.");
                sb = msg.ToString();
            }
            catch (Exception ex)
            {
                sb = string.Format("ErrorCode:{0},{1}", errorCode, ex.Message);
            }
            return sb;
        }

        /// <summary>
        /// Zero means success; any other code becomes an exception whose message comes from
        /// Code2RasErrorMessage.
        /// </summary>
        public static void RasCheck(uint errorCode)
        {
            if (errorCode != 0)
                throw new Exception(Code2RasErrorMessage(errorCode));
        }
    }

    public class ConnectionInfo
    {
        /// <summary>
        /// The buffer holds one RASCONN, so only the first connection is described, and any nonzero
        /// return, such as a buffer too small for the active connections, gives the same "No RAS
        /// connection detected." text as having none.
        /// </summary>
        public static string GetInfoString()
        {
            int connections = 1;
            var conn = new RASCONN[connections];
            // lpcb passes the buffer size in bytes and may be updated by the call to the size it
            // needs.
            int lpcb = Marshal.SizeOf(typeof(RASCONN)) * connections;

            for (int i = 0; i < conn.Length; i++)
            {
                // Each element's dwSize must be set before the call so the native side accepts the
                // buffer.
                conn[i].dwSize = Marshal.SizeOf(typeof(RASCONN));
            }
            var retErr = RAS.RasEnumConnections(conn, ref lpcb, out connections);

            // retErr is unsigned, so "> 0" means any error code; connections receives how many
            // entries were written.
            if (retErr > 0 || connections == 0)
            {
                return "No RAS connection detected.";
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("Device Name=" + conn[0].szDeviceName + "\r\n");
            builder.Append("Device Type=" + conn[0].szDeviceType + "\r\n");
            builder.Append("Connection Name=" + conn[0].szEntryName);
            return builder.ToString();
        }
    }

}
