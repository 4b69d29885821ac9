// Stand-in for Office's COMAddIns/COMAddIn: the host's list of COM add-ins. Own code, written from the callers.
// The list is read from where an add-in registers itself with the host:
// HKCU\Software\Microsoft\Office\<host>\Addins\<ProgId>, value LoadBehavior (bit 1 = loaded).
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Microsoft.Office.Core
{
    public class COMAddIn
    {
        public string ProgId { get; internal set; }
        public string Description { get; set; }
        public bool Connect { get; set; }
    }

    public class COMAddIns : IEnumerable
    {
        private readonly List<COMAddIn> addIns = new List<COMAddIn>();

        /// <summary>Reads the add-ins registered for the host named hostName (e.g. "Outlook").</summary>
        public COMAddIns(string hostName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + hostName + @"\Addins"))
            {
                if (key == null) return;
                foreach (string progId in key.GetSubKeyNames())
                {
                    using (RegistryKey addInKey = key.OpenSubKey(progId))
                    {
                        int loadBehavior = System.Convert.ToInt32(addInKey.GetValue("LoadBehavior", 0));
                        addIns.Add(new COMAddIn { ProgId = progId, Description = (string)addInKey.GetValue("Description", progId), Connect = (loadBehavior & 1) != 0 });
                    }
                }
            }
        }

        public int Count { get { return addIns.Count; } }

        /// <summary>By 1-based number or by ProgId; an unknown one fails as in the host.</summary>
        public COMAddIn Item(ref object Index)
        {
            if (Index is int && (int)Index >= 1 && (int)Index <= addIns.Count) return addIns[(int)Index - 1];
            foreach (COMAddIn addIn in addIns)
            {
                if (string.Equals(addIn.ProgId, Index as string, System.StringComparison.OrdinalIgnoreCase)) return addIn;
            }
            throw new COMException("The index into the specified collection is out of bounds.", unchecked((int)0x8002000B));
        }

        public IEnumerator GetEnumerator() { return addIns.GetEnumerator(); }
    }
}
