/*
 * Checks how PIMManager and General treat the configured mail client. An unsupported client yields
 * no adapter and is stored as "Others", and any Outlook other than Express is reported as plain
 * Microsoft Outlook. A Lotus Notes setting makes EnsureRunningPIM return false.
 */
using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;
using Xunit;

namespace RentaDor.Tests
{
    public class PIMManagerTests
    {
        [Fact]
        public void AnUnsupportedMailClientGivesNoAdapterAndIsSavedAsOthers()
        {
            string config = MailClientSetup.UseConfigurationCopy();
            MailClientSetup.SetDefaultMailClient("Thunderbird");

            Assert.Null(OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetAdapter());

            // Re-initialized from the copied configuration so that the value read back is the one
            // stored for the unsupported client.
            ServiceManager.Initialize(config);
            Assert.Equal("Others", ServiceManager.ConfigService.GetValue("PIM", "DefaultPIM"));
        }

        [Fact]
        public void EveryOutlookButExpressCountsAsOutlook()
        {
            MailClientSetup.SetDefaultMailClient("Microsoft Outlook 2003");
            Assert.Equal("Microsoft Outlook", OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetDefaultMailClient());
            MailClientSetup.SetDefaultMailClient("Microsoft Outlook Express");
            Assert.Equal("Microsoft Outlook Express", OblaVan.RentaDor.PIMManager.PIMManager.Instance.GetDefaultMailClient());
        }

        [Fact]
        public void EnsureRunningPIMDoesNotStartAnythingForLotusNotes()
        {
            MailClientSetup.UseConfigurationCopy();
            ServiceManager.ConfigService.SetValue("PIM", "DefaultPIM", "Lotus Notes");
            // Cleared so that the result depends on the configured PIM rather than on an adapter
            // an earlier test may have loaded.
            General.IsPIMAdapterLoaded = false;
            Assert.False(General.EnsureRunningPIM());
        }
    }
}
