using System;
using System.Runtime.InteropServices;

namespace MSSupportTool
{
    /// <summary>
    /// Statistics of a RAS connection, filled by RasGetConnectionStatistics. Field order and sizes
    /// mirror the native RAS_STATS; dwSize is set before the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class RasStats
    {
        public int dwSize = Marshal.SizeOf(typeof(RasStats));
        public int dwBytesXmited;
        public int dwBytesRcved;
        public int dwFramesXmited;
        public int dwFramesRcved;
        public int dwCrcErr;
        public int dwTimeoutErr;
        public int dwAlignmentErr;
        public int dwHardwareOverrunErr;
        public int dwFramingErr;
        public int dwBufferOverrunErr;
        public int dwCompressionRatioIn;
        public int dwCompressionRatioOut;
        public int dwBps;
        public int dwConnectionDuration;
    }
}
