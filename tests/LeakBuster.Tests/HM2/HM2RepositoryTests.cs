using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Npgsql;
using SelvoLio;
using SelvoLio.HM2;
using Xunit;

namespace LeakBuster.Tests.HM2
{
    /// <summary>
    /// An HM2 database in the local PostgreSQL (the shipped schema, two players) and a backup file of
    /// four made-up hands of the current player plus one malformed line, read through ISelvoLio "HM2".
    /// </summary>
    public class HM2RepositoryTests
    {
        private const string Database = "leakbuster_hm2_tests";
        private static readonly object setUpLock = new object();
        private static bool setUp;

        // position (3 cutoff, 4 button, 6 big blind), preflop situation (1 unopened, 4 raiser),
        // preflop bet and call in cents
        private static readonly int[][] heroHands =
        {
            new[] { 3, 1, 300, 0 },   // cutoff opens: VPIP, steal
            new[] { 4, 1, 0, 0 },     // button folds
            new[] { 6, 4, 0, 200 },   // big blind calls a raise: VPIP
            new[] { 3, 1, 0, 0 },     // cutoff folds: a steal chance not taken
        };

        private static ISelvoLio Repository()
        {
            lock (setUpLock)
            {
                if (!setUp)
                {
                    CreateDatabase();
                    setUp = true;
                }
            }
            return new HM2Repository();
        }

        private static void CreateDatabase()
        {
            string server = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;";
            using (var con = new NpgsqlConnection(server + "Database=postgres"))
            {
                con.Open();
                new NpgsqlCommand("DROP DATABASE IF EXISTS " + Database + " WITH (FORCE)", con).ExecuteNonQuery();
                new NpgsqlCommand("CREATE DATABASE " + Database, con).ExecuteNonQuery();
            }
            string backupFolder = Path.Combine(Path.GetTempPath(), "leakbuster-hm2-tests");
            string handsFolder = Path.Combine(backupFolder, Database, "HandHistories", "2", "Hero");
            if (Directory.Exists(backupFolder))
            {
                Directory.Delete(backupFolder, true);
            }
            Directory.CreateDirectory(handsFolder);
            File.WriteAllLines(Path.Combine(handsFolder, "hands.txt"),
                heroHands.Select((h, i) => HandLine(i, h[0], h[1], h[2], h[3])).Concat(new[] { "not,a,hand" }));

            using (var con = new NpgsqlConnection(server + "Database=" + Database))
            {
                con.Open();
                using (var schema = typeof(HM2Repository).Assembly.GetManifestResourceStream("SelvoLio.HM2.HM2Schema.sql"))
                {
                    new NpgsqlCommand(new StreamReader(schema).ReadToEnd(), con).ExecuteNonQuery();
                }
                var insert = new NpgsqlCommand(
                    "INSERT INTO settings VALUES ('CurrentPlayer', 'Hero_2'), ('BackupFolder', @folder);" +
                    "INSERT INTO Tables VALUES (1, 'Table 1');" +
                    "INSERT INTO GameInfos VALUES (1, 0, 100, 0, false, 0, 50, 6);" +
                    "INSERT INTO Players VALUES (1, 'Hero', 2, 4, 0, 0), (2, 'Villain', 2, 4, 0, 0);", con);
                insert.Parameters.AddWithValue("folder", backupFolder);
                insert.ExecuteNonQuery();
            }

            Environment.SetEnvironmentVariable("HM2_DB_Host", "127.0.0.1");
            Environment.SetEnvironmentVariable("HM2_DB_Port", "5432");
            Environment.SetEnvironmentVariable("HM2_DB_UserName", "postgres");
            Environment.SetEnvironmentVariable("HM2_DB_UserPassword", "postgres");
            Environment.SetEnvironmentVariable("HM2_DB_Name", Database);
        }

