using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Input;
using FilterContracts;
using LeakBuster;
using LeakBuster.Common.Exceptions;
using LeakBuster.Models;
using LeakBuster.Tests.HM3;
using LeakBuster.ViewModels;
using Microsoft.Practices.ServiceLocation;
using PlayerReports;
using Prism.Unity;
using Requests;
using RunAnalysis;
using SelvoLio;
using SettingsStorage;
using Unity;
using Xunit;

namespace LeakBuster.Tests.Analysis
{
    /// <summary>
    /// The run-analysis dialog's choice, then the report model's analysis over an HM3 store,
    /// read back through the overall analysis model.
    /// </summary>
    [Collection("ServiceLocator")]
    public class RunAnalysisTests
    {
        // The stat reference ranges ship in encrypted files whose paths and key are hidden strings,
        // so the test gives the analysis a table of its own: every stat is optimal between 10 and 20
        // and acceptable between 5 and 30 on six-max tables, at every seat. The combined BTN UOPFR
        // stat also has a winrate range, which brings in the rules weighing it against the seat
        // UOPFR stats.
        private class ReferenceRanges : LeakCalculation.IStatLeakFinder
        {
            public StatResults.HandStatistics FindLeaks(Stat stat, MostPlayedStakeLevel stakeLevel, Position position)
            {
                var ranges = new StatResults.HandStatistics
                {
                    // Seat entries are named "stat<separator>seat" in the reference files.
                    Name = position == Position.All ? stat.ToString() : stat + StringLookup.StringTable.Lookup(21282) + position,
                    Stat = stat.ToString(),
                    OptimalMinSH = 10, OptimalMaxSH = 20, LowerLimitSH = 5, HigherLimitSH = 30,
                    OptimalInterpolationMinSH = 10, OptimalInterpolationMaxSH = 10
                };
                if (stat == Stat.EAUOPFRBTNUOPFR)
                {
                    ranges.BestSideMaxRange.Add(new double[] { 10, 20 });
                    ranges.BestSideMaxScore.Add(5);
                }
                return ranges;
            }
        }

        // Two cash hands of the player at 0.10/0.25 on a six-max table: a raise that wins 1.50 and
        // a call that loses 0.50, so +6 and -2 big blinds.
        private static IUnityContainer AnalysisOverStore()
        {
            string store = HM3StoreFile.Create("analysis-run", HM3StoreFile.HandRecord(14, "5001", 5, 150), HM3StoreFile.HandRecord(14, "5002", 3, -50));
            using (var connection = new SQLiteConnection("Data Source=" + store + ";Version=3"))
            {
                connection.Open();
                new SQLiteCommand("UPDATE Gametypes SET Sb = 1000, Bb = 2500", connection).ExecuteNonQuery();
            }
            Environment.SetEnvironmentVariable("HM3_DB_PATH", store);
            SelvoLio.HM3.HM3Database.Instance.Initialize();
            return Program(SelvoLioType.HM3);
        }

        // The program's registrations (with the test's reference ranges) and settings naming the store.
        internal static IUnityContainer Program(SelvoLioType repositoryType)
        {
            // No settings or leak summary left from an earlier run (their file names are hidden strings).
            System.IO.File.Delete(StringLookup.StringTable.Lookup(17644));
            System.IO.File.Delete(StringLookup.StringTable.Lookup(0x83b2));
            var container = new UnityContainer();
            ContainerConfiguration.RegisterServices(container);
            container.RegisterInstance<LeakCalculation.IStatLeakFinder>(new ReferenceRanges());
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            container.Resolve<ISettingsStore>().Save(new SettingsModel { RepositoryType = repositoryType });
            return container;
        }

        // What the analysis window does with the dialog's answer before it clears the report.
        internal static void RunAnalysis(IUnityContainer container, bool sixMax)
        {
            var request = new StakeRequest();
            var dialog = new RunAnalysisViewModel();
            dialog.Configure(request);
            ((ICommand)dialog.AnalyzeAllHandsCommand).Execute(null);
            Assert.Equal(RunAnalysisViewStep.SixMaxOrFullRing, dialog.Step);
            ((ICommand)(sixMax ? dialog.AnalyzeSixMaxCommand : dialog.AnalyzeFullRingCommand)).Execute(null);
            Assert.True(request.IsCloseRequested());
            container.Resolve<IDateHandFilter>().ChangeTableType(request.IsSixMaxRequested() ? TableType.ShortHanded : TableType.FullRing);
            container.Resolve<IReportModel>().Clear();
        }

        // The report the DH and DH2 tests read back from the five own hands their stores hold.
        internal static void AssertFiveHandSeatReport(IUnityContainer container)
        {
            var report = container.Resolve<IReportModel>();
            Assert.Equal(5, report.SampleSize);
            Assert.Equal(-40.0, report.Winrate, 6);
            Assert.Equal(2.0 / 3, report.GetStatLeaks(Position.BTN).Single(l => l.Stat == Stat.VPIP).Value, 6);
            Assert.Equal(0.5, report.GetStatLeaks(Position.BB).Single(l => l.Stat == Stat.VPIP).Value, 6);
        }

