/*
 * Detects a royal flush that uses both hole cards. Analyze needs exactly two hole cards that pass
 * IsRoyalHighCards, pools them with the board cards of the first hole card's suit, and asks
 * IsRoyal for a royal. It is true only when every hole card is in that royal. IsValidAnalyzer
 * admits only straight-flush hands.
 */
using System.Linq;
using System.Collections.Generic;
using HandHistories.Objects.Cards;
using Model.Enums;

namespace Model.HandAnalyzers
{
    public class RoyalFlushTwoPocketCardsAnalyzer : IAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() == 0)
            {
                return false;
            }

            // Hole cards that are not both royal ranks cannot both sit in a royal, so the pooling
            // is skipped.
            if (playerCards.IsRoyalHighCards())
            {
                var cards  = new List<Card>(playerCards);
                // Only the first hole card's suit is taken from the board, so both hole cards can
                // belong to the royal only when they share that suit.
                var remainingBoardCardsWithSamesuit = new List<Card>(boardCards.Where(x => x.Suit == playerCards.First().Suit));
                cards.AddRange(remainingBoardCardsWithSamesuit);

                // Find all possible royal cards
                var possibleRoyal = cards.IsRoyal();

                if (possibleRoyal != null)
                {
                    // The double negation means every hole card is in the royal, so a hand where
                    // one hole card is left out returns false here.
                    if (!playerCards.Any(c => !possibleRoyal.Contains(c)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.RoyalFlushTwoPocketCards;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(HoldemHand.Hand hand)
        {
            return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
        }
    }
}