        /// <summary>
        /// One backup-file line of a preflop-only cash hand at game type 1 (0.50/1 NL), site 2.
        /// </summary>
        private static string HandLine(int index, int position, int situation, int betInCents, int callInCents)
        {
            var fields = Enumerable.Repeat(string.Empty, 62).ToArray();
            new[] { "2024", "1", "2", "12", "0", index.ToString() }.CopyTo(fields, 0);
            fields[6] = (1000 + index).ToString();
            fields[8] = "2";
            fields[9] = "1";
            fields[10] = "1";
            fields[11] = "1";
            fields[12] = position.ToString();
            fields[13] = fields[14] = fields[20] = fields[21] = fields[45] = fields[46] = fields[47] = fields[48] = "0";
            fields[15] = "1";
            fields[16] = fields[17] = "10000";
            fields[18] = "0|13";
            fields[22] = situation.ToString();
            fields[23] = "1";
            fields[24] = betInCents.ToString();
            fields[25] = callInCents.ToString();
            fields[36] = "6";
            fields[41] = "150";
            fields[52] = fields[53] = fields[55] = "0";
            fields[61] = "1";
            return string.Join(",", fields);
        }

        [Fact]
        public void CurrentPlayerHandsGivePresetStatsVpipAndSteal()
        {
            ISelvoLio repository = Repository();

            List<ILeakBusterHand> hands = repository.GetCurrentPlayerHands().ToList();
            List<Tuple<string, List<ILeakBusterStat>>> report = repository.ProcessPlayerHands(hands, "Name: Test\nId: 1\n\nStats: Stat.VPIP, Stat.COSteal").ToList();

            Assert.Equal("Hero", repository.GetCurrentPlayerName());
            Assert.Equal(4, hands.Count);
            Assert.Single(report);
            Assert.Equal(new object[] { 0.5m, 0.5m }, report[0].Item2.Select(s => s.Value).ToArray());
        }

        [Fact]
        public void SeatPresetGivesOneGroupPerSeat()
        {
            ISelvoLio repository = Repository();

            var groups = repository.ProcessPlayerHands(repository.GetCurrentPlayerHands().ToList(), "Stats: Stat.Position, Stat.VPIP")
                .ToDictionary(g => g.Item1, g => g.Item2[1].Value);

            Assert.Equal(new[] { "BB", "BTN", "CO" }, groups.Keys.OrderBy(k => k));
            Assert.Equal(0.5m, groups["CO"]);
            Assert.Equal(1m, groups["BB"]);
        }

        [Fact]
        public void UnknownPlayerHasNoHands()
        {
            ISelvoLio repository = Repository();
            repository.GetCurrentPlayerHands().ToList();

            Assert.Empty(repository.GetPlayerHands("Nobody", 2, false));
        }

        [Fact]
        public void RiverMadeHandValueNamesOnlyTheKickerTheHandHas()
        {
            ISelvoLio repository = Repository();
            repository.GetCurrentPlayerHands().ToList();
            string villainFolder = VillainFolder();
            // river made hands (MadeHandType): 27 second pair non-ace kicker, 29 bottom pair
            // non-ace kicker, 26 second pair ace kicker
            File.WriteAllLines(Path.Combine(villainFolder, "river-made-hands.txt"),
                new[] { RiverHandLine(0, 3, 27), RiverHandLine(1, 4, 29), RiverHandLine(2, 6, 26) });

            var hands = repository.GetPlayerHands("Villain", 2, false).Where(h => h.GameNumber >= 27000 && h.GameNumber < 27100).ToList();
            var groups = repository.ProcessPlayerHands(hands, "Stats: Stat.Position, Stat.RiverMadeHandValue")
                .ToDictionary(g => g.Item1, g => g.Item2[1].Value);

            Assert.Equal(3, hands.Count);
            Assert.Equal("SecondPairNonAceKicker", groups["CO"]);
            Assert.Equal("BottomPairNonAceKicker", groups["BTN"]);
            Assert.Equal("SecondPairAceKicker", groups["BB"]);
        }

