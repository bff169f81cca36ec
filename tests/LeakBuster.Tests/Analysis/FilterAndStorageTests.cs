using System;
using System.IO;
using System.Linq;
using FilterContracts;
using HandFilters;
using LeakBuster.Models;
using LeakBuster.Tests.HM3;
using LeakBuster.ViewModels;
using LeakBuster;
using Microsoft.Practices.ServiceLocation;
using Prism.Unity;
using SelvoLio;
using SettingsStorage;
using Unity;
using Xunit;

namespace LeakBuster.Tests.Analysis
{
    /// <summary>
    /// The analysis services as the bootstrapper registers them (ContainerConfiguration), over an HM3
    /// store made for the test.
    /// </summary>
    [Collection("ServiceLocator")]
    public class FilterAndStorageTests
    {
        private const byte Raise = 5, Call = 3;

        // HM3 hand records (HM3StoreFile) dated by patching the record's ticks (after the version
        // and the flags).
        private static byte[] HandOn(DateTime date, string gameNumber, byte action, long netWonInCents)
        {
            byte[] record = HM3StoreFile.HandRecord(14, gameNumber, action, netWonInCents);
            BitConverter.GetBytes(date.Ticks).CopyTo(record, 6);
            return record;
        }

        private static IUnityContainer Container(string storeFile)
        {
            // No settings or leak summary left from an earlier run (their file names are hidden strings).
            System.IO.File.Delete(StringLookup.StringTable.Lookup(17644));
            System.IO.File.Delete(StringLookup.StringTable.Lookup(0x83b2));
            Environment.SetEnvironmentVariable("HM3_DB_PATH", storeFile);
            SelvoLio.HM3.HM3Database.Instance.Initialize();
            var container = new UnityContainer();
            ContainerConfiguration.RegisterServices(container);
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            return container;
        }

        [Fact]
        public void DateRangeAndTableTypeSwitchDropHands()
        {
            Container(HM3StoreFile.Create("analysis-filter",
                HandOn(new DateTime(2026, 1, 2, 20, 0, 0), "3001", Raise, 150),
                HandOn(new DateTime(2026, 2, 10, 20, 0, 0), "3002", Call, -50),
                HandOn(new DateTime(2026, 3, 5, 20, 0, 0), "3003", Raise, 100)));
            var hands = ServiceLocator.Current.GetInstance<ISelvoLio>("HM3").GetCurrentPlayerHands().ToList();
            // The filter dialog writes its choice into the shared date filter on Apply.
            var outcome = new DialogResults.DialogOutcome();
            var dialog = new AnalysisFilterDialog.AnalysisFilterViewModel();
            dialog.Configure(outcome);
            dialog.DateDesignation = AnalysisFilterDateDesignation.Between;
            dialog.BetweenFrom = new DateTime(2026, 2, 1);
            dialog.BetweenTo = new DateTime(2026, 4, 1);
            ((System.Windows.Input.ICommand)dialog.ApplyCommand).Execute(null);
            var filter = ServiceLocator.Current.GetInstance<IDateHandFilter>();

            Assert.Equal(3, hands.Count);
            Assert.True(outcome.GetConfirmed());
            Assert.Equal(new[] { "3002", "3003" }, filter.ApplyFilter(hands).Select(h => h.GameNumberObject.ToString()).OrderBy(x => x));

            filter.ChangeTableType(TableType.FullRing);

            Assert.Equal(TableType.FullRing, filter.GetTableType());
            Assert.Empty(filter.ApplyFilter(hands));
        }

        [Fact]
        public void GeneralAndPositionalStatsComeFromTheChosenTracker()
        {
            IUnityContainer container = Container(HM3StoreFile.Create("analysis-stats",
                HandOn(new DateTime(2026, 1, 2, 20, 0, 0), "4001", Raise, 150),
                HandOn(new DateTime(2026, 1, 3, 20, 0, 0), "4002", Call, -50)));
            container.Resolve<ISettingsStore>().Save(new SettingsModel { RepositoryType = SelvoLioType.HM3 });
            var hands = container.Resolve<ISelvoLio>("HM3").GetCurrentPlayerHands().ToList();

            var general = Assert.Single(container.Resolve<IGeneralStatsModel>().GetGeneralStats(hands)).Item2;
            var bySeat = Assert.Single(container.Resolve<IPositionalStatsModel>().ProcessHands(hands));

            // One raise and one call from the cutoff at 0.25/0.50: +3 and -1 big blinds.
            Assert.Equal(2m, Convert.ToDecimal(general.Single(s => s.ClassName == "StatTotalHands").Value));
            Assert.Equal(100m, Convert.ToDecimal(general.Single(s => s.ClassName == "StatBigBlindsPer100").Value));
            Assert.Equal(0.5m, Convert.ToDecimal(general.Single(s => s.ClassName == "StatPFR").Value));
            Assert.Equal("CO", bySeat.Item2.Single(s => s.ClassName == "StatPosition").Value.ToString());
            Assert.Equal(2m, Convert.ToDecimal(bySeat.Item2.Single(s => s.ClassName == "StatTotalHands").Value));
        }

        [Fact]
        public void SettingsSurviveAReload()
        {
            IUnityContainer container = Container(HM3StoreFile.Create("analysis-settings"));
            container.Resolve<ISettingsStore>().Save(new SettingsModel { RepositoryType = SelvoLioType.HM3, HudEnabled = false, HideHeroCards = true });

            // A new store reads what the first one wrote (the saved leak summary's reload is checked
            // after the analysis run, RunAnalysisTests).
            SettingsModel reloaded = new SettingsStore().Load();

            Assert.Equal(SelvoLioType.HM3, reloaded.RepositoryType);
            Assert.False(reloaded.HudEnabled);
            Assert.True(reloaded.HideHeroCards);
        }
    }
}
