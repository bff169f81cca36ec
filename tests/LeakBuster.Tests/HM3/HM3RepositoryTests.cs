using System;
using System.Linq;
using SelvoLio;
using SelvoLio.HM3;
using Xunit;

namespace LeakBuster.Tests.HM3
{
    [Collection("ServiceLocator")]
    public class HM3RepositoryTests
    {
        private const byte Raise = 5, Call = 3;   // action codes of "R" and "C"

        private static ISelvoLio RepositoryOver(string storeFile)
        {
            Environment.SetEnvironmentVariable("HM3_DB_PATH", storeFile);
            return new HM3Repository();
        }

        [Fact]
        public void CurrentPlayerHandsGiveStatsFromTheStore()
        {
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-stats",
                HM3StoreFile.HandRecord(14, "1001", Raise, 150),
                HM3StoreFile.HandRecord(14, "1002", Call, -50)));

            var hands = repository.GetCurrentPlayerHands().ToList();
            var groups = repository.ProcessPlayerHands(hands, "Name: Statistics\nStats: Stat.PFR, Stat.BigBlindsPer100");   // a stat preset

            Assert.Equal(2, hands.Count);
            var stats = Assert.Single(groups).Item2;
            Assert.Equal(0.5m, stats[0].Value);          // raised 1 of 2 hands
            Assert.Equal(100m, stats[1].Value);          // (+3 BB - 1 BB) over 2 hands, per 100
        }

        [Fact]
        public void SeatPresetGivesOneGroupPerSeat()
        {
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-seats",
                HM3StoreFile.HandRecord(14, "3001", Raise, 150, 3, 2),
                HM3StoreFile.HandRecord(14, "3002", Call, -50, 6)));

            var groups = repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(), "Stats: Stat.Position, Stat.PFR, Stat.COLPFR")
                .ToDictionary(g => g.Item1, g => g.Item2);

            Assert.Equal(new[] { "BB", "CO" }, groups.Keys.OrderBy(k => k));
            Assert.Equal(1m, groups["CO"][1].Value);
            Assert.Equal(0m, groups["BB"][1].Value);
            Assert.Equal(1m, groups["CO"][2].Value);     // CO raised over a limper
        }

        [Fact]
        public void RecordOfNewerVersionIsSkipped()
        {
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-version",
                HM3StoreFile.HandRecord(15, "2001", Raise, 150),
                HM3StoreFile.HandRecord(14, "2002", Call, -50)));

            HM3Database.Instance.Initialize();

            var hand = Assert.Single(repository.GetPlayerHands("Hero", 2, false));

            Assert.Equal(-0.5m, hand.NetAmountWon);
        }
    }
}
