/*
 * Chooses, loads and caches one PIM adapter that matches the machine's default mail client, behind
 * a single shared manager. GetAdapter is the entry point: on first use it calls
 * GetPIMAdapterAssembly, which reads the client name through GetDefaultMailClient and reduces it
 * to Outlook, Lotus Notes or Others. For Outlook it also asks GetOutlookVersion which adapter to
 * use. The adapter's file and type name come from the "PIM" configuration section, and the type is
 * loaded by reflection and instantiated. The adapter and the chosen PIMClient are static, so every
 * caller shares them once they are set.
 */
using System;
using System.IO;
using System.Security;
using Microsoft.Win32;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.Common;
using System.Reflection;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.PIMManager
{
    public class PIMManager
    {
        private const string DEFAULT_MAIL_CLIENT_REGKEY = "SOFTWARE\\Clients\\Mail";
        private const string OUTLOOK_2000 = "Outlook.Application.9";

        /// <summary>
        /// Created when the type is initialized; the constructor is private, so Instance is the
        /// only way to reach it.
        /// </summary>
        private static readonly PIMManager managerInstance = new PIMManager();
    
        /// <summary>
        /// Stays null until GetAdapter creates an adapter that implements IPIMAdapter, after which
        /// it is reused without reading the registry again.
        /// </summary>
        private static IPIMAdapter adapter=null;
        private string assemblyName;
        /// <summary>
        /// Set only as a side effect of GetPIMAdapterAssembly, so it keeps its default value until
        /// an Outlook or Lotus Notes adapter has been chosen.
        /// </summary>
        private static PIMClient pimClient;
        public PIMClient PIMClient
        {
            get { return pimClient; }
        }

        ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(PIMManager));

        private PIMManager()
        {
            
        }


        private System.Type GetPIMAdapterAssembly()
        {
            #region Local variables
            System.Type assembly = null;
            string assemblyPath = string.Empty;
            #endregion
            string defaultMailClient = GetDefaultMailClient();

            // Outlook Express, an empty name or any other client becomes "Others", which reaches
            // the default branch and returns null, so GetAdapter returns null instead of throwing.
            if (defaultMailClient != "Microsoft Outlook" && defaultMailClient != "Lotus Notes")
                defaultMailClient = "Others";

            // Saved before the switch, so the value "Others" is persisted too.
            ServiceManager.ConfigService.SetValue("PIM", "DefaultPIM", defaultMailClient);
            ServiceManager.ConfigService.SaveConfiguration();

            switch (defaultMailClient)
            {
                case "Microsoft Outlook":
                    // Exact ProgID match: "Outlook.Application.9" selects the 2000 adapter, while
                    // any other value, including the empty string returned when CurVer is missing,
                    // selects the general Outlook adapter.
                    if (GetOutlookVersion() == OUTLOOK_2000)
                    {
                        assemblyName = ServiceManager.ConfigService.GetValue("PIM", "Outlook2000PIMAdapterType");
                        assemblyPath = Utils.GetApplicationPath() + "\\" + ServiceManager.ConfigService.GetValue("PIM", "Outlook2000PIMAdapter");
                        pimClient = PIMClient.OUTLOOL_2000; 
                    }
                    else
                    {                        
                        assemblyName = ServiceManager.ConfigService.GetValue("PIM", "OutlookPIMAdapterType");
                        assemblyPath = Utils.GetApplicationPath() + "\\" + ServiceManager.ConfigService.GetValue("PIM", "OutlookPIMAdapter");
                        pimClient = PIMClient.OUTLOOK;
                    }
                    break;

                case "Lotus Notes":
                    assemblyName = ServiceManager.ConfigService.GetValue("PIM", "LotusNotesPIMAdapterType");
                    assemblyPath = Utils.GetApplicationPath() + "\\" + ServiceManager.ConfigService.GetValue("PIM", "LotusNotesPIMAdapter");
                    pimClient = PIMClient.LOTUSCLIENT;
                    break;

                default:
                   return null;       
            }
            logger.Info("Assembly File Path:" + assemblyPath);
          
            // A missing file raises FileNotFoundException, which propagates to GetAdapter's
            // handlers.
            System.Reflection.Assembly mAssembly = Assembly.LoadFile(assemblyPath);
            // GetType returns null when the configured name is not found there, and
            // Activator.CreateInstance then throws ArgumentNullException, which GetAdapter wraps
            // as "Argument exception".
            assembly = mAssembly.GetType(assemblyName);

            return assembly;
        }

        /// <summary>
        /// Retrieves the Outlook version from registry
        /// </summary>
        /// <returns></returns>
        private string GetOutlookVersion()
        {
            try
            {
                string outlookVersion = string.Empty;

                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("Outlook.Application\\CurVer", false);
                if (regKey != null)
                {
                    // The key's default value holds the ProgID; if that value is absent, ToString
                    // throws on null and the catch below rethrows it as PIMAdapterException.
                    outlookVersion = regKey.GetValue("").ToString();
                    logger.Debug("outlookVersion: " + outlookVersion);
                }
                else
                {
                    logger.Error("Could not find outlook version from registry key: " + Registry.ClassesRoot.ToString() + "\\Outlook.Application\\CurVer");
                }
                return outlookVersion;
            }
            catch (Exception e)
            {
                logger.Error("GetOutlookVersion", e);
                logger.InfoFormat("Check if the following registry key is available: LocalMachine\\{0}", "Outlook.Application\\CurVer");

                throw new PIMAdapterException("Error while accessing the windows registry to get default mail client", e);
            }
                
        } 

        public static PIMManager Instance
        {
            get { return managerInstance; }
        }
            
        

        public IPIMAdapter GetAdapter()
        {            
            try
            {
                if (adapter == null)
                {
                
                    System.Type assembly = GetPIMAdapterAssembly();
                    if (assembly == null)
                        return null;
                    // "as" yields null when the type does not implement IPIMAdapter, so the throw
                    // below fires and the static field stays null, leaving the next call to try
                    // again.
                    adapter = Activator.CreateInstance(assembly) as IPIMAdapter;
                        
                   
                }
                if (adapter == null)
               {
                    logger.Error("GetAdapter: Could not create the adapter object.");
                    // This throw sits inside the try, so the general handler below catches it and
                    // wraps it once more.
                    throw new PIMAdapterException("Could not load the assembly file");
                }             
       
            }
            catch (DirectoryNotFoundException dnfe)
            {
                // The specific handlers come before the general one so that each keeps its own
                // message.
                logger.Error("GetAdapter", dnfe);
                throw new PIMAdapterException("Could not locate the directory ",dnfe);
            }
            catch (FileNotFoundException fnfe)
            {
                logger.Error("GetAdapter", fnfe);
                throw new PIMAdapterException("Could not locate the file mentioned in config file",fnfe);
            }
            catch (ArgumentException ae)
            {
                logger.Error("GetAdapter", ae);
                throw new PIMAdapterException("Argument exception",ae);
            }
            catch (SecurityException se)
            {
                logger.Error("GetAdapter", se);
                throw new PIMAdapterException("Security exception",se);
            }
            catch (Exception e)
            {
                // Also receives the PIMAdapterException raised by the registry helpers, so those
                // errors arrive wrapped twice.
                logger.Error("GetAdapter", e);
                throw new PIMAdapterException("Could not load the assembly file",e);
            }            
            
            return adapter;
        }
        
        /// <summary>
        /// Retrieves the Default Mail Client from registry
        /// </summary>
        /// <returns></returns>
        public string GetDefaultMailClient()
        {
            try
            {
                string defaultMailClient = string.Empty;
                RegistryKey localMachineKey = Registry.LocalMachine;
                // OpenSubKey returns null when the key is absent; the next line then throws, and
                // that exception is caught and rethrown below.
                localMachineKey = localMachineKey.OpenSubKey(DEFAULT_MAIL_CLIENT_REGKEY);
                object valueAsObject = localMachineKey.GetValue("");
                defaultMailClient = valueAsObject.ToString(); 
                logger.Debug("DefaultMailClient: " + defaultMailClient);

                // For example, "Microsoft Outlook Express" keeps its full text and later maps to
                // "Others", while other names containing "Microsoft Outlook" collapse to exactly
                // that string, which GetPIMAdapterAssembly compares against.
                if (defaultMailClient != null &&
                    defaultMailClient.Contains("Microsoft Outlook") &&
                    (!defaultMailClient.Contains("Express")))
                    defaultMailClient = "Microsoft Outlook"; //Make it uniform for all Outlook versions

                return defaultMailClient;
            }
            catch (Exception e)
            {
                logger.Error("GetDefaultMailClient", e);
                logger.InfoFormat("Check if the following registry key is available: LocalMachine\\{0}", DEFAULT_MAIL_CLIENT_REGKEY);
                // Any registry failure, including a missing key, reaches callers only as
                // PIMAdapterException.
                throw new PIMAdapterException("Error while accessing the windows registry to get default mail client",e);
            }               
            

        }     
           
    }
}
