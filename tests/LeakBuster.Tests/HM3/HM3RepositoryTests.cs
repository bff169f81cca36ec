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

        // A cash record of HM3StoreFile.HandRecord with the fields these stats read set: the first
        // raiser's and first 3-bettor's seats, the preflop raise amount, the steal situation (1 = steal possible and
        // made), the squeeze details and the hole-card codes (12, 25: Kd, Kc) (offsets follow
        // HandRecord's field order; n is the game number's length).
        private static byte[] PreflopRecord(string gameNumber, byte actionCode, byte position, byte facing,
            byte firstRaiser = 0, byte steal = 0, byte squeeze = 0, byte raiseCents = 0, byte card1 = 12, byte card2 = 25,
            byte threeBettor = 0)
        {
            var record = HM3StoreFile.HandRecord(14, gameNumber, actionCode, 0, position, facing);
            int n = gameNumber.Length;
            record[58 + n] = firstRaiser;
            record[59 + n] = threeBettor;
            record[83 + n] = raiseCents;
            record[record.Length - 76] = steal;
            record[record.Length - 58] = squeeze;
            record[record.Length - 56] = card1;
            record[record.Length - 55] = card2;
            return record;
        }

        [Fact]
        public void PreflopLineStatsCountTheActionsTheirNamesGive()
        {
            // HandActionConvert codes: F 1, X 2, C 3, R 5, CF 16, CC 18, RF 26, RC 28.
            const byte F = 1, X = 2, C = 3, R = 5, CF = 16, CC = 18, RF = 26, RC = 28;
            const byte CO = 3, BTN = 4, SB = 5, BB = 6, OneLimper = 2, Limpers = 3, Raiser = 4, StealMade = 1;
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-preflop-lines",
                PreflopRecord("4001", R, BB, OneLimper), PreflopRecord("4002", R, BB, Limpers),
                PreflopRecord("4003", X, BB, Limpers), PreflopRecord("4004", X, BB, OneLimper),
                PreflopRecord("4011", RC, BTN, 1, steal: StealMade), PreflopRecord("4012", RF, BTN, 1, steal: StealMade),
                PreflopRecord("4013", RC, CO, 1, steal: StealMade), PreflopRecord("4014", RC, SB, 1, steal: StealMade),
                PreflopRecord("4021", F, BTN, Raiser, firstRaiser: CO), PreflopRecord("4022", C, BTN, Raiser, firstRaiser: CO),
                PreflopRecord("4031", CF, BTN, Raiser, squeeze: 2), PreflopRecord("4032", CC, BTN, Raiser, squeeze: 2),
                PreflopRecord("4033", RF, BTN, 1, squeeze: 1), PreflopRecord("4034", RC, BTN, 1, squeeze: 1),
                PreflopRecord("4035", CC, CO, Raiser, squeeze: 2), PreflopRecord("4036", CF, CO, Raiser, squeeze: 2)));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.BBLPFR, Stat.BB2LPFR, Stat.CallvsResteal, Stat.CallFromBTNvsResteal, Stat.CallFromCOvsResteal, " +
                "Stat.CallFromSBvsResteal, Stat.BTNFoldVsCOSteal, Stat.BTNFoldToSqueezeAsCaller, Stat.BTNFoldToSqueezeAsRaiser, " +
                "Stat.COCallSqueezeAsCaller")).Item2.Select(s => s.Value).ToList();

            Assert.Equal(new object[] { 0.5m, 0.5m, 0.75m, 0.5m, 1m, 1m, 0.5m, 0.5m, 0.5m, 0.5m }, stats);
        }

        [Fact]
        public void SqueezeReraiseStatsCountTheReraiseAfterTheCallOrRaise()
        {
            const byte CF = 16, CR = 20, RF = 26, RR = 30, BTN = 4, Raiser = 4, AsRaiser = 1, AsCaller = 2;
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-squeeze-reraise",
                PreflopRecord("4201", CR, BTN, Raiser, squeeze: AsCaller), PreflopRecord("4202", CF, BTN, Raiser, squeeze: AsCaller),
                PreflopRecord("4203", RR, BTN, 1, squeeze: AsRaiser), PreflopRecord("4204", RF, BTN, 1, squeeze: AsRaiser)));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.TOTReraiseSqueezeAsCaller, Stat.TOTReraiseSqueezeAsRaiser")).Item2;

            Assert.Equal(new object[] { 0.5m, 0.5m }, stats.Select(s => s.Value));   // re-raised 1 of 2 squeezes each
        }

        [Fact]
        public void ReportSurvivesUnlistedGroupAndFiveBetWithNoThreeBetSeat()
        {
            // Raise, 4-bet, call the 5-bet ("RRC", code 153) with no 3-bettor seat recorded: a 5-bet
            // faced while no 3-bet face was counted.
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-robust",
                PreflopRecord("5001", 153, 3, 1, raiseCents: 100),
                HM3StoreFile.HandRecord(14, "5002", Raise, 150)));

            var groups = repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.PFR, Stat.CallFiveBetRange\nStatGroups: StatPosition").ToList();   // group not among the stats

            var stats = Assert.Single(groups).Item2;
            Assert.Equal(1m, stats[0].Value);
            Assert.Equal(0m, stats[1].Value);
        }

        [Fact]
        public void CallThreeBetRangeStatsMultiplyTheCallAndLimpRates()
        {
            const byte C = 3, RF = 26, RC = 28, CO = 3, BTN = 4, SB = 5;
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-call-3bet-range",
                PreflopRecord("4101", RC, BTN, 1, threeBettor: SB), PreflopRecord("4102", RF, BTN, 1, threeBettor: SB),
                PreflopRecord("4103", RC, SB, 1, threeBettor: BTN), PreflopRecord("4104", RF, SB, 1, threeBettor: BTN),
                PreflopRecord("4105", C, CO, 1), PreflopRecord("4106", C, CO, 1),
                PreflopRecord("4107", C, CO, 1), PreflopRecord("4108", C, CO, 1)));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.CallThreeBetRangeIP, Stat.CallThreeBetRangeOOP")).Item2;

            // Called 1 of 2 3-bets (BTN in position, SB out of it), limped 4 of 8 unopened pots.
            Assert.Equal(new object[] { 0.25m, 0.25m }, stats.Select(s => s.Value));
        }

        [Fact]
        public void NumberOfPlayersIsTheAverageOverTheHands()
        {
            var headsUp = HM3StoreFile.HandRecord(14, "5102", Call, 0);
            headsUp[headsUp.Length - 126] = 2;                               // players dealt in (HandRecord: 6)
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-players", HM3StoreFile.HandRecord(14, "5101", Call, 0), headsUp));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(), "Stats: Stat.NumberOfPlayers")).Item2;

            Assert.Equal(4m, Assert.Single(stats).Value);
        }

        [Fact]
        public void PreflopRaiseAndRestealStatsReadHM3ActionLetters()
        {
            const byte RaiseFold = 26, RaiseRaise = 30;         // action codes of "RF" and "RR"
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-preflop-letters",
                HM3StoreFile.HandRecord(14, "4001", Raise, 0, 6),          // BB raises
                HM3StoreFile.HandRecord(14, "4002", Raise, 0, 1, 2),       // EP raises over one limper
                PreflopRecord("4003", RaiseFold, 4, 1, steal: 1),          // BTN steals, folds to the resteal
                PreflopRecord("4004", RaiseRaise, 4, 1, steal: 1),         // BTN steals, 4-bets KK
                PreflopRecord("4005", RaiseRaise, 3, 1, steal: 1, card1: 11, card2: 37)));   // CO steals, 4-bets QdQs

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.PFRBB, Stat.PFRBTN, Stat.EA1LPFR, Stat.FoldFromBTNvsResteal, Stat.RaiseFromBTNvsResteal, " +
                "Stat.RaiseFromCOvsResteal, Stat.FoldvsResteal, Stat.FourBetIsPremium")).Item2;

            Assert.Equal(1m, stats[0].Value);            // BB: raised 1 of 1
            Assert.Equal(1m, stats[1].Value);            // BTN: raised first in both hands
            Assert.Equal(1m, stats[2].Value);            // EP over one limper: raised 1 of 1
            Assert.Equal(0.5m, stats[3].Value);          // BTN folded to 1 of 2 resteals
            Assert.Equal(0.5m, stats[4].Value);          // BTN re-raised 1 of 2 resteals
            Assert.Equal(1m, stats[5].Value);            // CO re-raised its resteal
            Assert.Equal(1m / 3m, stats[6].Value);       // folded to 1 of 3 resteals (CO, BTN)
            Assert.Equal(1m, stats[7].Value);            // both 4-bets held KK / QQ
        }

        [Fact]
        public void ThreeBetHeroRaiseStatsCountTheThreeBetsOfTheHerosOpen()
        {
            // Hero (the current player) opened from early position; the hand's owner in MP, CO,
            // BTN, SB and BB 3-bets ("R") or folds ("F").
            const byte R = 5, F = 1, EP = 1, Raiser = 4;
            var records = new System.Collections.Generic.List<byte[]>();
            foreach (byte seat in new byte[] { 2, 3, 4, 5, 6 })
                foreach (byte action in new[] { R, F })
                {
                    string game = (8000 + records.Count).ToString();
                    var record = HM3StoreFile.HandRecord(14, game, action, 0, seat, Raiser, "<separator>Hero");
                    record[58 + game.Length] = EP;                              // first raiser's seat
                    records.Add(record);
                }
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-3bet-hero-raise", records.ToArray()));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.ThreeBetHeroRaiseFromMP, Stat.ThreeBetHeroRaiseFromCO, Stat.ThreeBetHeroRaiseFromBTN, " +
                "Stat.ThreeBetHeroRaiseFromSB, Stat.ThreeBetHeroRaiseFromBB")).Item2;

            Assert.Equal(new object[] { 0.5m, 0.5m, 0.5m, 0.5m, 0.5m }, stats.Select(s => s.Value));   // 3-bet 1 of 2 each
        }

        [Fact]
        public void LimpedPotHoverTextsGiveRaisesBeforeChances()
        {
            const byte R = 5, X = 2, BB = 6, OneLimper = 2, Limpers = 3;
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-hover",
                PreflopRecord("6001", R, BB, OneLimper, raiseCents: 100), PreflopRecord("6002", R, BB, Limpers, raiseCents: 100),
                PreflopRecord("6003", X, BB, OneLimper)));
            var pfrVsLimp = new StatStealLimpedPot();
            var lpfr = new StatTOTLPFR();
            foreach (var hand in repository.GetCurrentPlayerHands().Select(h => (HM3PlayerHand)h.OriginalHand))
            {
                pfrVsLimp.ProcessPlayerHand(hand);
                lpfr.ProcessPlayerHand(hand);
            }

            Assert.Equal("Players PFR2 players limped in front of them3", pfrVsLimp.MouseOverText);   // raised 2 of 3
            Assert.Equal("LPFR:  2 of 3", lpfr.MouseOverText);
        }

        // A cash hand of a BTN preflop raiser that reaches the turn: HandRecord's fields with a flop
        // c-bet situation (1 a c-bet chance, 5 a raised c-bet), the flop and turn action codes, the
        // turn faced as one bet (situation 6, 1 big blind in the turn string values) and a four-card
        // board.
        private static byte[] TurnRecord(string gameNumber, byte flopCode, byte turnCode, byte cbet = 1)
        {
            var stream = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(stream);
            w.Write((short)14); w.Write(1 | 8 | 16); w.Write(new DateTime(2026, 1, 2).Ticks); w.Write(gameNumber);
            w.Write((byte)2); w.Write(HM3StoreFile.GameTypeId); w.Write(0); w.Write(1);
            w.Write(new byte[] { 4, 0, 1, 4 }); w.Write(10000L); w.Write(0L); w.Write(0L);
            w.Write(new byte[] { 1, 0, 0, 0, 0, 3 });                           // unopened, ..., max street: turn
            w.Write(3); w.Write(new byte[] { Raise, flopCode, turnCode });
            for (int i = 0; i < 3; i++) { w.Write(1); w.Write(0L); }            // preflop bets, raises, calls
            w.Write(1); w.Write(cbet); w.Write(0);                              // c-bet situation; no relative positions
            w.Write(2); w.Write(new byte[] { 0, 6 }); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write((byte)2); w.Write(150L); w.Write((byte)2); w.Write(0L); w.Write((byte)0); w.Write("");
            w.Write((byte)2); w.Write(0L); w.Write("0~1");
            w.Write((byte)0); w.Write(0L); w.Write(""); w.Write((byte)0);
            w.Write(0L); w.Write(new byte[4]); w.Write(0L); w.Write(""); w.Write(0);
            w.Write(new byte[] { 0, 0, 0, 1, 12, 25 });                         // ..., hole cards
            w.Write(4); w.Write(new byte[] { 0, 14, 28, 42 });                  // board
            w.Write(0L); w.Write((byte)0); w.Write((byte)0);
            for (int i = 0; i < 5; i++) w.Write(0L);
            return stream.ToArray();
        }

        [Fact]
        public void TurnStatsAfterMissedFlopCBetCountFoldAndCallFacingABet()
        {
            const byte X = 2;                                                   // flop checked back
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-turn-missed-cbet",
                TurnRecord("6001", X, 1), TurnRecord("6002", X, Call), TurnRecord("6003", X, Raise)));   // turn F, C, R

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.TurnFoldAfterMissedFlopCBetIP, Stat.TurnCallAfterMissedFlopCBetIP")).Item2;

            Assert.Equal(1m / 3m, stats[0].Value);       // folded 1 of 3 turn bets
            Assert.Equal(1m / 3m, stats[1].Value);       // called 1 of 3
        }

        // TurnRecord's hand carried to the river: the BTN player called a CO raise preflop (facing
        // one raiser, so a 3-bet was possible), checked flop and turn and called a river c-bet
        // (c-bet situation 4) on a five-card board.
        private static byte[] RiverCBetCallRecord(string gameNumber)
        {
            const byte X = 2;
            var stream = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(stream);
            w.Write((short)14); w.Write(1 | 8 | 16); w.Write(new DateTime(2026, 1, 2).Ticks); w.Write(gameNumber);
            w.Write((byte)2); w.Write(HM3StoreFile.GameTypeId); w.Write(0); w.Write(1);
            w.Write(new byte[] { 4, 0, 1, 4 }); w.Write(10000L); w.Write(0L); w.Write(0L);
            w.Write(new byte[] { 4, 0, 3, 0, 0, 4 });                           // facing a raiser (CO), ..., max street: river
            w.Write(4); w.Write(new byte[] { Call, X, X, Call });
            for (int i = 0; i < 3; i++) { w.Write(1); w.Write(0L); }            // preflop bets, raises, calls
            w.Write(3); w.Write(new byte[] { 0, 0, 4 }); w.Write(0);            // river c-bet called; no relative positions
            w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write((byte)2); w.Write(150L); w.Write((byte)2); w.Write(0L); w.Write((byte)0); w.Write("");
            w.Write((byte)2); w.Write(0L); w.Write("");
            w.Write((byte)2); w.Write(0L); w.Write(""); w.Write((byte)0);
            w.Write(0L); w.Write(new byte[4]); w.Write(0L); w.Write(""); w.Write(0);
            w.Write(new byte[] { 0, 0, 0, 1, 12, 25 });                         // ..., hole cards
            w.Write(5); w.Write(new byte[] { 0, 14, 28, 42, 3 });               // board
            w.Write(0L); w.Write((byte)0); w.Write((byte)0);
            for (int i = 0; i < 5; i++) w.Write(0L);
            return stream.ToArray();
        }

        [Fact]
        public void RiverCBetCallStatsCountTheThreeBetPotCaseOnlyThere()
        {
            // The lone preflop call with a 3-bet possible is the line the raised-pot stat leaves
            // to the 3-bet-pot stat.
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-river-cbet-call", RiverCBetCallRecord("6201")));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.CallVsRiverCBetRaisedPotIP, Stat.CallVsRiverCBetThreeBetPotIP")).Item2;

            Assert.Equal(decimal.MinValue, stats[0].Value);
            Assert.Equal(1m, stats[1].Value);            // called 1 of 1 river c-bets
        }

        [Fact]
        public void TurnAggressionCountsBetsAndRaises()
        {
            const byte X = 2, Bet = 4, XC = 13;                                 // flop checked; turn B, XC, C
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-turn-agg",
                TurnRecord("6201", X, Bet), TurnRecord("6202", X, XC), TurnRecord("6203", X, Call)));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.TurnAggPct")).Item2;

            Assert.Equal(1m / 3m, stats[0].Value);       // bet 1 of 3 turns
        }

        [Fact]
        public void FlopRaiseVsCBetStatsCountTheActionAfterTheRaise()
        {
            const byte RF = 26, RC = 28, RR = 30, RaisedCBet = 5;               // flop raised the c-bet, then F, C, R
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-raise-vs-cbet",
                TurnRecord("6101", RF, 0, RaisedCBet), TurnRecord("6102", RC, 0, RaisedCBet), TurnRecord("6103", RR, 0, RaisedCBet)));

            var stats = Assert.Single(repository.ProcessPlayerHands(repository.GetCurrentPlayerHands(),
                "Stats: Stat.TotalRaiseFoldVsFlopCBet, Stat.TotalRaiseCallVsFlopCBet, Stat.TotalRaiseRaiseVsFlopCBet")).Item2;

            Assert.Equal(new object[] { 1m / 3m, 1m / 3m, 1m / 3m }, stats.Select(s => s.Value));   // 1 of 3 raises each
        }

        // A cash hand of a player who is not the hero, heads up on the flop with the hero: in
        // position on the button or out of position in the big blind, a flop c-bet the hero folds
        // to (the hand ends on the flop: B, c-bet situation 1) or a c-bet chance checked back to
        // the turn (X, situation 2), in a raised pot or a 3-bet pot (the store's player named as
        // the first 3-bettor in the hand strings). Field order as TurnRecord's.
        private static byte[] FlopVsHeroRecord(string gameNumber, bool inPosition, bool cbet, bool threeBetPot)
        {
            const byte Bet = 4, Check = 2;
            byte street = cbet ? (byte)2 : (byte)3;                             // flop, or turn
            var stream = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(stream);
            w.Write((short)14); w.Write(8 | 16); w.Write(new DateTime(2026, 1, 2).Ticks); w.Write(gameNumber);
            w.Write((byte)2); w.Write(HM3StoreFile.GameTypeId); w.Write(0); w.Write(1);
            w.Write(inPosition ? new byte[] { 4, 0, 1, 1 } : new byte[] { 6, 0, 1, 4 });   // seat, button seat 1
            w.Write(10000L); w.Write(0L); w.Write(0L);
            w.Write(new byte[] { 1, 0, 0, 0, 0, street });                      // unopened, ..., max street
            w.Write(2); w.Write(new byte[] { Raise, cbet ? Bet : Check });
            for (int i = 0; i < 3; i++) { w.Write(1); w.Write(0L); }            // preflop bets, raises, calls
            w.Write(1); w.Write(cbet ? (byte)1 : (byte)2); w.Write(0);          // c-bet situation; no relative positions
            for (int i = 0; i < 5; i++) w.Write(0);
            w.Write((byte)2); w.Write(150L); w.Write((byte)2); w.Write(0L); w.Write((byte)0); w.Write("");   // 2 players
            w.Write((byte)0); w.Write(0L); w.Write("");
            w.Write((byte)0); w.Write(0L); w.Write(""); w.Write((byte)0);
            w.Write(0L); w.Write(new byte[4]); w.Write(0L);
            w.Write("<separator><separator>" + (threeBetPot ? "Hero" : "") + "<separator><separator>"); w.Write(0);
            w.Write(new byte[] { 0, 0, 0, street, 12, 25 });                    // max street seen by the hero's opponent, hole cards
            w.Write((int)street + 1); w.Write(new byte[] { 0, 14, 28, 42 }, 0, street + 1);   // board
            w.Write(0L); w.Write((byte)0); w.Write((byte)0);
            for (int i = 0; i < 5; i++) w.Write(0L);
            return stream.ToArray();
        }

        [Fact]
        public void FlopCBetVsHeroStatsCountTheCBetTheHeroFoldedTo()
        {
            var records = new System.Collections.Generic.List<byte[]>();
            foreach (bool threeBetPot in new[] { false, true })
                foreach (bool inPosition in new[] { true, false })
                    foreach (bool cbet in new[] { true, false })
                        records.Add(FlopVsHeroRecord((7000 + records.Count).ToString(), inPosition, cbet, threeBetPot));
            var repository = RepositoryOver(HM3StoreFile.Create("hm3-cbet-vs-hero", records.ToArray()));
            var hands = repository.GetCurrentPlayerHands().Select(h => (HM3PlayerHand)h.OriginalHand).ToList();
            object ValueAfter(StatBase stat) { hands.ForEach(stat.ProcessPlayerHand); return stat.Value; }

            Assert.Equal(8, hands.Count);
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetRsdPotVsHero()));           // 2 c-bets of 4 raised-pot chances
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetThreeBetPotIPVsHero()));    // 1 of 2 in position
            Assert.Equal(0.5m, ValueAfter(new StatFlopCBetThreeBetPotOOPVsHero()));   // 1 of 2 out of position
        }

        [Fact]
        public void OmahaDoubleSuitedNeedsTwoSuitsOfTwoCards()
        {
            Assert.True(new Cards("AsKs9d8d").IsOmahaDoubleSuited);
            Assert.False(new Cards("AsKsQs2d").IsOmahaDoubleSuited);     // 3-1: one suited pair only
        }

        [Fact]
        public void OmahaTripsAreFoundWhereverTheOddCardSits()
        {
            Assert.True(new Cards("7s2h7d7c").IsOmahaTrips);
            Assert.True(new Cards("7s7h2d7c").IsOmahaTrips);
        }

        [Fact]
        public void OmahaNonAceSuitedNeedsTwoSuitedCardsBesideTheAces()
        {
            Assert.True(new Cards("AhKsQs7d").IsOmahaNonAceSuited);      // offsuit ace, kings and queens suited
            Assert.False(new Cards("AsKs7d2c").IsOmahaNonAceSuited);     // only the ace shares a suit
        }

        [Fact]
        public void SklanskyGroupsOneAndTwoFollowSklanskysTable()
        {
            Assert.All(new[] { "AsAd", "AsKs", "KsKd", "QsQd", "JsJd" }, h => Assert.Equal(1, new Cards(h).SklanskyHandGroup));
            Assert.All(new[] { "TsTd", "AsQs", "AsKd", "AsJs", "KsQs" }, h => Assert.Equal(2, new Cards(h).SklanskyHandGroup));
        }

        [Fact]
        public void SklanskyGroupsThreeToEightFollowSklanskysTableAndTheRestIsUnranked()
        {
            var groups = new[] { ("9s9d", 3), ("8s8d", 4), ("9s8s", 4), ("7s7d", 5), ("6s5s", 5), ("As2s", 5), ("5s4s", 6), ("AsTd", 6),
                ("2s2d", 7), ("4s3s", 7), ("Ks2s", 7), ("8s7d", 8), ("3s2s", 8), ("7s2d", 9) };
            Assert.All(groups, g => Assert.Equal(g.Item2, new Cards(g.Item1).SklanskyHandGroup));
        }

        [Fact]
        public void PostflopStreetOpenedWithACheckThenActingAgainFacedABet()
        {
            const byte X = 2, XF = 11, XC = 13, XR = 15;                        // situation 0: none of the bet-facing ids
            Assert.All(new[] { XC, XF, XR }, code => Assert.True(new HmPostflopStreet(code).WasBet));
            Assert.False(new HmPostflopStreet(X).WasBet);
        }
    }
}
