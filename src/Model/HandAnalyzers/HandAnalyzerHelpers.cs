using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
    /// <summary>
    /// Suit and rank tests over a group of cards used by the straight and straight-flush analyzers.
    /// </summary>
    public static class HandAnalyzerHelpers
    {
        public static bool IsSuited(IEnumerable<Card> cards)
        {
            return cards.Any() && cards.Select(x => x.Suit).Distinct().Count() == 1;
        }

        /// <summary>Five distinct ranks in a row; with <paramref name="aceLow"/> A-2-3-4-5 counts.</summary>
        public static bool IsStraight(IEnumerable<Card> cards, bool aceLow)
        {
            return cards.Count() == 5 && cards.Select(x => x.RankNumericValue).Distinct().Count() == 5 && cards.IsRankVeryLinear(aceLow);
        }

        public static bool IsPair(IEnumerable<Card> cards, int count)
        {
            return cards.HasPairs(count);
        }

        /// <summary>The player's cards and the board, lowest rank first.</summary>
        public static IList<Card> GetOrderedBoard(IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return playerCards.Concat(boardCards).OrderBy(x => x.RankNumericValue).ToList();
        }

        /// <summary>The sorted distinct values leave at most one rank missing between them.</summary>
        public static bool AreAllValuesInARowMax1Gap(IEnumerable<int> values)
        {
            var sorted = values.Distinct().OrderBy(x => x).ToList();
            return sorted.Count > 0 && sorted.Last() - sorted.First() + 1 - sorted.Count <= 1;
        }
    }

    public static class Utilities
    {
        /// <summary>Exactly <paramref name="count"/> ranks appear twice among the cards.</summary>
        public static bool EqualRank(IEnumerable<Card> cards, int count)
        {
            return cards.HasPairs(count);
        }

        public static bool IsConsecutive(IEnumerable<int> values)
        {
            return values.IsConsecutive();
        }
    }

    public static class TranslationUtility
    {
        /// <summary>The rank letter of a rank number: 2 .. 9, T, J, Q, K, and A for 14 (or 1).</summary>
        public static string LikeWindows10(int rank)
        {
            return rank == 1 ? "A" : "23456789TJQKA".Substring(rank - 2, 1);
        }
    }
}
