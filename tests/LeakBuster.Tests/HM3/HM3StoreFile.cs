using System;
using System.Data.SQLite;
using System.IO;

namespace LeakBuster.Tests.HM3
{
    /// <summary>
    /// Builds an HM3 SQLite file with the schema shipped with the program: one cash game type
    /// (blinds 25/50 cents, currency EUR), one player "Hero" on site 2, and that player's hand records.
    /// </summary>
    internal static class HM3StoreFile
    {
        public const int GameTypeId = 7;

        public static string Create(string name, params byte[][] handRecords)
        {
            var path = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N") + ".db3");
            using (var conn = new SQLiteConnection("Data Source=" + path + ";Version=3"))
            {
                conn.Open();
                using (var schema = typeof(SelvoLio.HM3.HM3Database).Assembly.GetManifestResourceStream("SelvoLio.HM3.HM3Schema.sql"))
                using (var reader = new StreamReader(schema))
                    new SQLiteCommand(reader.ReadToEnd(), conn).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO Gametypes VALUES (@Id, 0, 2500, 5000, 0, 0, 1, 6)", conn) { Parameters = { new SQLiteParameter("@Id", GameTypeId) } }.ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO Players VALUES (1, 'Hero', 2, 2, 0, 0, '2026-01-01')", conn).ExecuteNonQuery();
                var runit = new MemoryStream();
                foreach (var record in handRecords)
                {
                    runit.WriteByte((byte)(record.Length >> 8));
                    runit.WriteByte((byte)record.Length);
                    runit.Write(record, 0, record.Length);
                }
                var hands = new SQLiteCommand("INSERT INTO Handsplayers VALUES (1, 1, 0, @Runit)", conn);
                hands.Parameters.AddWithValue("@Runit", runit.ToArray());
                hands.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>
        /// One cash hand record of the given version in the field order HM3PlayerHand reads:
        /// preflop only, hole cards, the given preflop action code and net result in cents, and the
        /// hand strings ("&lt;separator&gt;"-joined: slot 1 the first raiser's name).
        /// </summary>
        public static byte[] HandRecord(short version, string gameNumber, byte preflopActionCode, long netWonInCents, byte position = 3, byte facing = 1,
            string handStrings = "")
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            w.Write(version);
            w.Write(1 | 8 | 16);                // hero, actions, hole cards
            w.Write(new DateTime(2026, 1, 2, 20, 15, 0).Ticks);
            w.Write(gameNumber);
            w.Write((byte)2);                   // site
            w.Write(GameTypeId);
            w.Write(0);                         // table
            w.Write(1);                         // player
            w.Write(position);                  // 3 cutoff, 6 big blind
            w.Write((byte)0); w.Write((byte)1); w.Write((byte)4);
            w.Write(10000L);                    // stack
            w.Write(0L);                        // posted
            w.Write(netWonInCents);
            w.Write(facing);                    // action facing the player: 1 unopened, 2 one limper
            w.Write((byte)0); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);
            w.Write((byte)1);                   // max street: preflop
            Bytes(w, preflopActionCode);
            Longs(w, 0L); Longs(w, 0L); Longs(w, 0L);   // preflop bets, raises, calls
            Bytes(w);
            w.Write(0);                         // relative positions: none
            Bytes(w); Bytes(w); Bytes(w); Bytes(w); Bytes(w);
            w.Write((byte)6); w.Write(150L);
            w.Write((byte)0); w.Write(0L); w.Write((byte)0); w.Write("");
            w.Write((byte)0); w.Write(0L); w.Write("");
            w.Write((byte)0); w.Write(0L); w.Write("");
            w.Write((byte)0);
            w.Write(0L);                        // rake
            w.Write((byte)0); w.Write((byte)0); w.Write((short)0); w.Write(0L);
            w.Write(handStrings);               // hand string values
            w.Write(0);                         // subsite
            w.Write((byte)0); w.Write((byte)0); w.Write((byte)0); w.Write((byte)1);
            w.Write((byte)12); w.Write((byte)25);   // hole cards
            Bytes(w);                           // no board
            w.Write(0L);
            w.Write((byte)0); w.Write((byte)0); // 4-bet, 5-bet
            w.Write(0L); w.Write(0L); w.Write(0L); w.Write(0L); w.Write(0L);
            return stream.ToArray();
        }

        private static void Bytes(BinaryWriter w, params byte[] items)
        {
            w.Write(items.Length);
            w.Write(items);
        }

        private static void Longs(BinaryWriter w, params long[] items)
        {
            w.Write(items.Length);
            foreach (var item in items)
                w.Write(item);
        }
    }
}
