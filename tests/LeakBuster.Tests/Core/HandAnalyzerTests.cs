using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;
using Model.HandAnalyzers;
using Xunit;

namespace LeakBuster.Tests.Core
{
    public class HandAnalyzerTests
    {
        private static bool Reports(IAnalyzer analyzer, string hole, string board)
        {
            return analyzer.IsValidAnalyzer(new Hand(hole, board))
                && analyzer.Analyze(CardGroup.Parse(hole), BoardCards.FromCards(board));
        }

        [Fact]
        public void MadeHandTopPairGradesTheKicker()
        {
            // K-J on K-8-3: top pair, a jack kicker is decent but not the top kicker.
            Assert.True(Reports(new TopPairAnalyzer(), "KhJd", "Ks8c3d"));
            Assert.True(Reports(new TopPairDecentKickerAnalyzer(), "KhJd", "Ks8c3d"));
            Assert.False(Reports(new TopPairTopKickerAnalyzer(), "KhJd", "Ks8c3d"));
            // A-K on A-8-3 holds the best kicker; Q-Q below the ace is no top pair.
            Assert.True(Reports(new TopPairTopKickerAnalyzer(), "AhKd", "As8c3d"));
            Assert.False(Reports(new TopPairAnalyzer(), "QhQd", "As8c3d"));
            Assert.Equal(ShowdownHands.TopPairDecentKicker, new TopPairDecentKickerAnalyzer().GetRank());
        }

        [Fact]
        public void FlushDrawWithOneHoleCard()
        {
            // The ace of hearts with three hearts on the board: a one-card flush draw to the nuts.
            Assert.True(Reports(new FlushDrawOneCardHighAnalyzer(), "AhKd", "9h7h2h"));
            Assert.False(Reports(new FlushDrawOneCardLowAnalyzer(), "AhKd", "9h7h2h"));
            Assert.False(Reports(new FlushDrawNoFlushDrawAnalyzer(), "AhKd", "9h7h2h"));
            Assert.True(Reports(new FlushDrawNoFlushDrawAnalyzer(), "AcKd", "9h7h2s"));
            // Two suited hole cards and one board card of their suit: a backdoor draw.
            Assert.True(Reports(new FlushDrawBackdoorTwoCardAnalyzer(), "AcKc", "9h7h2c"));
        }

        [Fact]
        public void OpenEndedStraightDrawNeedsBothHoleCards()
        {
            Assert.True(Reports(new StraightDrawTwoCardOpenEndedAnalyzer(), "9c8d", "7h6s2c"));
            // 6-7-8-9 on the board side uses only one hole card.
            Assert.False(Reports(new StraightDrawTwoCardOpenEndedAnalyzer(), "9c2d", "8h7s6c"));
            Assert.Equal(ShowdownHands.StraightDrawTwoCardOpenEnded, new StraightDrawTwoCardOpenEndedAnalyzer().GetRank());
        }

        [Fact]
        public void PairedBoardCountsOvercards()
        {
            Assert.True(Reports(new PairedBoardAnalyzer(), "AhQd", "8s8c3d"));
            Assert.True(Reports(new PairedBoardTwoOvercardsAnalyzer(), "AhQd", "8s8c3d"));
            Assert.False(Reports(new PairedBoardNoOvercardsAnalyzer(), "AhQd", "8s8c3d"));
            Assert.True(Reports(new PairedBoardOneOvercardAnalyzer(), "Ah5d", "8s8c3d"));
            // A hole card pairing the board is two pair, not a paired board.
            Assert.False(Reports(new PairedBoardAnalyzer(), "Ah3c", "8s8c3d"));
        }

        [Theory]
        // The royal in the second hole card's suit; straight flushes on a flop, a turn and a river
        // whose lowest or middle board card is off suit, or with off-suit hole cards; straights on
        // a paired board.
        [InlineData(typeof(RoyalFlushOneHoleCardAnalyzer), "2cKs", "TsJsQsAs3d")]
        [InlineData(typeof(StraightFlushTwoPocketCardsAnalyzer), "8h9h", "5h6h7h")]
        [InlineData(typeof(StraightFlushTwoPocketCardsAnalyzer), "8h9h", "2c5h6h7h")]
        [InlineData(typeof(StraightFlushOneHoleCardAnalyzer), "9h3h", "5h6h7h8h")]
        [InlineData(typeof(StraightFlushOneHoleCardAnalyzer), "7h2h", "5h6h7d8h9h")]
        [InlineData(typeof(StraightOneCardBottomAnalyzer), "4d2c", "5c6d6h7s8c")]
        [InlineData(typeof(StraightFlushOneHoleCardAnalyzer), "9h2c", "5h6h7h8h")]
        [InlineData(typeof(StraightTwoCardNutAnalyzer), "TcJd", "7h8s8c9d")]
        public void MadeHandIsFoundWhateverTheBoardOrder(System.Type analyzer, string hole, string board)
        {
            Assert.True(Reports((IAnalyzer)System.Activator.CreateInstance(analyzer), hole, board));
        }
    }
}
