using System;
using System.IO;
using System.Linq;
using Npgsql;
using SelvoLio;
using SelvoLio.Configuration;
using SelvoLio.PT4;
using Xunit;

namespace LeakBuster.Tests.Trackers
{
    public class PT4TrackerTests
    {
        /// <summary>
        /// PT4 reaches the local PostgreSQL database the settings point at; its player query text
        /// is hidden in the string table, so the server refuses the query and the run stops there.
        /// </summary>
        [Fact]
        public void PT4_ConnectsToTheConfiguredDatabase_AndStopsAtTheHiddenPlayerQuery()
        {
            var server = new NpgsqlConnectionStringBuilder { Host = "localhost", Port = 5432, Username = "postgres", Password = "postgres", Database = "postgres" };
            using (var admin = new NpgsqlConnection(server.ConnectionString))
            {
                admin.Open();
                new NpgsqlCommand("DROP DATABASE IF EXISTS leakbuster_trk_pt4", admin).ExecuteNonQuery();
                new NpgsqlCommand("CREATE DATABASE leakbuster_trk_pt4", admin).ExecuteNonQuery();
            }
            string config = Path.Combine(Path.GetTempPath(), "lb-pt4-" + Guid.NewGuid().ToString("N") + ".cfg");
            File.WriteAllText(config, string.Empty);
            Environment.SetEnvironmentVariable("LEAKBUSTER_PT4_CONFIG", config);
            server.Database = "leakbuster_trk_pt4";
            ConnectionSettings.GetInstance().SetConnectionString(server.ConnectionString);

            ISelvoLio repository = new PT4Repository();
            var error = Assert.Throws<PostgresException>(() => repository.GetPlayerHands("Hero", 400, false).ToList());

            Assert.Equal(PostgresErrorCodes.SyntaxError, error.SqlState);
        }

        /// <summary>
        /// The PT4 report over hands, asked with a stat preset: flop aggression counts a bet or raise
        /// on the flop over the flops seen (a hand that ended preflop is no chance); a preset stat
        /// with no PT4 class is skipped.
        /// </summary>
        [Fact]
        public void PT4Report_ComputesThePresetsFlopAggressionOverHands()
        {
            var hands = new[] { "B", "XR", "XC", "X" }.Select(flop => new LeakBusterHand { MaxStreetSeen = StreetType.Flop, FlopActionsString = flop }).ToList();
            hands.Add(new LeakBusterHand { MaxStreetSeen = StreetType.Preflop, PreflopActionsString = "F" });

            var stats = new PT4Repository().ProcessPlayerHands(hands, "Name: Preset\n\nStats: Stat.FlopAggPct, Stat.NoSuchStat").Single().Item2;

            Assert.Equal(0.5m, Assert.Single(stats).Value);
        }

        /// <summary>
        /// The card numbers of a PT4 row (1..52) are remapped into the program's suit order; the
        /// last rank of each suit (13, 26, 39, 52) keeps its rank and moves with its suit.
        /// </summary>
        [Fact]
        public void PT4RowCards_MapTheLastRankOfEachSuit()
        {
            var row = new System.Collections.Generic.Dictionary<string, object>
            {
                ["holecard_1"] = 13, ["holecard_2"] = 26, ["card_1"] = 39, ["card_2"] = 52, ["card_3"] = 1,
            };

            Assert.Equal(new short[] { 26, 13 }, DicExtension.GetHoleCardValues(row));
            Assert.Equal(new short[] { 39, 52, 14 }, DicExtension.GetBoardCards(row));
        }
    }
}
