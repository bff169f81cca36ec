using System;
using System.Linq;
using SelvoLio.HM3;
using Xunit;

namespace LeakBuster.Tests.HM3
{
    public class HM3RepositoryTests
    {
        private const byte Raise = 5, Call = 3;   // action codes of "R" and "C"

        [Fact]
        public void PlayerHandsGiveStatsFromTheStore()
        {
            Environment.SetEnvironmentVariable("HM3_DB_PATH", HM3StoreFile.Create("hm3-stats",
                HM3StoreFile.HandRecord(14, "1001", Raise, 150),
                HM3StoreFile.HandRecord(14, "1002", Call, -50)));
            HM3Database.Instance.Initialize();
            var player = PokerManager.Instance.Players["Hero_2"];
            var blob = HM3Database.Instance.GetPlayerHands(player.PlayerId).Single();
            var len = (blob[0] << 8) + blob[1];
            var hands = new[] { new HM3PlayerHand(blob.Skip(2).Take(len).ToArray()), new HM3PlayerHand(blob.Skip(4 + len).ToArray()) };

            var groups = new ReportBuilder("Stats=StatPFR,StatBigBlindsPer100\nReportType=cash").ProcessPlayerHands(hands);

            var stats = Assert.Single(groups).Item2;
            Assert.Equal(0.5m, stats[0].Value);          // raised 1 of 2 hands
            Assert.Equal(100m, stats[1].Value);          // (+3 BB - 1 BB) over 2 hands, per 100
        }
    }
}
