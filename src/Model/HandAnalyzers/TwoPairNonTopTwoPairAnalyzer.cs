/*
 * Recognises two pair that is not made with the board's two highest ranks. Analyze first rejects
 * bad input and hands holding trips or quads, then compares the hole cards with the two highest
 * distinct board ranks; IsValidAnalyzer restricts use to two-pair hands and GetRank reports the
 * category.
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
    public class TwoPairNonTopTwoPairAnalyzer : IAnalyzer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 2)
            {
                return false;
            }
            var sortedBoardCards = boardCards.GetSortedBoardCards(playerCards);
            if (sortedBoardCards.ContainsTripsCards() || sortedBoardCards.ContainsQuadsCards())
            {
                return false;
            }
            var matchedBoardRanks = boardCards.Select(x => x.RankNumericValue).OrderByDescending(x => x).Distinct().Take(2);
            if (matchedBoardRanks != null && matchedBoardRanks.Count() == 2)
            {
                // Matches only on an unpaired board where at least one hole card misses the top
                // two ranks: on K-9-4, K9 fails, while 94 passes because its 4 is outside {K, 9}.
                return boardCards.Select(x => x.RankNumericValue).Distinct().Count() == boardCards.Count() && !playerCards.All(x => matchedBoardRanks.Any(t => t == x.RankNumericValue));
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand)
        {
            return hand.HandTypeValue == Hand.HandTypes.TwoPair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.TwoPairNonTopTwoPair;
        }
    }
}
