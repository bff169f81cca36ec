/*
 * Detects a royal flush made by the board alone, and the hole cards are never read. Analyze needs
 * the board to pass IsRoyalHighCards and IsRoyal(false) and to hold the first rank of
 * Card.PossibleRanksHighCardFirst. GetRank reports the on-board royal, and IsValidAnalyzer admits
 * only straight-flush hands.
 */
using System.Linq;
using System.Collections.Generic;
using HandHistories.Objects.Cards;
using Model.Enums;

namespace Model.HandAnalyzers
{
    public class RoyalFlushOnBoardAnalyzer : IAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // An empty board cannot hold five royal cards, so it fails before any royal checks.
            if (boardCards == null || boardCards.Count() == 0)
            {
                return false;
            }

            // Try to create the flush with the board cards
            if (boardCards.IsRoyalHighCards() && boardCards.IsRoyal(false))
            {
                // Firt card of the royal is always the highest of the deck
                if (boardCards.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.First()))
                {
                    return true;
                }
            }
            // Failing any of the three board checks lands here.
            return false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.OnBoardRoyalFlush;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(HoldemHand.Hand hand)
        {
            return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
        }
    }
}
