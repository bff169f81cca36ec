using System;
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Entities;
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

        [Fact]
        public void PokerStarsStyleHandParses()
        {
            const string text =
@"PokerStars Game #2001: No Limit Hold'em ($0.01/$0.02 USD) - 10:11:12 UTC 2020/01/02
Table 'Alpha' 6-max Seat #1 is the button
Seat 1: Alice ($2.00 in chips)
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

            HandHistory hand = Parse(EnumPokerSites.PokerStars, text);

            Assert.Equal("2001", hand.HandId);
            Assert.Equal("Alpha", hand.TableName);
            Assert.Equal(3, hand.Players.Count);
            Assert.Equal(1, hand.DealerButtonPosition);
            Assert.Equal(0.02m, hand.GameDescription.Limit.BigBlind);
            Assert.Equal("2c7hQs", hand.CommunityCardsString);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Alice" && a.HandActionType == HandActionType.RAISE);
            Assert.Contains(hand.HandActions, a => a.PlayerName == "Carol" && a.HandActionType == HandActionType.FOLD && a.Street == Street.Flop);
        }
    }
}
