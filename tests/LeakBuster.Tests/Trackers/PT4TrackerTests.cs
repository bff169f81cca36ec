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
        /// A PT4 stat over hands: flop aggression counts a bet or raise on the flop over the flops
        /// seen; a hand that ended preflop is no chance.
        /// </summary>
        [Fact]
        public void PT4FlopAggression_CountsFlopBetsAndRaisesOverFlopsSeen()
        {
            var stat = new StatFlopAggPct();
            foreach (var flop in new[] { "B", "XR", "XC", "X" })
            {
                stat.ProcessPlayerHand(new LeakBusterHand { MaxStreetSeen = StreetType.Flop, FlopActionsString = flop });
            }
            stat.ProcessPlayerHand(new LeakBusterHand { MaxStreetSeen = StreetType.Preflop, PreflopActionsString = "F" });

            Assert.Equal(0.5m, stat.Value);
        }
    }
}
