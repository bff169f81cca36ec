using System;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Entities;
using NormalizationHelpers;
using TimeZones;
using Xunit;

namespace LeakBuster.Tests.HandHistories
{
    /// <summary>Parses hand texts through the factories, one per parser whose patterns the build can read.</summary>
    public class HandParsingTests
    {
        private static HandHistory Parse(EnumPokerSites site, string text)
        {
            return new HandHistoryParserFactoryImpl().GetFullHandHistoryParser(site, text).ParseFullHandHistory(text, null, true, false);
        }

        /// <summary>A hand in the PokerStars-style text the ParserCore family reads, under the given first two lines.</summary>
        private static string StarsStyleHand(string header, string tableLine)
        {
            return header + "\n" + tableLine + "\n" +
@"Seat 1: Alice ($2.00 in chips)
Seat 2: Bob ($2.00 in chips)
Seat 3: Carol ($2.00 in chips)
Bob: posts small blind $0.01
Carol: posts big blind $0.02
*** HOLE CARDS ***
Dealt to Alice [As Kd]
Alice: raises $0.04 to $0.06
Bob: folds
Carol: calls $0.04
*** FLOP *** [2c 7h Qs]
Carol: checks
Alice: bets $0.08
Carol: folds
Uncalled bet ($0.08) returned to Alice
Alice collected $0.13 from pot
*** SUMMARY ***
Total pot $0.13 | Rake $0
Board [2c 7h Qs]
Seat 1: Alice (button) collected ($0.13)
Seat 2: Bob (small blind) folded before Flop
Seat 3: Carol (big blind) folded on the Flop";
        }

        private static void AssertStarsStyleHand(HandHistory hand, string handId)
        {
            Assert.Equal(handId, hand.HandId);
            Assert.Equal(3, hand.Players.Count);
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal("2c7hQs", hand.CommunityCardsString);
            Assert.Equal("Alice", hand.HeroName);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.RAISE);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Carol" && a.HandActionType == HandActionType.FOLD && a.Street == Street.Flop);
            Assert.Equal(0.13m, hand.WinningActions.Single().Amount);
        }

        [Theory]
        [InlineData(EnumPokerSites.PokerStars, "", "HandHistoryParserBase", EnumPokerSites.PokerStars)]
        [InlineData(EnumPokerSites.FullTilt, "", "PokerSiteReader", EnumPokerSites.FullTilt)]
        [InlineData(EnumPokerSites.GGN, "", "GgnHandParser", EnumPokerSites.GGN)]
        [InlineData(EnumPokerSites.RunItOnce, "", "RunItOnceHandHistoryParser", EnumPokerSites.RunItOnce)]
        [InlineData(EnumPokerSites.PokerStars, "x\norigserver=1", "RunItOnceHandHistoryParser", EnumPokerSites.RunItOnce)]
        [InlineData(EnumPokerSites.BetOnline, "", "IPokerHandHistoryParser", EnumPokerSites.BetOnline)]
        [InlineData(EnumPokerSites.GoldNuggetPK, "", "RoomMappedHandHistoryParser", EnumPokerSites.GoldNuggetPK)]
        [InlineData(EnumPokerSites.PokerStars, "x\npokersite=1", "RoomMappedHandHistoryParser", EnumPokerSites.CoolCat)]
        [InlineData(EnumPokerSites.BossMedia, "", "BossMediaHandParser", EnumPokerSites.BossMedia)]
        [InlineData(EnumPokerSites.WPN, "", "WinningPokerParser", EnumPokerSites.WinningPokerNetwork)]
        [InlineData(EnumPokerSites.Adda52, "", "Adda52HandParser", EnumPokerSites.Adda52)]
        [InlineData(EnumPokerSites.Horizon, "", "HorizonHandParser", EnumPokerSites.Horizon)]
        [InlineData(EnumPokerSites.PartyPokerES, "", "PartyPokerParser", EnumPokerSites.PartyPokerES)]
        [InlineData(EnumPokerSites.Pocket52, "", "Pocket52ParserImpl", EnumPokerSites.Pocket52)]
        [InlineData(EnumPokerSites.IPoker, "", "IPokerHandParser", EnumPokerSites.IPoker)]
        [InlineData(EnumPokerSites.PokerStars, "x\nOhPokerNH:", "IgnitionSite", EnumPokerSites.Bovada)]
        [InlineData(EnumPokerSites.Bwin, "", "CommonSiteBase", EnumPokerSites.Bwin)]
        public void FactoryGivesEachSiteItsParser(EnumPokerSites site, string text, string parserName, EnumPokerSites parserSite)
        {
            var parser = new HandHistoryParserFactoryImpl().GetFullHandHistoryParser(site, text);

            Assert.Equal(parserName, parser.GetType().Name);
            Assert.Equal(parserSite, parser.SiteName);
        }

