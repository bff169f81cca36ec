using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using HandHistories.Objects.Cards;
using ProtoBuf;
using SelvoLio;
using SelvoLio.DH2;
using SelvoLio.DH2.Stats;
using Xunit;

namespace LeakBuster.Tests.Trackers
{
    public class DH2TrackerTests
    {
        private static byte[] ToBytes<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static DHPlayerHand Hand(string game, Street maxStreet, long wonInCents)
        {
            return new DHPlayerHand
            {
                PlayerId = 3, GameNumber = game, PokerSiteId = 400, GametypeId = 1, HoleCards = "AhKd", BoardCards = "2c7d9h",
                TimestampUtc = new DateTime(2020, 1, 1), Position = SelvoLio.DH2.EnumPosition.BTN, MaxStreetSeen = maxStreet,
                Totalamountwonincents = wonInCents, NumberOfPlayersBitMask = 6
            };
        }

        [Fact]
        public void DH2_LoadsThePlayersHandsFromTheStore_AndComputesStats()
        {
            string file = Path.Combine(Path.GetTempPath(), "lb-dh2-" + Guid.NewGuid().ToString("N") + ".db");
            Environment.SetEnvironmentVariable("LEAKBUSTER_DH2_DB", file);
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "CREATE TABLE players (player_id INTEGER, playername TEXT, pokersite_id INTEGER);"
                    + "CREATE TABLE playerhands (player_id INTEGER, hand BLOB); CREATE TABLE gametypes (gametype_id INTEGER, gametype BLOB);"
                    + "CREATE TABLE handhistories (pokersite_id INTEGER, gamenumber TEXT, handhistory TEXT);"
                    + "CREATE TABLE currentplayer (playername TEXT, pokersite_id INTEGER);"
                    + "INSERT INTO players VALUES (3, 'Hero', 400), (4, 'Villain', 400);";
                command.ExecuteNonQuery();
                var insert = connection.CreateCommand();
                insert.CommandText = "INSERT INTO gametypes VALUES (1, @g)";
                insert.Parameters.AddWithValue("@g", ToBytes(new Gametypes { GametypeId = 1, Smallblindincents = 25, Bigblindincents = 50, Tablesize = 6 }));
                insert.ExecuteNonQuery();
                var hands = new[] { Hand("1", Street.Showdown, 400), Hand("2", Street.Flop, -150), Hand("3", Street.Preflop, -50) };
                foreach (var hand in hands)
                {
                    insert = connection.CreateCommand();
                    insert.CommandText = "INSERT INTO playerhands VALUES (@p, @h)";
                    insert.Parameters.AddWithValue("@p", hand.GameNumber == "3" ? 4 : 3);
                    insert.Parameters.AddWithValue("@h", ToBytes(hand));
                    insert.ExecuteNonQuery();
                }
            }

            ISelvoLio repository = new DH2Repository();
            var loaded = repository.GetPlayerHands("Hero", 400, false).ToList();
            var heroHands = loaded.Select(x => (DHPlayerHand)x.OriginalHand).ToList();
            // The DH2 report collects its stats by scanning the program's types, which the Linux test
            // host cannot load (WPF): the stats are given to Indicators here.
            var indicators = new Indicators();
            indicators.AddStats(new DHBaseStat[] { new NetAmountWonStat(), new WentToShowdownStat() });
            indicators.ProcessPlayerHands(heroHands);

            Assert.Equal(new[] { "1", "2" }, heroHands.Select(x => x.GameNumber).ToArray());
            Assert.All(loaded, x => Assert.False(((LeakBusterHand)x).Invalid));
            Assert.Equal(2.5m, indicators.GetStatValue<decimal>("NetAmountWon"));
            Assert.Equal(0.5, indicators.GetStatValue<double>("WentToShowdown"));
        }
    }
}
