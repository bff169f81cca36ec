using HoldemHand;
using Xunit;

namespace LeakBuster.Tests.HoldemHandTests
{
    public class HandEvaluationTests
    {
        [Fact]
        public void HandRanksOrdinaryHoldemHands()
        {
            var flush = new Hand("AhKh", "2h7h9hQcQd");
            var fullHouse = new Hand("QhQs", "2h7h9hQc 9d");
            var wheel = new Hand("Ah2c", "3d4s5hKcKd");

            Assert.Equal(Hand.HandTypes.Flush, flush.HandTypeValue);
            Assert.Equal(Hand.HandTypes.FullHouse, fullHouse.HandTypeValue);
            Assert.Equal(Hand.HandTypes.Straight, wheel.HandTypeValue);
            Assert.True(fullHouse.HandValue > flush.HandValue);
            Assert.True(new Hand("AsKc", "2d7h9sQcJd").HandValue > new Hand("AsQd", "2d7h9sJcTd").HandValue);
        }

        [Fact]
        public void ShortDeckFlushBeatsFullHouse()
        {
            var flush = new HandSixPlusLite("AhKh", "6h7h9hQcQd");
            var fullHouse = new HandSixPlusLite("QhQs", "6h7h9hQc9d");

            Assert.Equal(Hand.HandTypes.Flush, flush.HandTypeValue);
            Assert.Equal(Hand.HandTypes.FullHouse, fullHouse.HandTypeValue);
            Assert.True(flush.HandValue > fullHouse.HandValue);
        }

        [Fact]
        public void ShortDeckAceSixToNineIsAStraight()
        {
            var lite = new HandSixPlusLite("Ah6c", "7d8s9hKcJd");
            var std = new HandSixPlusStd("Ah6c", "7d8s9hKcJd");

            Assert.Equal(Hand.HandTypes.Straight, lite.HandTypeValue);
            Assert.Equal(Hand.HandTypes.Straight, std.HandTypeValue);
            Assert.True(lite.HandValue > new HandSixPlusLite("KhKc", "7d8sKsAcJd").HandValue);
            Assert.True(std.HandValue < new HandSixPlusStd("KhKc", "7d8sKsAcJd").HandValue);
        }

        [Fact]
        public void ShortDeckTripsBesideAStraightKeepTheBetterHand()
        {
            // Seven cards holding trips and an unsuited straight (A-6-7-8-9 or 6-to-T): Std ranks
            // the trips above the straight, so they stay trips and beat lesser trips and any
            // straight; Lite keeps the straight.
            var std = new HandSixPlusStd("AhAc", "As6c7d8s9h");
            var lite = new HandSixPlusLite("AhAc", "As6c7d8s9h");
            var stdSixes = new HandSixPlusStd("6h6c", "6s7d8c9hTd");

            Assert.Equal(Hand.HandTypes.Trips, std.HandTypeValue);
            Assert.True(std.HandValue > new HandSixPlusStd("KhKc", "Ks6c7d8sJd").HandValue);
            Assert.Equal(Hand.HandTypes.Straight, lite.HandTypeValue);
            Assert.True(lite.HandValue > new HandSixPlusLite("KhKc", "Ks6c7d8sJd").HandValue);
            Assert.Equal(Hand.HandTypes.Trips, stdSixes.HandTypeValue);
            Assert.True(stdSixes.HandValue > new HandSixPlusStd("JcQd", "6s7d8c9hTd").HandValue);
            Assert.Equal(Hand.HandTypes.Straight, new HandSixPlusLite("6h6c", "6s7d8c9hTd").HandTypeValue);
        }
    }
}
