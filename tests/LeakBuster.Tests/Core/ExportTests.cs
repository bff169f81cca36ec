using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using SelvoLio;
using Xunit;

namespace LeakBuster.Tests.Core
{
    public class ExportTests
    {
        [Fact]
        public void ToCsvWritesOneLabelledRowPerHand()
        {
            var hands = new List<ILeakBusterHand>
            {
                new LeakBusterHand { GameNumber = 1001, DidVPIP = true, HoleCardString = "AKs", StakesString = "NL50", GameTypeDescription = "NL Holdem", GameInfo = new GameInfo { BigBlindInCents = 50, SmallBlindInCents = 25 }, StreetWentAllIn = StreetType.Turn },
                new LeakBusterHand { GameNumber = 1002, DidVPIP = false, HoleCardString = "72o", StakesString = "NL50", GameInfo = new GameInfo { BigBlindInCents = 50, SmallBlindInCents = 25 } },
            };
            string path = Path.Combine(Path.GetTempPath(), "core004-export-" + Guid.NewGuid() + ".csv");
            try
            {
                Export.ToCsv(hands, path);

                string[] lines = File.ReadAllLines(path);
                Assert.Equal(3, lines.Length);
                var header = new List<string>(lines[0].Split(';'));
                string[] first = lines[1].Split(';');
                string[] second = lines[2].Split(';');
                Assert.Equal(header.Count, first.Length);
                Assert.Equal(header.Count, second.Length);
                Assert.Equal("1001", first[header.IndexOf("Game number")]);
                Assert.Equal("True", first[header.IndexOf("Did VPIP")]);
                Assert.Equal("AKs", first[header.IndexOf("Card string")]);
                Assert.Equal("NL Holdem", first[header.IndexOf("Game type description")]);
                Assert.Equal("50", first[header.IndexOf("Big blind in cents")]);
                Assert.Equal("NL50", first[header.IndexOf("Stakes string")]);
                Assert.Equal("Turn", first[header.IndexOf("Street went all-in")]);
                Assert.Equal("72o", second[header.IndexOf("Card string")]);
                Assert.Equal("False", second[header.IndexOf("Did VPIP")]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ToCsvLabelsTheFlopFoldToRaiseColumnAsSuch()
        {
            var hands = new List<ILeakBusterHand> { new LeakBusterHand { GameNumber = 1001, FlopFacingRaise = true, FlopFacingRaiseFold = true, GameInfo = new GameInfo() } };
            string path = Path.Combine(Path.GetTempPath(), "core004-export-" + Guid.NewGuid() + ".csv");
            try
            {
                Export.ToCsv(hands, path);

                string[] lines = File.ReadAllLines(path);
                var header = new List<string>(lines[0].Split(';'));
                Assert.DoesNotContain("Flop check-raise", header);
                Assert.Equal("True", lines[1].Split(';')[header.IndexOf("Flop facing raise fold")]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ToCsvWritesCardArraysAsCardCodesLikeTheTurnAndRiverCards()
        {
            var hands = new List<ILeakBusterHand>
            {
                new LeakBusterHand { HoleCardsAsIntArray = new short[] { 13, 26 }, FlopCardsAsIntArray = new short[] { 1, 2, 3 }, TurnCard = 7, GameInfo = new GameInfo() },
                new LeakBusterHand { HoleCardsAsIntArray = new short[0], GameInfo = new GameInfo() },
            };
            string path = Path.Combine(Path.GetTempPath(), "core004-export-" + Guid.NewGuid() + ".csv");
            try
            {
                Export.ToCsv(hands, path);

                string[] lines = File.ReadAllLines(path);
                var header = new List<string>(lines[0].Split(';'));
                Assert.Equal("7", lines[1].Split(';')[header.IndexOf("Turn card")]);
                Assert.Equal("13,26", lines[1].Split(';')[header.IndexOf("Hole card array")]);
                Assert.Equal("1,2,3", lines[1].Split(';')[header.IndexOf("Flop card array")]);
                Assert.Equal("", lines[2].Split(';')[header.IndexOf("Hole card array")]);
                Assert.Equal("", lines[2].Split(';')[header.IndexOf("Flop card array")]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(GameType.OmahaHiLoNLFast, "NL Omaha H/L Fast")]
        [InlineData(GameType.OmahaHiLoPLFast, "PL Omaha H/L Fast")]
        [InlineData(GameType.OmahaHiLoFLFast, "FL Omaha H/L Fast")]
        public void GameTypeDescriptionNamesTheMembersLimit(GameType gameType, string description)
        {
            Assert.Equal(description, typeof(GameType).GetField(gameType.ToString()).GetCustomAttribute<DescriptionAttribute>().Description);
        }

        [Theory]
        [InlineData(MadeHandType.OneCardNutStraight, "Straight - One Card Nut Straight")]
        [InlineData(MadeHandType.TwoCardStraight, "Straight - Two Card Straight")]
        public void MadeHandTypeDescriptionNamesTheMember(MadeHandType madeHand, string description)
        {
            Assert.Equal(description, typeof(MadeHandType).GetField(madeHand.ToString()).GetCustomAttribute<DescriptionAttribute>().Description);
        }
    }
}
