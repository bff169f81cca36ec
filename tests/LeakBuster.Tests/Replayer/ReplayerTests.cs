using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using EquityReplay;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.Hand;
using HandHistoryFormats;
using HandHistoryReports;
using HandHistoryState;
using LeakBuster.Models.Replayer;
using LeakBuster.Tests.HM3;
using Microsoft.Practices.ServiceLocation;
using Prism.Unity;
using SelvoLio;
using Unity;
using ReplayerActions;
using Xunit;
using ZalvoTra.Models.Replayer;
using ZalvoTra.ViewModels.Replayer;

namespace LeakBuster.Tests.Replayer
{
    [Collection("ServiceLocator")]
    public class ReplayerTests
    {
        [Fact]
        public void SteppingTheHandMovesStacksAndPotStreetByStreet()
        {
            HandHistory hand = OpenFromTrackerStore(out _);
            // The replayer's steps (ReplayerViewModel.InitPlayerData): every action but folds, checks and
            // sit-outs is applied to the latest snapshot of its player's seat; bets, negative amounts,
            // add to the pot and the win takes it.
            var seats = hand.Players.ToDictionary(p => p.PlayerName, p => new ReplayerPlayerViewModel { Name = p.PlayerName, Bank = p.StartingStack });
            decimal pot = 0m;
            var afterStreet = new Dictionary<Street, decimal[]>();
            foreach (HandAction action in hand.HandActions)
            {
                if (action.HandActionType != HandActionType.FOLD && action.HandActionType != HandActionType.CHECK && action.HandActionType != HandActionType.SIT_OUT)
                {
                    var step = new ReplayerActionApplier { PlayerViewModel = new ReplayerPlayerViewModel(), BetAmount = action.Amount };
                    ReplayerPlayerViewModel.Update(seats[action.PlayerName], step.PlayerViewModel);
                    step.ApplyAction(action);
                    seats[action.PlayerName] = step.PlayerViewModel;
                    pot -= step.BetAmount;
                }
                afterStreet[action.Street] = new[] { seats["Alice"].Bank, seats["Bob"].Bank, seats["Carol"].Bank, pot };
            }

            Assert.Equal(new[] { 97m, 99.5m, 97m, 6.5m }, afterStreet[Street.Preflop]);
            Assert.Equal(new[] { 93m, 99.5m, 93m, 14.5m }, afterStreet[Street.Flop]);
            Assert.Equal(new[] { 93m, 99.5m, 93m, 14.5m }, afterStreet[Street.Turn]);
            Assert.Equal(new[] { 83m, 99.5m, 83m, 34.5m }, afterStreet[Street.River]);
            Assert.Equal(117.5m, seats["Alice"].Bank);
            Assert.True(seats["Alice"].IsWin);
        }

        [Fact]
        public void EquityOfAcesAgainstKingsPreflopIsAboutEightyOneToNineteenAndTiesAreShared()
        {
            EquitySolverResult[] result = new EquityCalculator().CalculateEquity(new EquitySolverParams
            {
                PlayersCards = new[] { HoleCards.FromCards("AsAh"), HoleCards.FromCards("KsKh") },
                BoardCards = new Card[0],
                Dead = new Card[0]
            });

            EquitySolverResult[] split = new EquityCalculator().CalculateEquity(new EquitySolverParams
            {
                PlayersCards = new[] { HoleCards.FromCards("AsKd"), HoleCards.FromCards("AdKc") },
                BoardCards = CardGroup.Parse("Ah7c2dKs3h"),
                Dead = new Card[0]
            });

            Assert.InRange(result[0].Equity, 0.80, 0.84);
            Assert.InRange(result[1].Equity, 0.16, 0.20);
            Assert.Equal(1.0, result[0].Equity + result[1].Equity, 6);
            Assert.Equal(new[] { 0.5, 0.5 }, split.Select(x => x.Equity));    // same two pair: shared
        }

        // The hand as the site wrote it, kept in an HM3 store's Gamesplayed table.
        private const string StoredText = @"PokerStars Game #1001: No Limit Hold'em ($0.50/$1.00 USD) - 10:11:12 UTC 2026/01/02
Table 'Alpha' 6-max Seat #1 is the button
Seat 1: Alice ($100.00 in chips)
Seat 2: Bob ($100.00 in chips)
Seat 3: Carol ($100.00 in chips)
Bob: posts small blind $0.50
Carol: posts big blind $1.00
*** HOLE CARDS ***
Dealt to Alice [As Kd]
Alice: raises $2.00 to $3.00
Bob: folds
Carol: calls $2.00
*** FLOP *** [Ah 7c 2d]
Carol: checks
Alice: bets $4.00
Carol: calls $4.00
*** TURN *** [Ah 7c 2d] [Ks]
Carol: checks
Alice: checks
*** RIVER *** [Ah 7c 2d Ks] [3h]
Carol: bets $10.00
Alice: calls $10.00
*** SHOW DOWN ***
Carol: shows [Qh Qc] (a pair of Queens)
Alice: shows [As Kd] (two pair, Aces and Kings)
Alice collected $34.50 from pot
*** SUMMARY ***
Total pot $34.50 | Rake $0
Board [Ah 7c 2d Ks 3h]
Seat 1: Alice (button) showed [As Kd] and won ($34.50) with two pair, Aces and Kings
Seat 2: Bob (small blind) folded before Flop
Seat 3: Carol (big blind) showed [Qh Qc] and lost with a pair of Queens";

