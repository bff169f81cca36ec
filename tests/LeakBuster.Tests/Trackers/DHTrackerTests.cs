using System;
using System.IO;
using System.Linq;
using ProtoBuf;
using SelvoLio;
using SelvoLio.DH;
using Xunit;

namespace LeakBuster.Tests.Trackers
{
    public class DHTrackerTests
    {
        private static Playerstatistic Hand(long game, int vpip, int pfr, decimal netWon)
        {
            return new Playerstatistic
            {
                PlayerId = 7, PlayerName = "Hero", PokersiteId = 400, GameNumber = game, Time = new DateTime(2018, 5, 1),
                BigBlind = 0.5m, NetWon = netWon, Vpiphands = vpip, Pfrhands = pfr, Cards = "AhKd", Board = string.Empty,
                Position = EnumPosition.BTN, FacingPreflop = EnumFacingPreflop.Unopened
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

        [Fact]
        public void DH_LoadsThePlayersPstatHands_SkipsABadLine_AndComputesStats()
        {
            string root = Path.Combine(Path.GetTempPath(), "lb-dh-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("LEAKBUSTER_DH_PATH", root);
            string folder = Directory.CreateDirectory(Path.Combine(root, "Players", "7")).FullName;
            var lines = new[] { Hand(1, 1, 1, 2.5m), Hand(2, 1, 0, -1m), Hand(3, 0, 0, -0.5m), Hand(4, 0, 0, 0m) }.Select(ToLine).ToList();
            lines.Insert(2, "not a hand");
            File.WriteAllLines(Path.Combine(folder, "201805.pstat"), lines);

            ISelvoLio repository = new DHRepository();
            var hands = repository.GetPlayerHands("Hero", 400, false).ToList();
            var stats = repository.ProcessPlayerHands(hands, "Name: Statistics (short)\nId: Statistics (short)\n\nStats: Stat.TotalHands, Stat.VPIP, Stat.PFR, Stat.NetAmountWon, Stat.Position").Single().Item2;

            Assert.Equal(4, hands.Count);
            Assert.All(hands, x => Assert.False(((LeakBusterHand)x).Invalid));
            Assert.Equal(new object[] { 4, 0.5m, 0.25m, 1m }, stats.Select(x => x.Value).ToArray());
        }
    }
}