        [Fact]
        public void SixMaxAnalysisGivesSampleWinrateAndStatLeaks()
        {
            IUnityContainer container = AnalysisOverStore();

            RunAnalysis(container, sixMax: true);

            var report = container.Resolve<IReportModel>();
            var overall = container.Resolve<IOverallAnalysisModel>();
            Assert.Equal(2, report.SampleSize);
            Assert.Equal(200.0, report.Winrate);
            Assert.Equal("Hero", report.GetPlayerName());
            StatLeak pfr = overall.GetLeaks().OfType<StatLeak>().Single(l => l.Stat == Stat.PFR && l.Position == Position.All);
            Assert.Equal(0.5, pfr.Value);                       // raised one hand of two
            Assert.Equal(new[] { 5.0, 30.0 }, new[] { pfr.RangeLow, pfr.RangeHigh });
            Assert.True(pfr.BB100 < 0 && pfr.Importance != LeakImportance.None);
            Assert.Contains(report.GetStatLeaks(), l => l.Stat == Stat.PFR);
            Assert.Equal(0, overall.CalculateAccuracy());        // two hands are far from a sample
            var reloaded = new LeakStorage.ProtoFileStorage().Load();  // Clear saved the summary
            Assert.Equal(2, reloaded.GetLastMatchCount());
            Assert.Contains(reloaded.GetStatLeaks(), l => l.Stat == Stat.PFR && l.Value == 0.5);

            // The general stats workspace lists the same stat leaks.
            container.RegisterInstance<Prism.Events.IEventAggregator>(new Prism.Events.EventAggregator());
            var general = new GeneralStats.GeneralStatsViewModel();
            general.Refresh();
            int expected = report.GetStatLeaks().Count;
            Assert.True(System.Threading.SpinWait.SpinUntil(() => general.Stats.Count == expected, 10000));
            Assert.Equal(0.5, general.Stats.Single(s => s.Stat == Stat.PFR).StatValue);

            // Both hands were played from the cutoff: the positional workspace lists its stat leaks.
            var positional = new PositionalStats.PositionalStatsViewModel();
            int atCutoff = report.GetStatLeaks(Position.CO).Count;
            positional.Position = Position.CO;
            Assert.True(atCutoff > 0 && System.Threading.SpinWait.SpinUntil(() => positional.Stats.Count == atCutoff, 10000));
            Assert.Equal(0.5, positional.Stats.Single(s => s.Stat == Stat.PFR).StatValue);
        }

        [Fact]
        public void FiveMaxTableStatsLeaveOutEarlyPositionOpens()
        {
            Program(SelvoLioType.HM3);
            var stats = new[] { Stat.EAUOPFR, Stat.MDUOPFR, Stat.COUOPFR, Stat.BTUOPFR, Stat.EAUOPFRBTNUOPFR }.Select(s => (ILeakBusterStat)new LeakBusterStat { ClassName = "Stat" + s, Value = 0.15m }).ToList();

            var leaks = new LeakAnalysis.LeakAnalyzer().AnalyzeStatsByTable(stats, TableType.ShortHanded, TableSubType.FiveMax, MostPlayedStakeLevel.NL25AndLower);

            Assert.Equal(new[] { Stat.MDUOPFR, Stat.COUOPFR, Stat.BTUOPFR, Stat.EAUOPFRBTNUOPFR }, leaks.Keys);
        }

        [Fact]
        public void LosingFlopRaiseCallsWithFewOverpairsReportTheWholeSpot()
        {
            var all = new HandStatisticsModels.HandStatistics { Hands = { new LeakBusterHand { NetAmountWon = -2 }, new LeakBusterHand { NetAmountWon = -3 } } };
            all.SetMinimum(-40);
            var spots = new System.Collections.Generic.Dictionary<PostflopAnalysisStepSpot, System.Collections.Generic.List<HandStatisticsModels.HandStatistics>>
            {
                [PostflopAnalysisStepSpot.Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards] = new() { all, new HandStatisticsModels.HandStatistics() }
            };

            var leak = new LeakAnalysis.LeakAnalyzer().AnalyzePostflop(spots, null).Single();

            Assert.Equal(2, leak.CachedHands.Count);
        }

        [Fact]
        public void FullRingAnalysisOfSixMaxHandsFindsNoHands()
        {
            IUnityContainer container = AnalysisOverStore();

            Assert.Throws<LBInternalException>(() => RunAnalysis(container, sixMax: false));
            Assert.Equal(0, container.Resolve<IReportModel>().SampleSize);
        }
    }
}
