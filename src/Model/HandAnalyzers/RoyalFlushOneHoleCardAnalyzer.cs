/*
 * Detects a royal flush that uses exactly one hole card. Analyze pools the two hole cards with
 * every board card sharing either one's suit, then asks IsRoyal for a royal. It is true only when
 * one hole card is inside that royal and the other is outside. IsValidAnalyzer admits only
 * straight-flush hands.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using HandHistories.Objects.Cards;
using Model.Enums;

namespace Model.HandAnalyzers
{
    public class RoyalFlushOneHoleCardAnalyzer : IAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // Exactly two hole cards are required. The later in/out test splits them into one that
            // counts and one that does not.
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() == 0)
            {
                return false;
            }

            var cards  = new List<Card>(playerCards);
            // Board cards are filtered to the suits of the hole cards, so a royal in either
            // hole card's suit is found here.
            var remainingBoardCardsWithSamesuit = new List<Card>(boardCards.Where(x => playerCards.Any(p => p.Suit == x.Suit)));
            cards.AddRange(remainingBoardCardsWithSamesuit);

            // Find all possible royal cards
            var possibleRoyal = cards.IsRoyal();

            // IsRoyal returns null when the pooled cards hold no royal.
            if (possibleRoyal != null)
            {
                // Both conditions must hold. If both hole cards are in the royal, that is the
                // two-pocket-cards case, and if neither is, the board made it. For example, with
                // hole cards As 7d and a returned royal holding As but not 7d, both tests pass.
                if (playerCards.Any(c => possibleRoyal.Contains(c)) &&
                    playerCards.Any(c => !possibleRoyal.Contains(c)))
                {
                    return true;
                }                
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.RoyalFlushOneHoleCard;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(HoldemHand.Hand hand)
        {
            return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
        }
    }
}
