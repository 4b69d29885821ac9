/*
 * Reads the first Win32_OperatingSystem caption through WMI and uses it to pick between the
 * formatted and raw per-process performance classes. It then scans that class for the instance
 * named "RentaDor" and dumps its properties as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management; 

namespace MSSupportTool
{
    public class MSProcessInfo
    {
        /// <summary>
        /// Returns every non-null performance property of the process instance named "RentaDor"
        /// as Name=Value lines. Returns "RentaDor is not running." when no such instance
        /// exists, and "UNKNOWN" if any WMI step throws.
        /// </summary>
        public static string GetRentaDorProcessInfo()
        {
            string strOSVer = "";
            int iIndex = 0;
            StringBuilder Builder = new StringBuilder();

            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher();
                query.Query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectCollection col = query.Get();

                // Only the first operating system instance is read, because the loop breaks right
                // after it. iIndex is 0 or more only when the caption contains "XP".
                foreach (ManagementObject mo in col)
                {                    
                    strOSVer = mo["Caption"].ToString();
                    iIndex = strOSVer.LastIndexOf("XP");
                    break;
                }

                // iIndex starts at 0, so if the OS query returns no instances the formatted class
                // is also chosen.
                if (iIndex >= 0)
                {
                    query.Query = new ObjectQuery("SELECT * FROM Win32_PerfFormattedData_PerfProc_Process");
                    col = query.Get();
                }
                else
                {
                    query.Query = new ObjectQuery("SELECT * FROM Win32_PerfRawData_PerfProc_Process");
                    col = query.Get();
                }

                foreach (ManagementObject mo in col)
                {
                    // If an instance's Name is null, ToString throws here and the catch below
                    // returns "UNKNOWN".
                    if (mo["Name"].ToString() == "RentaDor")
                    {
                        PropertyDataCollection objPropertyCol = mo.Properties;
                        System.Collections.IEnumerator objItor = objPropertyCol.GetEnumerator();
                        while (objItor.MoveNext())
                        { 
                            // Only properties with a value are written; null-valued ones are left
                            // out of the output entirely.
                            if (((PropertyData)objItor.Current).Value != null)
                            {
                                Builder.Append(((PropertyData)objItor.Current).Name + "=" + ((PropertyData)objItor.Current).Value + "\r\n"); 
                            }
                        }
                        // Only the first instance named exactly "RentaDor" is reported; the match
                        // is case-sensitive.
                        break;
                    }
                }

                // The builder is also empty when a matching instance has every property null, and
                // that case reports the not-running text as well.
                if (Builder.Length == 0)
                {
                    Builder.Append("RentaDor is not running.\r\n");
                }

                // Trimming drops the final "\r\n", so the last property line has no trailing line
                // break.
                return Builder.ToString().TrimEnd('\r', '\n');
               
            }
            catch (Exception)
            {
                return "UNKNOWN";
            } 
        }
    }
}
