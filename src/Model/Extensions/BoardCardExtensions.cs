using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;
using Model.HandAnalyzers;

namespace Model.Extensions
{
    /// <summary>
    /// Pair, set and board tests the two-pair analyzers read.
    /// </summary>
    public static class BoardCardExtensions
    {
        public static bool ContainsPairedCards(this IEnumerable<Card> cards, int count)
        {
            return cards.HasPairs(count);
        }

        public static bool ContainsTripsCards(this IEnumerable<Card> cards)
        {
            return cards.HasOfAKind(3);
        }

        public static bool ContainsQuadsCards(this IEnumerable<Card> cards)
        {
            return cards.HasOfAKind(4);
        }

        /// <summary>The board together with the player's cards, highest rank first.</summary>
        public static IList<Card> GetSortedBoardCards(this IEnumerable<Card> boardCards, IEnumerable<Card> playerCards)
        {
            return boardCards.Concat(playerCards).OrderByDescending(x => x.RankNumericValue).ToList();
        }
    }
}