        [Fact]
        public void PokerStarsStyleHandParses()
        {
            string text = StarsStyleHand("PokerStars Game #2001: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02",
                "Table 'Alpha' 6-max Seat #1 is the button");

            HandHistory hand = Parse(EnumPokerSites.PokerStars, text);

            AssertStarsStyleHand(hand, "2001");
            Assert.Equal("Alpha", hand.TableName);
            Assert.Equal(new DateTime(2020, 1, 2, 10, 11, 12), hand.DateOfHandUtc);
        }

        [Fact]
        public void SeatHoleCardsLineAfterTheActionsGivesThatSeatsCards()
        {
            string text = StarsStyleHand("PokerStars Game #2005: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02",
                "Table 'Alpha' 6-max Seat #1 is the button") + "\nSeat 3: Hole cards: [Jh Jd]";

            HandHistory hand = Parse(EnumPokerSites.PokerStars, text);

            Assert.Equal("JhJd", hand.Players["Carol"].HoleCards.ToString());
        }

        [Fact]
        public void PokerStarsHandRunTwiceKeepsBothRuns()
        {
            string text = StarsStyleHand("PokerStars Game #2003: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02",
                "Table 'Alpha' 6-max Seat #1 is the button").Replace("Board [2c 7h Qs]",
                "*** FIRST Run it [2c 7h Qs 3d 4d]\n*** SECOND Run it [2c 7h Qs 5s 6s]\nBoard [2c 7h Qs]");

            HandHistory hand = Parse(EnumPokerSites.PokerStars, text);

            Assert.Equal(new[] { "3d4d", "5s6s" }, hand.CommunityCardsMultipleRun.Select(b => b.ToString()));
        }

        [Theory]
        [InlineData("Pot Limit Hold'em", GameType.PotLimitHoldem)]
        [InlineData("Fixed Limit Hold'em", GameType.FixedLimitHoldem)]
        [InlineData("Pot Limit Omaha", GameType.PotLimitOmaha)]
        [InlineData("Pot Limit Omaha Hi/Lo", GameType.PotLimitOmahaHiLo)]
        [InlineData("Fixed Limit Omaha Hi/Lo", GameType.FixedLimitOmahaHiLo)]
        [InlineData("Pot Limit Omaha 5 Card", GameType.FiveCardPotLimitOmaha)]
        [InlineData("Pot Limit Omaha Hi/Lo 5 Card", GameType.FiveCardPotLimitOmahaHiLo)]
        [InlineData("Fixed Limit Omaha 5 Card Hi/Lo", GameType.FiveCardFixedLimitOmahaHiLo)]
        [InlineData("Pot Limit Omaha 6 Card", GameType.SixCardPotLimitOmaha)]
        public void PokerStarsHeaderGivesItsOwnGame(string game, GameType gameType)
        {
            string text = StarsStyleHand("PokerStars Game #2004: " + game + " ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02",
                "Table 'Alpha' 6-max Seat #1 is the button");

            Assert.Equal(gameType, Parse(EnumPokerSites.PokerStars, text).GameDescription.GameType);
        }

