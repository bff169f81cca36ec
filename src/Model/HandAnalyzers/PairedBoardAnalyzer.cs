/*
 * Decides whether a hand is a paired board. Analyze is true when the player's cards fail
 * HasPairs(1), no hole card matches any board rank, and the board passes HasPairs(1). GetRank
 * names the category, and IsValidAnalyzer admits only hands the evaluator rates as one pair. The
 * three overcard analyzers derive from this class and add one test of their own.
 */
using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;
using Model.Enums;

namespace Model.HandAnalyzers
{
    public class PairedBoardAnalyzer : IAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // A null or empty board has nothing to pair, so the hand is rejected before any rank
            // checks run.
            if (boardCards == null || boardCards.Count == 0)
            {
                return false;
            }

            // No pairs in your hand
            return
                !playerCards.HasPairs(1)
                && !playerCards.Any(p => boardCards.Any(b => b.Rank == p.Rank))
                && boardCards.HasPairs(1);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual ShowdownHands GetRank()
        {
            return ShowdownHands.PairedBoard;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(HoldemHand.Hand hand)
        {
            // With no hole card pairing anything, the one pair the evaluator finds must be the
            // board's own pair.
            return hand.HandTypeValue == HoldemHand.Hand.HandTypes.Pair;
        }
    }
}
