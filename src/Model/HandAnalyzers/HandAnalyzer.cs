using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;
using HoldemHand;

namespace Model.HandAnalyzers
{
    /// <summary>
    /// Runs a list of analyzers over hole cards and a board and answers the first one that is
    /// valid for the evaluated hand and matches; the StubAnalyzer (rank None) when none does.
    /// </summary>
    public class HandAnalyzer
    {
        private readonly IList<IAnalyzer> analyzers;

        public HandAnalyzer(IEnumerable<IAnalyzer> analyzers)
        {
            this.analyzers = analyzers.ToList();
        }

        public IAnalyzer Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            var hand = new Hand(string.Concat(playerCards.Select(x => x.CardStringValue)), boardCards.ToString());
            return analyzers.FirstOrDefault(x => x.IsValidAnalyzer(hand) && x.Analyze(playerCards, boardCards)) ?? new StubAnalyzer();
        }

        /// <summary>Made hands, strongest first; a finer analyzer before the one it refines.</summary>
        public static IList<IAnalyzer> GetHandValuesAnalyzers()
        {
            return new List<IAnalyzer>
            {
                new RoyalFlushTwoPocketCardsAnalyzer(), new RoyalFlushOneHoleCardAnalyzer(), new RoyalFlushOnBoardAnalyzer(),
                new StraightFlushTwoPocketCardsAnalyzer(), new StraightFlushOneHoleCardAnalyzer(), new StraightFlushOnBoardAnalyzer(),
                new FourOfAKindPocketPairAnalyzer(),
                new StraightTwoCardNutAnalyzer(), new StraightTwoCardAnalyzer(), new StraightOneCardBottomAnalyzer(), new StraightOneCardLowAnalyzer(), new StraightOnBoardAnalyzer(),
                new TwoPairTopTwoPairAnalyzer(), new TwoPairNonTopTwoPairAnalyzer(), new TwoPairPairedBoardPocketPairOverpairAnalyzer(), new TwoPairPairedBoardPocketPairSecondPairAnalyzer(),
                new PocketPairOverpairAnalyzer(), new PocketPairSecondPairAnalyzer(), new PocketPairLowPairAnalyzer(), new PocketPairSecondOrWorseAnalyzer(),
                new TopPairTopKickerAnalyzer(), new TopPairDecentKickerAnalyzer(), new TopPairWeakKickerAnalyzer(), new TopPairAnalyzer(),
                new PairedBoardTwoOvercardsAnalyzer(), new PairedBoardOneOvercardAnalyzer(), new PairedBoardNoOvercardsAnalyzer(), new PairedBoardAnalyzer(),
                new HighCardTwoOvercardsAnalyzer(), new HighCardOneOvercardAnalyzer(), new HighCardNoOverCardsAnalyzer(), new HighCardAnalyzer()
            };
        }

        /// <summary>Flush draws, a real draw before a backdoor one; only the backdoor ones when asked.</summary>
        public static IList<IAnalyzer> GetFlushDrawAnalyzers(bool backdoorOnly)
        {
            var backdoor = new List<IAnalyzer> { new FlushDrawBackdoorTwoCardNutAnalyzer(), new FlushDrawBackdoorTwoCardAnalyzer(), new FlushDrawBackdoorOneCardAnalyzer() };
            if (backdoorOnly) return backdoor;
            var analyzers = new List<IAnalyzer> { new FlushDrawOneCardHighAnalyzer(), new FlushDrawOneCardLowAnalyzer() };
            analyzers.AddRange(backdoor);
            analyzers.Add(new FlushDrawNoFlushDrawAnalyzer());
            return analyzers;
        }

        /// <summary>Straight draws, the strongest draw first; only the backdoor one when asked.</summary>
        public static IList<IAnalyzer> GetStraightDrawAnalyzers(bool backdoorOnly)
        {
            if (backdoorOnly) return new List<IAnalyzer> { new StraightDrawTwoCardBackdoorAnalyzer() };
            return new List<IAnalyzer>
            {
                new StraightDrawTwoCardOpenEndedAnalyzer(), new StraightDrawTwoCardDoubleGutShotAnalyzer(), new StraightDrawTwoCardGutShotAnalyzer(),
                new StraightDrawTwoCardBackdoorAnalyzer(), new StraightDrawNoStraightDrawAnalyzer()
            };
        }
    }
}
