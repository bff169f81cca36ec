using System;
using System.Collections.Concurrent;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using HandHistories.Objects.Cards;
using ProtoBuf;
using SelvoLio;
using SelvoLio.DH2;
using SelvoLio.DH2.Stats;
using Unity;
using Xunit;

namespace LeakBuster.Tests.Trackers
{
    [Collection("ServiceLocator")]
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

        private static DHPlayerHand Hand(string game, Street maxStreet, long wonInCents, SelvoLio.DH2.EnumPosition position = SelvoLio.DH2.EnumPosition.BTN, long calledInCents = 0)
        {
            return new DHPlayerHand
            {
                PlayerId = 3, GameNumber = game, PokerSiteId = 400, GametypeId = 1, HoleCards = "AhKd", BoardCards = "2c7d9h",
                TimestampUtc = new DateTime(2020, 1, 1), Position = position, MaxStreetSeen = maxStreet,
                Totalamountwonincents = wonInCents, NumberOfPlayersBitMask = 5, CallAmountPreflopInCents = calledInCents
            };
        }

        /// <summary>
        /// A DH2 store of two players, Hero (3) and Villain (4), holding the given hands (game "3" is
        /// Villain's); the DH2 repository over it.
        /// </summary>
        private static ISelvoLio Store(params DHPlayerHand[] hands)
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
                    + "INSERT INTO players VALUES (3, 'Hero', 400), (4, 'Villain', 400); INSERT INTO currentplayer VALUES ('Hero', 400);";
                command.ExecuteNonQuery();
                var insert = connection.CreateCommand();
                insert.CommandText = "INSERT INTO gametypes VALUES (1, @g)";
                insert.Parameters.AddWithValue("@g", ToBytes(new Gametypes { GametypeId = 1, PokergametypeId = (short)global::HandHistories.Objects.GameDescription.GameType.NoLimitHoldem, Smallblindincents = 10, Bigblindincents = 25, Tablesize = 6 }));
                insert.ExecuteNonQuery();
                foreach (var hand in hands)
                {
                    insert = connection.CreateCommand();
                    insert.CommandText = "INSERT INTO playerhands VALUES (@p, @h)";
                    insert.Parameters.AddWithValue("@p", hand.GameNumber == "3" ? 4 : 3);
                    insert.Parameters.AddWithValue("@h", ToBytes(hand));
                    insert.ExecuteNonQuery();
                }
            }
            return new DH2Repository();
        }

        /// <summary>
        /// The DH2 report builds its stat table by scanning the program's types (DH2Stats), which the
        /// Linux test host cannot all load (WPF): the table is filled here, as the scan does, from the
        /// types it can load. The rest of the report runs as written.
        /// </summary>
        private static void LoadStatTable()
        {
            Type[] types;
            try { types = typeof(DHBaseStat).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var stats = types.Where(t => t.IsSubclassOf(typeof(DHBaseStat)) && t.GetCustomAttribute<DHStatAttribute>() != null).Select(DHBaseStat.Create);
            typeof(DHBaseStat).Assembly.GetType("SelvoLio.DH2.Stats.DH2Stats").GetField("_dicStats", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new ConcurrentDictionary<string, DHBaseStat>(stats.ToDictionary(x => x.Name, x => x)));
        }

        [Fact]
        public void DH2_LoadsThePlayersHandsFromTheStore_AndComputesStats()
        {
            ISelvoLio repository = Store(Hand("1", Street.Showdown, 400), Hand("2", Street.Flop, -150), Hand("3", Street.Preflop, -50));
            LoadStatTable();

            var loaded = repository.GetPlayerHands("Hero", 400, false).ToList();
            var stats = repository.ProcessPlayerHands(loaded, "Stats: Stat.NetAmountWon, Stat.WentToShowdown").Single().Item2;

            Assert.Equal(new[] { "1", "2" }, loaded.Select(x => ((DHPlayerHand)x.OriginalHand).GameNumber).ToArray());
            Assert.All(loaded, x => Assert.False(((LeakBusterHand)x).Invalid));
            Assert.Equal(new object[] { 2.5m, 0.5 }, stats.Select(x => x.Value).ToArray());
        }

        [Fact]
        public void DH2_SeatPresetGivesOneGroupPerSeat()
        {
            ISelvoLio repository = Store(Hand("1", Street.Showdown, 400), Hand("2", Street.Flop, -150, SelvoLio.DH2.EnumPosition.UTG), Hand("4", Street.Preflop, -50, SelvoLio.DH2.EnumPosition.UTG_1));
            LoadStatTable();

            var groups = repository.ProcessPlayerHands(repository.GetPlayerHands("Hero", 400, false).ToList(), "Stats: Stat.Position, Stat.NetAmountWon")
                .ToDictionary(g => g.Item1, g => g.Item2[1].Value);

            Assert.Equal(new[] { "BTN", "EP" }, groups.Keys.OrderBy(k => k));
            Assert.Equal(4m, groups["BTN"]);
            Assert.Equal(-2m, groups["EP"]);
        }

        [Fact]
        public void DH2_RaiseStealBB_CountsTheBigBlindsStealSpots()
        {
            // Button steals: the big blind reraises one and folds one; the small blind calls one.
            DHPlayerHand Steal(string game, SelvoLio.DH2.EnumPosition position, string actions)
            {
                var hand = Hand(game, Street.Preflop, 0, position);
                hand.PreflopFacingAction = EnumFacingPreflop.Raiser;
                hand.FirstRaiserPosition = SelvoLio.DH2.EnumPosition.BTN;
                hand.PreflopActions = actions;
                return hand;
            }
            ISelvoLio repository = Store(Steal("1", SelvoLio.DH2.EnumPosition.BB, "R"), Steal("2", SelvoLio.DH2.EnumPosition.BB, "F"), Steal("4", SelvoLio.DH2.EnumPosition.SB, "C"));
            LoadStatTable();

            var stat = repository.ProcessPlayerHands(repository.GetPlayerHands("Hero", 400, false).ToList(), "Stats: Stat.RaiseStealBB").Single().Item2.Single();

            Assert.Equal(0.5, stat.Value);
        }

        [Fact]
        public void DH2_AnalysisReadsThePresetStats_SampleWinrateAndSeatVpip()
        {
            // At 0.10/0.25, five seated: +4, -2 and 0 big blinds on the button (two played), -3 and -1
            // in the big blind (one played); game "3" is Villain's.
            Store(Hand("1", Street.Showdown, 100, calledInCents: 25), Hand("2", Street.Flop, -50, calledInCents: 50), Hand("6", Street.Preflop, 0),
                Hand("4", Street.Flop, -75, SelvoLio.DH2.EnumPosition.BB, 50), Hand("5", Street.Preflop, -25, SelvoLio.DH2.EnumPosition.BB));
            LoadStatTable();
            var container = Analysis.RunAnalysisTests.Program(SelvoLioType.DH_20_3);

            Analysis.RunAnalysisTests.RunAnalysis(container, sixMax: true);

            Analysis.RunAnalysisTests.AssertFiveHandSeatReport(container);
        }
    }
}