        [Fact]
        public void RunItOnceHandParses()
        {
            string text = StarsStyleHand("PokerStars Game #2002: No Limit Hold'em ($0.01/$0.02 USD) - 20200102 1011:America/Adak",
                "Table #12 Beta' 6-max Seat #1 is the button");

            HandHistory hand = Parse(EnumPokerSites.RunItOnce, text);

            AssertStarsStyleHand(hand, "2002");
            Assert.Equal("Beta", hand.TableName);
            Assert.Equal(new DateTime(2020, 1, 2, 10, 11, 0), hand.DateOfHandUtc);
        }

        [Fact]
        public void Pocket52HandParses()
        {
            const string text =
@"Game Hand #1001 - Hold'em No Limit - Blind 5/10) - 2020/01/02 10:11:12]}
Table: Delhi (6-max)
Hand Id [1001
Seat button number is Seat Alice
Seat 1: Alice (1000.0 in chips) Ali) : 1000 (
Seat 2: Bob (1000.0 in chips) Bobby) : 1000 (
Alice: posted small blind [5
Bob: posted big blind [10
Alice: raises [30
Bob: has called [30
*** FLOP *** [2c 7h Qs
Bob: checks
Alice: bets [40
Bob: folds
Alice: wins [60";

            HandHistory hand = Parse(EnumPokerSites.Pocket52, text);

            Assert.Equal("1001", hand.HandId);
            Assert.Equal("Delhi", hand.TableName);
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(new[] { "Ali", "Bobby" }, hand.Players.Select(p => p.PlayerName));
            Assert.Equal(-25m, hand.HandActions.Single(a => a.HandActionType == HandActionType.RAISE).Amount);
            Assert.Equal(60m, hand.TotalPot);
            Assert.Equal(60m, hand.WinningActions.Single(a => a.PlayerName == "Ali").Amount);
        }
    
        [Fact]
        public void MalformedBlindsGiveTheLimitException()
        {
            const string text =
@"Game Hand #1002 - Hold'em No Limit - Blind 5-10) - 2020/01/02 10:11:12]}
Table: Delhi (6-max)";
            var parser = new HandHistoryParserFactoryImpl().GetFullHandHistoryParser(EnumPokerSites.Pocket52, text);

            Assert.Throws<LimitException>(() => parser.ParseFullHandHistory(text, null, true, false));
            Assert.IsType<LimitException>(parser.ParseFullHandHistory(text, null, false, false).Exception);
        }
    
        [Fact]
        public void HorizonHandParses()
        {
            const string text =
@"Hand:4001 Game: ""Holdem - No Limit - Paris - $0.01/$0.02 USD - CEST[2020/01/02: 10:11:12
Button at seat 1
Seat 1: Alice ($2.00)
Seat 2: Bob ($2.00)
Seat 3: Carol ($2.00)
Bob: posts the small blind $0.01
Carol: posts the big blind $0.02
Dealt to Alice [As Kd]
*** HOLE CARDS ***
Alice: raises $0.06
Bob folds
Carol: calls $0.04
*** FLOP *** [2c 7h Qs]
Carol checks
Alice: bets $0.08
Carol folds
Alice Uncalled bet ($0.08)
Alice collected $0.13";

            HandHistory hand = Parse(EnumPokerSites.Horizon, text);

            Assert.Equal("4001", hand.HandId);
            Assert.Equal("Paris", hand.TableName);
            Assert.Equal(new DateTime(2020, 1, 2, 9, 11, 12), hand.DateOfHandUtc);     // 10:11:12 Central European time
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(GameType.NoLimitHoldem, hand.GameDescription.GameType);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal("Alice", hand.HeroName);
            Assert.Equal("2c7hQs", hand.CommunityCardsString);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Carol" && a.HandActionType == HandActionType.CALL && a.Amount == -0.04m);
            Assert.Equal(0.13m, hand.WinningActions.Single().Amount);
        }
    
        [Theory]
        [InlineData("Omaha Pot Limit", GameType.PotLimitOmaha)]
        [InlineData("Holdem Pot Limit", GameType.PotLimitHoldem)]
        [InlineData("Omaha - No Limit", GameType.NoLimitOmaha)]
        [InlineData("FL Omaha Hi Lo", GameType.FixedLimitOmahaHiLo)]
        [InlineData("Omaha Hi Lo", GameType.NoLimitOmahaHiLo)]
        [InlineData("Omaha Pot Limit Hi Lo", GameType.PotLimitOmahaHiLo)]
        [InlineData("FL Omaha", GameType.FixedLimitOmaha)]
        public void HorizonHeaderGivesItsOwnGame(string game, GameType gameType)
        {
            const string text =
@"Hand:4002 Game: ""GAME - Paris - $0.01/$0.02 USD - CEST[2020/01/02: 10:11:12
Button at seat 1
Seat 1: Alice ($2.00)
Seat 2: Bob ($2.00)
Bob: posts the small blind $0.01
Alice: posts the big blind $0.02
Bob folds
Alice collected $0.03";

            HandHistory hand = Parse(EnumPokerSites.Horizon, text.Replace("GAME", game));

            Assert.Equal(gameType, hand.GameDescription.GameType);
        }

        [Fact]
        public void RoomMappedHandTakesNicknamesAndSiteFromItsMetadata()
        {
            string text = StarsStyleHand("PokerStars Game #2004: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02",
                "Table 'Delta' 6-max Seat #1 is the button").Replace("Bob: posts small blind",
                "#{\"jso\":{\"de\":{\"pn\":{\"pn\":{\"0\":\"Ali\",\"2\":\"Caro\"},\"room\":\"owse_3R3_4_6044\"}\nBob: posts small blind");

            HandHistory hand = Parse(EnumPokerSites.PokerKai, text);

            AssertStarsStyleHand(hand, "2004");
            Assert.Equal(EnumPokerSites.IvyPoker, hand.GameDescription.Site);
            Assert.Equal(new[] { "Ali", null, "Caro" }, hand.Players.Select(p => p.PlayerNick));
        }
    
        [Fact]
        public void BossMediaHandParses()
        {
            const string text =
@"10:11 AM ET - Thursday, January 02, 2020 Full Tilt Poker Game #5001: Table Oslo [6] - Hold'em 1/2<br> starts at the table with $<br>
<font color='#FFFFFF'>&nbsp;Alice[Seat: 0<br>[Stack: 200<br>
<font color='#FFFFFF'>&nbsp;Bob[Seat: 1<br>[Stack: 200<br>
<font color='#FFFFFF'>&nbsp;Carol[Seat: 2<br>[Stack: 200<br>
** Dealing down cards **
Game info - Dealer: Seat 0<br>
&nbsp;Bob<b> ** Small Blind [ ) 1<br>
&nbsp;Carol<b> ** Big Blind [ ) 2<br>
** Dealing Pre-Flop **
&nbsp;Alice<b> (raise) 6<br>
&nbsp;Bob<b> (fold)<br>
&nbsp;Carol<b> (call) 4<br>
** Board ** &nbsp;2c 7h Qs<font>
&nbsp;Carol<b> (check)<br>
&nbsp;Alice<b> (bet) 8<br>
&nbsp;Carol<b> (fold)<br>
&nbsp;Alice<b> collected) 12<br>
Full Tilt Poker Game ID 5001";

            HandHistory hand = Parse(EnumPokerSites.BossMedia, text);

            Assert.Equal("5001", hand.HandId);
            Assert.Equal("Oslo", hand.TableName);
            Assert.Equal(new DateTime(2020, 1, 2, 15, 11, 0), hand.DateOfHandUtc);
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal(new[] { 1, 2, 3 }, hand.Players.Select(p => p.SeatNumber));
            Assert.Equal(2m, hand.Players[0].StartingStack);
            Assert.Equal("2c7hQs", hand.CommunityCardsString);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.RAISE && a.Amount == -0.06m && a.Street == Street.Preflop);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Carol" && a.HandActionType == HandActionType.CHECK && a.Street == Street.Flop);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.UNCALLED_BET && a.Amount == 0.08m);
            Assert.Equal(0m, hand.Players[0].Bet);
            Assert.Equal(0.12m, hand.WinningActions.Single().Amount);
            Assert.Equal(0.13m, hand.TotalPot);
            Assert.Equal(0.01m, hand.Rake);
        }
    
        [Fact]
        public void PartyPokerHandParses()
        {
            const string text =
@"PartyPoker Hand History for Game 77 Hand Id: 6001 (Real Money)
No Limit Hold'em ($0.01/$0.02) - 2020/01/02 - 10:11:12 ET
Oslo #1 is the button
6 seats
Seat 1: Alice ($2.00)
Seat 2: Bob ($2.00)
Seat 3: Hero ($2.00)
Bob posts the small blind $0.01
Hero posts the big blind $0.02
Dealt to Hero [As Kd]
Alice raises $0.06
Bob folds
Hero calls $0.04
** Dealing Flop **
Flop [2c 7h Qs]
Hero checks
Alice bets $0.08
Hero folds";

            HandHistory hand = Parse(EnumPokerSites.PartyPoker, text);

            Assert.Equal("6001", hand.HandId);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal(new[] { 1, 2, 3 }, hand.Players.Select(p => p.SeatNumber));
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Hero" && a.HandActionType == HandActionType.BIG_BLIND && a.Amount == -0.02m);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Bob" && a.HandActionType == HandActionType.FOLD && a.Street == Street.Preflop);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Hero" && a.HandActionType == HandActionType.CHECK && a.Street == Street.Flop);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.BET && a.Amount == -0.08m && a.Street == Street.Flop);
        }

        [Fact]
        public void PartyPokerChipHandTakesWholeAmounts()
        {
            const string text =
@"PartyPoker Hand History for Game 78 Hand Id: 6002 (Play Money)
No Limit Hold'em (10/20) - 2020/01/02 - 10:11:12 ET
Oslo #1 is the button
6 seats
Seat 1: Alice (1,500)
Seat 2: Bob (1500)
Seat 3: Hero (1500)
Bob posts the small blind 10
Hero posts the big blind 20
Dealt to Hero [As Kd]
Alice raises 60
Bob folds
Hero folds";

            HandHistory hand = Parse(EnumPokerSites.PartyPoker, text);

            Assert.Equal(20m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal(1500m, hand.Players[0].StartingStack);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.RAISE && a.Amount == -60m);
        }

        [Theory]
        [InlineData(TimeZoneName.IST, 5.5)]
        [InlineData(TimeZoneName.CEST, 1)]
        [InlineData(TimeZoneName.CET, 1)]
        [InlineData(TimeZoneName.GMT1, 1)]
        public void ZoneChoiceFindsItsSystemZone(TimeZoneName zone, double utcOffsetHours)
        {
            Assert.Equal(TimeSpan.FromHours(utcOffsetHours), TimeZoneHelper.FindTimeZone(zone).BaseUtcOffset);
        }

        [Fact]
        public void WinningPokerJsonSummaryParses()
        {
            const string text = "{\"tournament_number\":\"7001\",\"player_count\":9,\"prize_pool\":90,\"tournament_finishes_and_winnings\":[{\"player_name\":\"Alice\",\"finish_position\":1,\"prize\":45}]}";

            TournamentDescriptor tournament = Parse(EnumPokerSites.WPN, text).GameDescription.Tournament;

            Assert.Equal("7001", tournament.TournamentId);
            Assert.Equal(90m, tournament.TotalPrize);
            Assert.Equal("Alice", tournament.TournamentPlayers.Single(p => p.FinishPosition == 1).PlayerName);
        }

        private const string Adda52Hand =
@"GAME #5001
2020/01/02 10:11:12 ET
Table ID - Delhi 6-max #12
Game - TexasHoldem
Stakes - ₹1/₹2
gamecode: GAME-5001
Bob is the button
Bob : Small blind of ₹1
Carol : Big blind of ₹2
*** HOLE CARDS *** [hA dK]
Alice: raises ₹6
Bob: folds
Carol: folds
(Alice collects ₹9";

        [Fact]
        public void Adda52HandParsesAndKeepsItselfAsJson()
        {
            HandHistory hand = Parse(EnumPokerSites.Adda52, Adda52Hand);

            Assert.Equal("5001", hand.HandId);
            Assert.Equal("Delhi 6-max #12", hand.TableName);
            Assert.Equal(6, hand.GameDescription.SeatType.MaxPlayers);
            Assert.Equal(2m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal(new[] { "Bob", "Carol", "Alice" }, hand.Players.Select(p => p.PlayerName));
            Assert.Equal(200m, hand.Players[2].StartingStack);
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(9m, hand.WinningActions.Single(a => a.PlayerName == "Alice").Amount);
            Assert.Contains("\"HandId\":\"5001\"", hand.FullHandHistoryText);
        }

        [Fact]
        public void BossMediaHandInTheSitesHeaderFormParses()
        {
            // The header as the site writes it: leading asterisks, 24-hour ET time, one-digit day,
            // the stakes before the game name; the hero's cards on a "Dealt to" line.
            const string text =
@"***15:11 ET - Thursday, January 2, 2020 Full Tilt Poker Game #5002: Table Oslo [6] - 1/2 - No Limit Hold'em<br> starts at the table with $<br>
<font color='#FFFFFF'>&nbsp;Alice[Seat: 0<br>[Stack: 200<br>
<font color='#FFFFFF'>&nbsp;Bob[Seat: 1<br>[Stack: 200<br>
<font color='#FFFFFF'>&nbsp;Carol[Seat: 2<br>[Stack: 200<br>
** Dealing down cards **
Game info - Dealer: Seat 0<br>
&nbsp;Bob<b> ** Small Blind [ ) 1<br>
&nbsp;Carol<b> ** Big Blind [ ) 2<br>
** Dealing Pre-Flop **
<font color='#FFFFFF'>&nbsp;Alice** Dealt to Alice [As Kd]<br>
&nbsp;Alice<b> (raise) 6<br>
&nbsp;Bob<b> (fold)<br>
&nbsp;Carol<b> (fold)<br>
&nbsp;Alice<b> collected) 9<br>
Full Tilt Poker Game ID 5002";

            HandHistory hand = Parse(EnumPokerSites.BossMedia, text);

            Assert.Equal("5002", hand.HandId);
            Assert.Equal(new DateTime(2020, 1, 2, 20, 11, 0), hand.DateOfHandUtc);
            Assert.Equal(0.01m, hand.GameDescription.Limit.SmallBlind);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal("AsKd", hand.Players["Alice"].HoleCards.ToString());
        }

        [Fact]
        public void Pocket52AfternoonHandKeepsTheNicksOfAnyStack()
        {
            const string text =
@"Game Hand #1003 - Hold'em No Limit - Blind 5/10) - 2020/01/02 13:11:12]}
Table: Delhi (6-max)
Hand Id [1003
Seat button number is Seat Alice
Seat 1: Alice (850.5 in chips) Ali) : 850.5 (
Seat 2: Bob (1200.0 in chips) Bobby) : 1200 (
Alice: posted small blind [5
Bob: posted big blind [10
Alice: folds
Bob: wins [15";

            HandHistory hand = Parse(EnumPokerSites.Pocket52, text);

            Assert.Equal(new DateTime(2020, 1, 2, 13, 11, 12), hand.DateOfHandUtc);
            Assert.Equal(new[] { "Ali", "Bobby" }, hand.Players.Select(p => p.PlayerName));
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Ali" && a.HandActionType == HandActionType.FOLD);
        }

        [Theory]
        [InlineData("Alice", "Ali")]
        [InlineData("Bob", "Bobby")]
        public void Pocket52HeroLineSetsTheHeroAndTheHoleCards(string hero, string heroNick)
        {
            string text =
@"Game Hand #1004 - Hold'em No Limit - Blind 5/10) - 2020/01/02 10:11:12]}
Table: Delhi (6-max)
Hand Id [1004
Seat button number is Seat Alice
Seat 1: Alice (1000.0 in chips) Ali) : 1000 (
Seat 2: Bob (1000.0 in chips) Bobby) : 1000 (
Seat 1: " + hero + @" : [As Kd
Alice: posted small blind [5
Bob: posted big blind [10
Alice: folds
Bob: wins [15";

            HandHistory hand = Parse(EnumPokerSites.Pocket52, text);

            Assert.Null(hand.Exception);
            Assert.Equal(heroNick, hand.HeroName);
            Assert.Equal("AsKd", hand.Hero.HoleCards.ToString());
            Assert.Equal(4, hand.HandActions.Count);
        }

        private sealed class FastFoldSite : IgnitionSites.IgnitionSite
        {
            public void Normalize(HandHistory hand)
            {
                NormalizeHandActions(hand);
            }
        }

        [Fact]
        public void FastFoldHeroFoldAddsAFoldOnlyForPlayersWhoHaveNotActed()
        {
            var hand = new HandHistory
            {
                HeroName = "Hero",
                Players = new PlayerList { new Player("Hero", 100m, 1), new Player("Ann", 100m, 2), new Player("Ben", 100m, 3), new Player("Cal", 100m, 4) },
                HandActions = new List<HandAction>
                {
                    new HandAction("Ben", HandActionType.SMALL_BLIND, -0.5m, Street.Preflop),
                    new HandAction("Ann", HandActionType.RAISE, -3m, Street.Preflop),
                    new HandAction("Hero", HandActionType.FOLD, 0m, Street.Preflop),
                }
            };

            new FastFoldSite().Normalize(hand);

            Assert.Equal(new[] { "Hero", "Ben", "Cal" }, hand.HandActions.Where(a => a.IsFold).Select(a => a.PlayerName));
            Assert.Equal(5, hand.HandActions.Count);
        }

        [Theory]
        [InlineData("PLO", GameType.PotLimitOmaha)]
        [InlineData("5-Card PLO", GameType.FiveCardPotLimitOmaha)]
        public void Adda52GameLineGivesItsOwnGame(string game, GameType gameType)
        {
            HandHistory hand = Parse(EnumPokerSites.Adda52, Adda52Hand.Replace("Game - TexasHoldem", "Game - " + game));

            Assert.Equal(gameType, hand.GameDescription.GameType);
        }

        [Fact]
        public void Adda52HandReadsTheShowLineTheSeatCollectAndTheSeatCount()
        {
            const string text =
@"GAME #5002
2020/01/02 10:11:12 ET
Table ID - Delhi #6
Game - TexasHoldem
Stakes - ₹1/₹2
gamecode: GAME-5002
Bob is the button
Bob : Small blind of ₹1
Carol : Big blind of ₹2
*** HOLE CARDS *** [hA dK]
Alice: raises ₹6
Bob: folds
Carol: folds
Alice: shows [hA dK]
(#Alice collects ₹9";

            HandHistory hand = Parse(EnumPokerSites.Adda52, text);

            Assert.Equal(6, hand.GameDescription.SeatType.MaxPlayers);
            Assert.Equal(new[] { "Bob", "Carol", "Alice" }, hand.Players.Select(p => p.PlayerName));
            Assert.Equal("AhKd", hand.Players["Alice"].HoleCards.ToString());
            Assert.Equal(9m, hand.WinningActions.Single(a => a.PlayerName == "Alice").Amount);
        }
    }
}
