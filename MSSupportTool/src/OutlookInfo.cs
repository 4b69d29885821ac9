/*
 * Reports the installed Outlook version by creating its COM automation object and mapping the
 * version string to a display name, and counts mail profiles through ProfilesClass. If creating
 * the automation object throws FileNotFoundException, the registry entry of the COM server is
 * checked and a message naming the missing file is returned instead.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Outlook;
using ProfMan;

namespace MSSupportTool
{
	/// <summary>
	/// Summary description for OutlookInfo.
	/// </summary>
	public class OutlookInfo
	{
		/// <summary>
		/// The result is a release name, an optional service-pack suffix and the raw version in
		/// parentheses; a version starting with "11." and ending with "6568" gives "Outlook 2003
		/// Service Pack 2 (" + version + ")". Exceptions other than FileNotFoundException reach the
		/// caller.
		/// </summary>
		public static string GetOutlookVersion()
		{
			ApplicationClass outlookApp = null;

			string msg = null;
			try
			{
				outlookApp = new ApplicationClass();
			}
			catch (FileNotFoundException fnfex)
			{
				// The exception text is the default result; it is replaced only when the registry
				// value names a file that does not exist.
				msg = fnfex.Message;
				RegistryKey key = null;
				key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\{0006F03A-0000-0000-C000-000000000046}\InprocServer32", false);
				// GetValue("") reads the key's default value, which is expected to hold a file
				// path.
				if (key != null && key.GetValue("") != null)
				{
					string KeyValue = key.GetValue("").ToString();
					if (!File.Exists(KeyValue))
					{
						msg = "ERROR.\r\nRegistry Key: " + key.ToString() +
							"\r\nKey value: " + KeyValue + 
							"\r\nError: File Not Found.";
					}
				}
				return msg;
			}

			if (outlookApp == null)
				return "Outlook not installed.";

			string version = outlookApp.Version;
			string versionStr = "";
			string verspStr = "";
			// StartsWith picks the major release and EndsWith compares the last characters of the
			// whole version string, so an unmatched build leaves the suffix empty.
			if (version.StartsWith("11."))
			{
				versionStr = "Outlook 2003";
				if (version.EndsWith("6360"))
				{
					verspStr = " Service Pack 1";
				}
				else if (version.EndsWith("6568"))
				{
					verspStr = " Service Pack 2";
				}
				else
				{
					verspStr = "";
				}
			}
			else if (version.StartsWith("10."))
			{
				versionStr = "Outlook XP";
				if (version.EndsWith("3501"))
				{
					verspStr = " Service Pack 1";
				}
				else if (version.EndsWith("4219"))
				{
					verspStr = " Service Pack 2";
				}
				else if (version.EndsWith("6626"))
				{
					verspStr = " Service Pack 3";
				}
				else
				{
					verspStr = "";
				}
			}
			else if (version.StartsWith("9."))
			{
				versionStr = "Outlook 2000";
				verspStr = "";
			}
			else
			{
				versionStr = "Other Outlook version";
				verspStr = "";
			}
			// Releases the COM reference once the version has been read; the FileNotFoundException
			// path returns earlier and has no object to release.
			if (Marshal.IsComObject(outlookApp)) Marshal.ReleaseComObject(outlookApp);
			return versionStr + verspStr + " (" + version + ")";
		}

		public static int GetOutlookProfileCount()
		{
			var pm = new ProfilesClass();

			if (pm == null)
				return 0;
			else
				return pm.Count;
		}
	}
}
