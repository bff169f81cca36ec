using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
    /// <summary>
    /// Card tests the hand analyzers read: pairs and sets by rank, overcards against the board,
    /// kicker grades, straights by rank and royals by suit. Ranks are RankNumericValue (2 .. 14).
    /// </summary>
    public static class CardExtensions
    {
        private const int Ten = 10;
        private const int Ace = 14;

        /// <summary>Exactly <paramref name="count"/> ranks appear exactly twice.</summary>
        public static bool HasPairs(this IEnumerable<Card> cards, int count)
        {
            return cards.GroupBy(x => x.RankNumericValue).Count(g => g.Count() == 2) == count;
        }

        /// <summary>Some rank appears exactly <paramref name="count"/> times.</summary>
        public static bool HasOfAKind(this IEnumerable<Card> cards, int count)
        {
            return cards.GroupBy(x => x.RankNumericValue).Any(g => g.Count() == count);
        }

        /// <summary>The board together with the given cards: all the cards of the hand.</summary>
        public static IList<Card> OtherCardsThan(this IEnumerable<Card> boardCards, IEnumerable<Card> playerCards)
        {
            return boardCards.Concat(playerCards).ToList();
        }

        private static int CountOvercards(IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            int highestBoardRank = boardCards.Max(x => x.RankNumericValue);
            return playerCards.Count(x => x.RankNumericValue > highestBoardRank);
        }

        public static bool NoOvercard(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return CountOvercards(playerCards, boardCards) == 0;
        }

        public static bool OneOvercard(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return CountOvercards(playerCards, boardCards) == 1;
        }

        public static bool TwoOvercards(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return CountOvercards(playerCards, boardCards) == 2;
        }

        public static bool HasNoOvercards(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return playerCards.NoOvercard(boardCards);
        }

        public static bool HasOneOvercard(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return playerCards.OneOvercard(boardCards);
        }

        public static bool HasTwoOvercards(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return playerCards.TwoOvercards(boardCards);
        }

        /// <summary>The player's highest card whose rank is not on the board (the kicker), or null.</summary>
        public static Card HighestCardNotMatchBoard(this IEnumerable<Card> playerCards, IEnumerable<Card> boardCards)
        {
            return playerCards.Where(p => boardCards.All(b => b.RankNumericValue != p.RankNumericValue))
                .OrderByDescending(x => x.RankNumericValue).FirstOrDefault();
        }

        /// <summary>Top kicker: every rank above this card is on the board.</summary>
        public static bool IsFaceCard(this Card card, IEnumerable<Card> boardCards)
        {
            return card != null && Enumerable.Range(card.RankNumericValue + 1, Ace - card.RankNumericValue)
                .All(r => boardCards.Any(b => b.RankNumericValue == r));
        }

        /// <summary>Ten or higher.</summary>
        public static bool IsBroadway(this Card card)
        {
            return card != null && card.RankNumericValue >= Ten;
        }

        /// <summary>Below ten.</summary>
        public static bool IsBroadwayLow(this Card card)
        {
            return card != null && card.RankNumericValue < Ten;
        }

        /// <summary>
        /// The distinct ranks run without a gap; with <paramref name="aceLow"/> an ace may also
        /// stand below the two (A-2-3-4-5).
        /// </summary>
        public static bool IsRankVeryLinear(this IEnumerable<Card> cards, bool aceLow)
        {
            var ranks = cards.Select(x => x.RankNumericValue).Distinct().ToList();
            if (ranks.IsConsecutive()) return true;
            return aceLow && ranks.Contains(Ace) && ranks.Select(r => r == Ace ? 1 : r).IsConsecutive();
        }

        /// <summary>The sorted values are distinct and each is one above the one before.</summary>
        public static bool IsConsecutive(this IEnumerable<int> values)
        {
            var sorted = values.OrderBy(x => x).ToList();
            if (sorted.Count == 0) return false;
            for (int i = 1; i < sorted.Count; i++)
            {
                if (sorted[i] != sorted[i - 1] + 1) return false;
            }
            return true;
        }

        /// <summary>All cards are ten or higher.</summary>
        public static bool IsRoyalHighCards(this IEnumerable<Card> cards)
        {
            return cards.Any() && cards.All(x => x.RankNumericValue >= Ten);
        }

        /// <summary>The ten to ace of one suit when the cards hold all five, otherwise null.</summary>
        public static IList<Card> IsRoyal(this IEnumerable<Card> cards)
        {
            foreach (var suit in cards.GroupBy(x => x.Suit))
            {
                var royal = suit.Where(x => x.RankNumericValue >= Ten).GroupBy(x => x.RankNumericValue).Select(g => g.First()).ToList();
                if (royal.Count == 5) return royal;
            }
            return null;
        }

        /// <summary>
        /// The cards hold a royal flush; with <paramref name="partial"/> it is enough that all of
        /// them are ten or higher of one suit.
        /// </summary>
        public static bool IsRoyal(this IEnumerable<Card> cards, bool partial)
        {
            if (cards.IsRoyal() != null) return true;
            return partial && cards.IsRoyalHighCards() && cards.Select(x => x.Suit).Distinct().Count() == 1;
        }

        /// <summary>
        /// This card with the board makes a five-card straight in which it is the lowest card.
        /// </summary>
        public static bool FormsLowStraight(this Card card, IEnumerable<Card> boardCards)
        {
            var ranks = boardCards.Select(x => x.RankNumericValue).ToList();
            if (ranks.Contains(Ace)) ranks.Add(1);
            int low = card.RankNumericValue == Ace ? 1 : card.RankNumericValue;
            return Enumerable.Range(low + 1, 4).All(ranks.Contains);
        }

        /// <summary>A card that can be the lowest of a straight: ace (as one) up to ten.</summary>
        public static bool IsLowStraightCard(this Card card)
        {
            return card.RankNumericValue <= Ten || card.RankNumericValue == Ace;
        }
    }
}
