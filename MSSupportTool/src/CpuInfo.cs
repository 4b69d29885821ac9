/*
 * Reads processor names from the registry and memory figures from a kernel32 call, and formats
 * each as CRLF-separated "label=value" text. Processor lookup falls back to the fixed "UNKNOWN"
 * text on any failure, while memory figures are shown in kilobytes with thousands separators.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace MSSupportTool
{
	/// <summary>
	/// Summary description for CpuInfo.
	/// </summary>
	public class CpuInfo
	{
		/// <summary>
		/// Builds one line per subkey under the processor registry path, numbered by enumeration
		/// index, so two subkeys give "Central Processor Name[0] = ..." and "Central Processor
		/// Name[1] = ...". Any exception, including a subkey without the name value (ToString on a
		/// null result), makes the whole result ERR_MESSAGE rather than partial output.
		/// </summary>
		public static string GetProcessorNameStrings()
		{
			try
			{
				RegistryKey mainKey = Registry.LocalMachine.OpenSubKey(REG_CPU);
				if (mainKey == null)
				{
					return ERR_MESSAGE;
				}
				else
				{
					var sb = new StringBuilder();
					string[] cpuKeys = mainKey.GetSubKeyNames();
					for (int i = 0; i < cpuKeys.Length; i++)
					{
						// The separator goes only between entries, so the text never ends with
						// CRLF.
						if (sb.Length > 0)
						{
							sb.Append("\r\n");
						}
						var cpuKey = mainKey.OpenSubKey(cpuKeys[i]);
						sb.Append("Central Processor Name[" + i + "] = " + cpuKey.GetValue(KEY_PROCESSNAMESTRING).ToString());
					}
					return sb.ToString();
				}
			}
			catch (Exception)
			{
				return ERR_MESSAGE;
			}
		}

		/// <summary>
		/// The path is relative to HKEY_LOCAL_MACHINE, which is opened read-only.
		/// </summary>
		private static string REG_CPU = @"HARDWARE\DESCRIPTION\System\CentralProcessor";
		private static string ERR_MESSAGE = "UNKNOWN";
		private static string KEY_PROCESSNAMESTRING = "ProcessorNameString";
	}

	public class MemoryInfo
	{
		public struct MEMORY_INFO
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong dwTotalPhys;
			public ulong dwAvailPhys;
			public ulong dwTotalPageFile;
			public ulong dwAvailPageFile;
			public ulong dwTotalVirtual;
			public ulong dwAvailVirtual;
		}
		
		[DllImport("kernel32")]
		public static extern void GlobalMemoryStatus(ref MEMORY_INFO meminfo);

		public static string GetInfoString()
		{
			MEMORY_INFO loMemInfo = new MEMORY_INFO();
			GlobalMemoryStatus(ref loMemInfo);
			
			StringBuilder builder = new StringBuilder();
			// Byte counts are integer-divided by 1024 and formatted with "#,#", so 8589934592
			// bytes becomes "8,388,608 KB"; a zero value formats as an empty string under this
			// pattern.
			builder.Append("Size of total physical memory=" + (loMemInfo.dwTotalPhys/1024).ToString("#,#") + " KB\r\n");
			builder.Append("Size of available physical memory=" + (loMemInfo.dwAvailPhys/1024).ToString("#,#") + " KB\r\n");
			builder.Append("Size of total virtual memory=" + (loMemInfo.dwTotalVirtual/1024).ToString("#,#") + " KB\r\n");
			// The last line has no trailing CRLF, matching the processor text.
			builder.Append("Size of available virtual memory=" + (loMemInfo.dwAvailVirtual/1024).ToString("#,#") + " KB");
			return builder.ToString();
		}
	}
}
