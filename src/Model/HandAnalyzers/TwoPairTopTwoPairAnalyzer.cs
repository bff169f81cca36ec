/*
 * Recognises top two pair, where both unpaired hole cards match the two highest board cards.
 * Analyze rejects bad input, pocket pairs, trips and quads before that comparison; IsValidAnalyzer
 * limits use to two-pair hands and GetRank reports the category.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;
using Model.Extensions;

namespace Model.HandAnalyzers
{
    public class TwoPairTopTwoPairAnalyzer : IAnalyzer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 2)
            {
                return false;
            }
            if (playerCards.ContainsPairedCards(1))
            {
                return false;
            }
            var sortedBoardCards = boardCards.GetSortedBoardCards(playerCards);
            if (sortedBoardCards.ContainsTripsCards() || sortedBoardCards.ContainsQuadsCards())
            {
                return false;
            }
            // Two highest board cards by rank, taken before Distinct, which here compares cards
            // rather than ranks.
            var matchedBoardCards = boardCards.OrderByDescending(x => x.RankNumericValue).Take(2).Distinct();
            // Example: A-J-6 with AJ matches both top cards and returns true; A6 fails because the
            // 6 is not among them.
            return matchedBoardCards != null && matchedBoardCards.Count() == 2 && playerCards.All(x => matchedBoardCards.Any(t => t.RankNumericValue == x.RankNumericValue));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand)
        {
            return hand.HandTypeValue == Hand.HandTypes.TwoPair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.TwoPairTopTwoPair;
        }
    }
}
