using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using SelvoLio;
using SelvoLio.DH;
using Unity;
using Xunit;

namespace LeakBuster.Tests.Trackers
{
    [Collection("ServiceLocator")]
    public class DHTrackerTests
    {
        private static Playerstatistic Hand(long game, int vpip, int pfr, decimal netWon, EnumPosition position = EnumPosition.BTN)
        {
            return new Playerstatistic
            {
                PlayerId = 7, PlayerName = "Hero", PokersiteId = 400, GameNumber = game, Time = new DateTime(2018, 5, 1),
                SmallBlind = 0.1m, BigBlind = 0.25m, NetWon = netWon, Vpiphands = vpip, Pfrhands = pfr, Cards = "AhKd", Board = string.Empty,
                Position = position, FacingPreflop = EnumFacingPreflop.Unopened,
                PokergametypeId = (int)global::HandHistories.Objects.GameDescription.GameType.NoLimitHoldem, Numberofplayers = 5, MaxPlayers = 6
            };
        }

        private static string ToLine(Playerstatistic stat)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, stat);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// A new DH store (LEAKBUSTER_DH_PATH) holding one .pstat file of the given lines per player id.
        /// </summary>
        private static void Store(params (int PlayerId, IEnumerable<string> Lines)[] players)
        {
            string root = Path.Combine(Path.GetTempPath(), "lb-dh-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LEAKBUSTER_DH_PATH", root);
            foreach (var player in players)
            {
                string folder = Directory.CreateDirectory(Path.Combine(root, "Players", player.PlayerId.ToString())).FullName;
                File.WriteAllLines(Path.Combine(folder, "201805.pstat"), player.Lines);
            }
        }

        [Fact]
        public void DH_LoadsThePlayersPstatHands_SkipsABadLine_AndComputesStats()
        {
            var lines = new[] { Hand(1, 1, 1, 2.5m), Hand(2, 1, 0, -1m), Hand(3, 0, 0, -0.5m), Hand(4, 0, 0, 0m) }.Select(ToLine).ToList();
            lines.Insert(2, "not a hand");
            Store((7, lines));

            ISelvoLio repository = new DHRepository();
            var hands = repository.GetPlayerHands("Hero", 400, false).ToList();
            var stats = repository.ProcessPlayerHands(hands, "Name: Statistics (short)\nId: Statistics (short)\n\nStats: Stat.TotalHands, Stat.VPIP, Stat.PFR, Stat.NetAmountWon, Stat.Position").Single().Item2;

            Assert.Equal(4, hands.Count);
            Assert.All(hands, x => Assert.False(((LeakBusterHand)x).Invalid));
            Assert.Equal(new object[] { 4, 0.5m, 0.25m, 1m }, stats.Select(x => x.Value).ToArray());
        }

        [Fact]
        public void DH_SeatPresetGivesOneGroupPerSeat()
        {
            Store((7, new[] { Hand(1, 1, 1, 2.5m), Hand(2, 0, 0, -1m, EnumPosition.UTG_1), Hand(3, 1, 0, -1m, EnumPosition.BB), Hand(4, 0, 0, -0.5m, EnumPosition.BB) }.Select(ToLine)));

            ISelvoLio repository = new DHRepository();
            var groups = repository.ProcessPlayerHands(repository.GetPlayerHands("Hero", 400, false).ToList(), "Stats: Stat.Position, Stat.TotalHands, Stat.VPIP")
                .ToDictionary(g => g.Item1, g => g.Item2.Select(x => x.Value).ToArray());

            Assert.Equal(new[] { "BB", "BTN", "EP" }, groups.Keys.OrderBy(k => k));
            Assert.Equal(new object[] { 2, 0.5m }, groups["BB"]);
            Assert.Equal(new object[] { 1, 0m }, groups["EP"]);
        }

        [Fact]
        public void DH_AnalysisReadsThePresetStats_SampleWinrateAndSeatVpip()
        {
            // Five hands at 0.10/0.25, five seated: +4, -2 and 0 big blinds on the button (two played),
            // -3 and -1 in the big blind (one played).
            Store((7, new[] { Hand(1, 1, 1, 1m), Hand(2, 1, 0, -0.5m), Hand(3, 0, 0, 0m), Hand(4, 1, 0, -0.75m, EnumPosition.BB), Hand(5, 0, 0, -0.25m, EnumPosition.BB) }.Select(ToLine)));
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("LEAKBUSTER_DH_PATH"), "currentplayer.txt"), "Hero|400");
            var container = Analysis.RunAnalysisTests.Program(SelvoLioType.DH);

            Analysis.RunAnalysisTests.RunAnalysis(container, sixMax: true);

            Analysis.RunAnalysisTests.AssertFiveHandSeatReport(container);
        }

        [Fact]
        public void DH_IndexSkipsAnUndecodableFirstLine_AndListsTheOtherPlayers()
        {
            Store((7, new[] { ToLine(Hand(1, 1, 1, 2.5m)) }), (8, new[] { "not a hand" }));

            DHManager.Get.ForceRebuild();

            Assert.Equal(new[] { "Hero|400" }, DHIndex.Get.Players.Keys);
        }

        [Fact]
        public void DH_FacingAThreeBetReadsAsTwoOrMoreRaisers()
        {
            var hand = Hand(1, 1, 0, -1m);
            hand.FacingPreflop = EnumFacingPreflop.ThreeBet;
            Store((7, new[] { ToLine(hand) }));

            var read = (LeakBusterHand)new DHRepository().GetPlayerHands("Hero", 400, false).Single();

            Assert.Equal(PreflopActionFacingPlayerType.TwoOrMoreRaisers, read.PreflopActionFacingPlayer);
        }
    }
}
