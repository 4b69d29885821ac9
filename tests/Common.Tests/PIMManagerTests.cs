using System.IO;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using Microsoft.Win32;
using OblaVan.RentaDor.Common;
using Xunit;

namespace RentaDor.Tests
{
    public class PIMManagerTests
    {
        /// <summary>A copy of the shipped configuration, so that what PIMManager saves stays out of bin/.</summary>
        private static string UseConfigurationCopy()
        {
            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.Copy(Utils.GetApplicationPath() + "RentaDor.config", copy);
            ServiceManager.Initialize(copy);
            return copy;
        }

        private static void SetDefaultMailClient(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Clients\\Mail"))
                key.SetValue("", name);
        }

        [Fact]
        public void AnUnsupportedMailClientGivesNoAdapterAndIsSavedAsOthers()
        {
            string config = UseConfigurationCopy();
            SetDefaultMailClient("Thunderbird");

            Assert.Null(OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter());

            ServiceManager.Initialize(config);
            Assert.Equal("Others", ServiceManager.ConfigService.GetValue("PIM", "DefaultPIM"));
        }

        [Fact]
        public void EveryOutlookButExpressCountsAsOutlook()
        {
            SetDefaultMailClient("Microsoft Outlook 2003");
            Assert.Equal("Microsoft Outlook", OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetDefaultMailClient());
            SetDefaultMailClient("Microsoft Outlook Express");
            Assert.Equal("Microsoft Outlook Express", OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetDefaultMailClient());
        }

        [Fact]
        public void EnsureRunningPIMDoesNotStartAnythingForLotusNotes()
        {
            UseConfigurationCopy();
            ServiceManager.ConfigService.SetValue("PIM", "DefaultPIM", "Lotus Notes");
            General.IsPIMAdapterLoaded = false;
            Assert.False(General.EnsureRunningPIM());
        }
    }
}
