using SelvoLio;
using SelvoLio.DH;
using Xunit;

namespace LeakBuster.Tests.Core
{
    public class LeakBusterHandTests
    {
        [Fact]
        public void TrackerHandGetsStreetStrengthFromTheAnalyzers()
        {
            // K-J on K-8-3, then 7 and 2: top pair with a decent kicker on every street.
            var hand = new LeakBusterHand(new Playerstatistic { GameNumber = 7, Cards = "KhJd", Board = "Ks8c3d7h2s", Allin = string.Empty, Line = string.Empty });

            Assert.False(hand.Invalid);
            Assert.Equal(MadeHandType.TopPairGoodKicker, hand.FlopMadeHandValue);
            Assert.Equal((int)MadeHandType.TopPairGoodKicker, hand.FlopMadeHandValueInt);
            Assert.Equal(MadeHandType.TopPairGoodKicker, hand.RiverMadeHandValue);
            Assert.Equal(FlushDrawType.NoFlushDraw, hand.FlopFlushDrawValue);

            var draw = new LeakBusterHand(new Playerstatistic { GameNumber = 8, Cards = "9c8d", Board = "7h6s2c", Allin = string.Empty, Line = string.Empty });
            Assert.Equal(StraightDrawType.TwoCardOpenEndedStraightDraw, draw.FlopStraightDrawValue);
            Assert.Equal(MadeHandType.TwoOvercards, draw.FlopMadeHandValue);
        }

        [Fact]
        public void TrackerHandThatCannotBeReadIsMarkedInvalid()
        {
            // A null all-in text makes the mapping throw inside the constructor, which flags the hand.
            var hand = new LeakBusterHand(new Playerstatistic { GameNumber = 9, Allin = null, Cards = "KhJd", Board = "Ks8c3d" });

            Assert.True(hand.Invalid);
            Assert.Equal(9, hand.GameNumber);
        }

        [Fact]
        public void ThreeBetCallChecksReadTheStackInBigBlinds()
        {
            // A three-bet called out of position with a listed hand; the stack is in cents, the
            // big blind in currency units.
            LeakBusterHand Hand(long stackInCents, decimal bigBlind) => new LeakBusterHand { EffectiveStackSizeInCents = stackInCents, HandBigBlindSize = bigBlind, CalledPreflopThreeBet = true, HoleCardString = StringLookup.StringTable.Lookup(22922) };

            Assert.True(PokerLeakRules.PreflopLeakChecks.IsShortStackThreeBetOutOfPosition(Hand(5000, 1m)));    // 50 big blinds
            Assert.False(PokerLeakRules.PreflopLeakChecks.IsShortStackThreeBetOutOfPosition(Hand(20000, 1m)));  // 200
            Assert.True(PokerLeakRules.PreflopLeakChecks.IsDeepStackedThreeBetCallSpot(Hand(30000, 2m)));       // 150
            Assert.False(PokerLeakRules.PreflopLeakChecks.IsDeepStackedThreeBetCallSpot(Hand(10000, 1m)));      // 100
        }
    }
}