        /// <summary>
        /// The villain's hand-history folder in the test store, created.
        /// </summary>
        private static string VillainFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "leakbuster-hm2-tests", Database, "HandHistories", "2", "Villain");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A hand line of the villain that reaches the river, with the river made-hand value given.
        /// </summary>
        private static string RiverHandLine(int index, int position, int riverMadeHand)
        {
            string[] fields = HandLine(index, position, 1, 0, 0).Split(',');
            fields[6] = (27000 + index).ToString();
            fields[11] = "2";
            fields[23] = "1|1|1|1";
            fields[24] = fields[25] = "0|0|0|0";
            fields[33] = "0|0|" + riverMadeHand;
            fields[57] = "20|21|22|23|24";
            fields[61] = "4";
            return string.Join(",", fields);
        }

        [Fact]
        public void RakedHandStatsCountFromTheirCentThresholds()
        {
            ISelvoLio repository = Repository();
            repository.GetCurrentPlayerHands().ToList();
            string folder = VillainFolder();
            string file = Path.Combine(folder, "raked.txt");
            // rake in cents (field 45): 0.05, 0.15, 0.25 and 1.50
            File.WriteAllLines(file, new[] { 5, 15, 25, 150 }.Select((rake, i) =>
            {
                string[] fields = HandLine(10 + i, 3, 1, 0, 0).Split(',');
                fields[45] = rake.ToString();
                return string.Join(",", fields);
            }));
            try
            {
                List<ILeakBusterHand> hands = repository.GetPlayerHands("Villain", 2, false).Where(h => h.GameNumber >= 1010 && h.GameNumber < 1014).ToList();
                var report = repository.ProcessPlayerHands(hands,
                    "Stats: Stat.RakedHands, Stat.RakedHands100Plus, Stat.RakedHands200Plus, Stat.RakedHands25Plus, Stat.RakedHands40Plus").ToList();

                Assert.Equal(4, hands.Count);
                Assert.Equal(new object[] { 4, 3, 2, 2, 1 }, report.Single().Item2.Select(s => s.Value).ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void VillainHandsGiveEvBbPer100AndAllInPreflopShare()
        {
            ISelvoLio repository = Repository();
            repository.GetCurrentPlayerHands().ToList();
            // position, preflop situation, call in cents, net won in cents, all-in street (1 preflop)
            int[][] villainHands =
            {
                new[] { 6, 4, 200, 300, 0 },   // big blind calls a raise, wins 3 BB
                new[] { 6, 4, 0, -100, 0 },    // big blind folds to a raise, loses 1 BB
                new[] { 3, 1, 0, 0, 0 },       // cutoff folds
                new[] { 4, 4, 200, 0, 1 },     // button calls all in preflop, breaks even
            };
            string folder = VillainFolder();
            File.WriteAllLines(Path.Combine(folder, "ev-bb-per-100.txt"), villainHands.Select((h, i) =>
            {
                string[] fields = HandLine(40 + i, h[0], h[1], 0, h[2]).Split(',');
                fields[21] = h[3].ToString();
                fields[47] = h[4].ToString();
                return string.Join(",", fields);
            }));

            List<ILeakBusterHand> hands = repository.GetPlayerHands("Villain", 2, false).Where(h => h.GameNumber >= 1040 && h.GameNumber < 1044).ToList();
            List<ILeakBusterStat> stats = repository.ProcessPlayerHands(hands, "Stats: Stat.EVBBPer100, Stat.AllInPreflop").Single().Item2;

            // 2 BB over 4 hands is 50 BB per 100 hands; 1 all-in of 4 playable hands is the
            // fraction 0.25, which the display shows as 25%.
            Assert.Equal(4, hands.Count);
            Assert.Equal(new object[] { 50d, 0.25m }, stats.Select(s => s.Value).ToArray());
        }

        /// <summary>
        /// An HM2 player hand whose members read the given values, every other member its type's
        /// default (strings empty): the input of one stat's ProcessPlayerHand.
        /// </summary>
        public class FakeHand : DispatchProxy
        {
            private Dictionary<string, object> values;

            public static IHM2PlayerHand With(params (string Name, object Value)[] values)
            {
                IHM2PlayerHand hand = Create<IHM2PlayerHand, FakeHand>();
                ((FakeHand)(object)hand).values = values.ToDictionary(v => v.Name, v => v.Value);
                return hand;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (values.TryGetValue(method.Name.Substring("get_".Length), out object value))
                {
                    return value;
                }
                return method.ReturnType == typeof(string) ? string.Empty
                    : method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
            }
        }

        private static object ValueAfter(StatBase stat, params IHM2PlayerHand[] hands)
        {
            foreach (IHM2PlayerHand hand in hands)
            {
                stat.ProcessPlayerHand(hand);
            }
            return stat.Value;
        }

        [Fact]
        public void EarlyPositionFoldToSqueezeStatsReadThePlayersOwnActionLetters()
        {
            // Facing a squeeze after calling ("CF" folds) or after raising ("RF" folds); a call or
            // raise all in ("C" / "R") leaves no decision and is no attempt.
            IHM2PlayerHand Hand(string facing, string actions, bool allIn = false) => FakeHand.With(
                (facing, true), ("Position", PositionType.EarlyPosition), ("PreflopActionsString", actions), ("AllInOnPreflop", allIn));

            Assert.Equal(1m / 3m, ValueAfter(new StatEPFoldToSqueezeAsCaller(), new[] {
                Hand("FacingSqueezeAsCaller", "CF"), Hand("FacingSqueezeAsCaller", "CC"),
                Hand("FacingSqueezeAsCaller", "CR"), Hand("FacingSqueezeAsCaller", "C", true) }));
            Assert.Equal(0.5m, ValueAfter(new StatEPFoldToSqueezeAsRaiser(), new[] {
                Hand("FacingSqueezeAsRaiser", "RF"), Hand("FacingSqueezeAsRaiser", "RC"), Hand("FacingSqueezeAsRaiser", "R", true) }));
        }

        [Fact]
        public void FlopCBetVsHeroStatsCountTheCBetTheHeroFoldedTo()
        {
            // Heads-up flops of the hero's opponent after a preflop 4-bet: a c-bet the hero folds
            // to (the hand ends on the flop) and a check back to the turn, in and out of position.
            IHM2PlayerHand Hand(bool inPosition, bool cbet) => FakeHand.With(
                ("NumberOfPlayersSawFlop", 2), ("MaxStreetSeenByOpponentHero", cbet ? StreetType.Flop : StreetType.Turn),
                ("FlopContinuationBetPossible", true), ("FlopContinuationBetMade", cbet), ("DidFourBet", true),
                ("InPositionOnFlop", inPosition), ("OutOfPositionOnFlop", !inPosition));
            var hands = new[] { Hand(true, true), Hand(true, false), Hand(false, true), Hand(false, false) };

            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetIPVsHero(), hands));
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetFourBetPotVsHero(), hands));
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetFourBetPotIPVsHero(), hands));
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetFourBetPotOOPVsHero(), hands));
        }

        [Fact]
        public void FourBetRangeLeavesOutTheBigBlind()
        {
            // The button opens an unraised pot and 4-bets a 3-bet; the big blind does not 4-bet a
            // 3-bet: 1 of 1 4-bets times 1 of 1 opens.
            IHM2PlayerHand Hand(PositionType position, bool unraised, bool threeBet, bool fourBet) => FakeHand.With(
                ("IsHandPlayable", true), ("Position", position), ("FacingUnraisedPotPreflop", unraised), ("DidPFR", unraised),
                ("FacingPreflopThreeBet", threeBet), ("CouldFourBet", threeBet), ("DidFourBet", fourBet));

            Assert.Equal(1m, ValueAfter(new StatFourBetRange(), new[] {
                Hand(PositionType.Button, true, false, false), Hand(PositionType.Button, false, true, true),
                Hand(PositionType.BigBlind, false, true, false) }));
        }

        [Fact]
        public void RacesLabelTheAllInEquityBandFromUnderdogToFavorite()
        {
            // Equity in tenths of a percent, all in preflop, on the flop or on the turn.
            object Label(StreetType street, short equity) => ValueAfter(new StatRaces(), new[] {
                FakeHand.With(("StreetWentAllIn", street), ("EquityPCTWhenAllin", equity)) });

            Assert.Equal("1-Huge Preflop", Label(StreetType.Preflop, 150));
            Assert.Equal("2-Preflop Underdog", Label(StreetType.Preflop, 300));
            Assert.Equal("3-Preflop Coinflip", Label(StreetType.Preflop, 500));
            Assert.Equal("4-Preflop Favorite", Label(StreetType.Preflop, 725));
            Assert.Equal("5-Huge Favorite", Label(StreetType.Preflop, 850));
            Assert.Equal("7-Flop Pre:F Underdog", Label(StreetType.Flop, 300));
            Assert.Equal("10-Huge Favorite", Label(StreetType.Flop, 900));
            Assert.Equal("11-Huge Turn Pre:F", Label(StreetType.Turn, 100));
            Assert.Equal("14-Turn Pre:F Favorite", Label(StreetType.Turn, 600));
        }

        [Fact]
        public void RiverRaiseAfterMissedTurnCBetCountsASingleRiverRaise()
        {
            // The turn c-bet was possible and the player only checked the turn, then faced a river
            // bet: raised it once (the hand ends there), or called.
            Func<string, IHM2PlayerHand> facingRiverBet = river => FakeHand.With(("TurnContinuationBetPossible", true), ("CheckTurn", true),
                ("TurnActionsString", "X"), ("RiverFacingBet", true), ("RiverActionsString", river));

            Assert.Equal(0.5m, ValueAfter(new StatRiverRaiseAfterMissedTurnCBetIP(),
                facingRiverBet(HandActions.POSTFLOP_RAISE), facingRiverBet("C")));   // raised 1 of 2
        }

        [Fact]
        public void TurnAggressionFactorAndPercentHaveTheirOwnNames()
        {
            Assert.NotEqual(new StatTurnAggPct().UserStatname, new StatTurnAgg().UserStatname);
        }

        [Fact]
        public void VsHeroThreeBetStatsFindTheHeroUnderTheCurrentPlayerKey()
        {
            string currentPlayer = PokerManager.Instance.CurrentPlayer;
            PokerManager.Instance.CurrentPlayer = "Hero_2";   // the CurrentPlayer setting: name_site
            try
            {
                // Facing Hero's 3-bet: 4-bet, called or folded; facing Hero's open: 3-bet.
                Func<string, IHM2PlayerHand> facingHeroThreeBet = answer => FakeHand.With(("FacingPreflopThreeBet", true),
                    ("FirstThreeBetPlayerName", "Hero"), ("PokerSite", (short)2), (answer, true));

                Assert.Equal(1m, ValueAfter(new StatVsHeroRaiseThreeBet(), facingHeroThreeBet("RaisedPreflopThreeBet")));
                Assert.Equal(1m, ValueAfter(new StatVsHeroCallThreeBet(), facingHeroThreeBet("CalledPreflopThreeBet")));
                Assert.Equal(1m, ValueAfter(new StatVsHeroFoldToThreeBet(), facingHeroThreeBet("FoldedToPreflopThreeBet")));
                Assert.Equal(1m, ValueAfter(new StatVsHeroThreeBet(), FakeHand.With(("CouldThreeBet", true),
                    ("FirstRaiserPlayerName", "Hero"), ("PokerSite", (short)2), ("DidThreeBet", true))));
                // Hero opened: 3-bet from any seat; stole from the button: the blinds fold.
                Func<PositionType, PositionType, string, IHM2PlayerHand> facingHeroOpen = (position, opener, answer) => FakeHand.With(
                    ("CouldThreeBet", true), ("FacingSteal", true), ("Position", position), ("FirstRaiserPositionType", (short)opener),
                    ("FirstRaiserPlayerName", "Hero"), ("PokerSite", (short)2), (answer, true));
                Assert.Equal(1m, ValueAfter(new StatThreeBetVsEPHero(), facingHeroOpen(PositionType.Button, PositionType.EarlyPosition, "DidThreeBet")));
                Assert.Equal(1m, ValueAfter(new StatFoldToStealInSBFromBTNHero(), facingHeroOpen(PositionType.SmallBlind, PositionType.Button, "FacingStealFolded")));
                Assert.Equal(1m, ValueAfter(new StatFoldToStealInBBFromBTNHero(), facingHeroOpen(PositionType.BigBlind, PositionType.Button, "FacingStealFolded")));
            }
            finally
            {
                PokerManager.Instance.CurrentPlayer = currentPlayer;
            }
        }

        [Fact]
        public void ThreeBetHeroRaiseStatsCountTheThreeBetsOfTheHerosOpen()
        {
            string currentPlayer = PokerManager.Instance.CurrentPlayer;
            PokerManager.Instance.CurrentPlayer = "Hero_2";
            try
            {
                // Hero opened from early position; the hand's owner 3-bets ("R") or folds ("F").
                IHM2PlayerHand[] Hands(PositionType position) => new[] { "R", "F" }.Select(actions => FakeHand.With(("CouldThreeBet", true),
                    ("Position", position), ("FirstRaiserPositionType", (short)PositionType.EarlyPosition), ("FirstRaiserPlayerName", "Hero"),
                    ("PokerSite", (short)2), ("PreflopActionsString", actions))).ToArray();

                Assert.Equal(0.5m, ValueAfter(new StatThreeBetHeroRaiseFromMP(), Hands(PositionType.MiddlePosition)));
                Assert.Equal(0.5m, ValueAfter(new StatThreeBetHeroRaiseFromCO(), Hands(PositionType.Cutoff)));
                Assert.Equal(0.5m, ValueAfter(new StatThreeBetHeroRaiseFromBTN(), Hands(PositionType.Button)));
                Assert.Equal(0.5m, ValueAfter(new StatThreeBetHeroRaiseFromSB(), Hands(PositionType.SmallBlind)));
            }
            finally
            {
                PokerManager.Instance.CurrentPlayer = currentPlayer;
            }
        }

        [Fact]
        public void TurnCBetFoldStatsCountTheThreeBetPotCaseOnlyThere()
        {
            // Could 3-bet with the preflop line the 3-bet-pot stat claims ("c"), folded to the turn
            // c-bet: a 3-bet pot, not a single-raised one.
            IHM2PlayerHand hand = FakeHand.With(("FacingTurnContinuationBet", true), ("CouldThreeBet", true),
                ("PreflopActionsString", "c"), ("FoldedToTurnContinuationBet", true));

            Assert.Equal(1m, ValueAfter(new StatFoldVsTurnCBetThreeBetPotIP(), hand));
            Assert.Equal(decimal.MinValue, ValueAfter(new StatFoldVsTurnCBetRaisedPotIP(), hand));
        }

        [Fact]
        public void NumberOfPlayersIsTheAverageOverTheHands()
        {
            Assert.Equal(4m, ValueAfter(new StatNumberOfPlayers(), FakeHand.With(("NumberOfPlayers", 6)), FakeHand.With(("NumberOfPlayers", 2))));
        }
    }
}