        // Opens the hand the way ReplayerViewModel.InitHandHistoryAndStats does: the chosen tracker
        // reads the stored text and parses it with its parser factory (the PokerStars parser, whose
        // patterns the build can read).
        private static HandHistory OpenFromTrackerStore(out IUnityContainer container, params byte[][] heroHands)
        {
            string store = HM3StoreFile.Create("replayer", heroHands);
            using (var connection = new SQLiteConnection("Data Source=" + store + ";Version=3"))
            {
                connection.Open();
                var insert = new SQLiteCommand("INSERT INTO Gamesplayed VALUES (@Game, @Site, @Text)", connection);
                insert.Parameters.AddWithValue("@Game", "1001");
                insert.Parameters.AddWithValue("@Site", 2);
                insert.Parameters.AddWithValue("@Text", StoredText);
                insert.ExecuteNonQuery();
            }
            Environment.SetEnvironmentVariable("HM3_DB_PATH", store);
            SelvoLio.HM3.HM3Database.Instance.Initialize();
            container = new UnityContainer();
            ContainerConfiguration.RegisterServices(container);
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            return container.Resolve<ISelvoLio>("HM3").GetHandHistory(2, "1001");
        }

        [Fact]
        public void HandOpenedFromTheTrackerStoreGivesRiverEquityAndExport()
        {
            HandHistory hand = OpenFromTrackerStore(out IUnityContainer container);
            var shown = hand.Players.Where(p => p.hasHoleCards).ToArray();
            EquitySolverResult[] river = container.Resolve<IEquitySolver>().CalculateEquity(new EquitySolverParams
            {
                PlayersCards = shown.Select(p => p.HoleCards).ToArray(),
                BoardCards = hand.CommunityCards.ToArray(),
                Dead = new Card[0]
            });
            var context = new HandContext();
            context.SetCurrentHand(hand);
            context.SetFilter(HandHistorySource.Raw);
            string raw = HandSummaryFormatter.FormatHandSummary(context);
            context.SetFilter(HandHistorySource.TwoPlusTwo);
            string summary = HandSummaryFormatter.FormatHandSummary(context);

            Assert.Equal(new[] { "Alice", "Carol" }, shown.Select(p => p.PlayerName));
            Assert.Equal(new[] { 1.0, 0.0 }, river.Select(x => x.Equity));    // two pair against queens
            Assert.Equal(StoredText, raw);
            // Labels and suit names come from the hidden string table; the ranks of the hero's and
            // of the shown cards are the hand's own, and every dealt street gets a header.
            foreach (string rank in new[] { "A", "K", "Q" })
                Assert.Contains(rank + StringLookup.StringTable.Lookup(662), summary);
            Assert.Equal(3, summary.Split(StringLookup.StringTable.Lookup(20476)).Length - 1);
        }

        [Fact]
        public void HudBoxAndExportShowPercentagesTimesHundredAndNoSampleAsZero()
        {
            HandHistory hand = OpenFromTrackerStore(out IUnityContainer container,
                HM3StoreFile.HandRecord(14, "1", 5, 150), HM3StoreFile.HandRecord(14, "2", 3, -50), HM3StoreFile.HandRecord(14, "3", 3, -50));
            // The seats' stats as ReplayerViewModel.InitHandHistoryAndStats gets them (Hero's, shown at Alice's seat).
            var stats = container.Resolve<LeakBuster.Models.IStatsProvider>().GetPlayersStats(new[] { "Hero" }, 2, container.Resolve<ISelvoLio>("HM3"))["Hero"];
            var hud = stats.Select(s => new LeakBuster.ViewModels.Hud.HudStatViewModel(s)).ToDictionary(s => s.Name, s => s.Value);
            var context = new HandContext();
            context.SetCurrentHand(hand);
            context.SetFilter(HandHistorySource.TwoPlusTwo);
            context.SetLeakStats(new Dictionary<string, IList<ILeakBusterStat>> { ["Alice"] = stats });
            context.SetIsEnabled(true);

            Assert.Equal(33.3m.ToString(), hud["PFR"]);          // raised 1 of 3
            Assert.Equal("0", hud["ThreeBet"]);                  // never faced a raise: no sample
            Assert.Contains("#19462", HandSummaryFormatter.FormatHandSummary(context));   // the seat's stats line
        }
    }
}
