using System;
using System.IO;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using Microsoft.Win32;

namespace RentaDor.Tests
{
    /// <summary>
    /// The setup of the test projects that choose the mail client: a copy of the shipped configuration, so that what
    /// PIMManager saves stays out of bin/, and the default mail client put back as it was when the fixture ends.
    /// </summary>
    public class MailClientSetup : IDisposable
    {
        private readonly object previousClient;

        public MailClientSetup()
        {
            UseConfigurationCopy();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Clients\\Mail"))
                previousClient = key.GetValue("");
        }

        public static string UseConfigurationCopy()
        {
            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.Copy(Utils.GetApplicationPath() + "RentaDor.config", copy);
            ServiceManager.Initialize(copy);
            return copy;
        }

        public static void SetDefaultMailClient(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Clients\\Mail"))
                key.SetValue("", name);
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Clients\\Mail"))
                if (previousClient != null)
                    key.SetValue("", previousClient);
                else
                    key.DeleteValue("", false);
        }
    }
}
