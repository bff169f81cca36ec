using System.Collections.Generic;
using System.Linq;
using HandHistories.Objects.Cards;
using Model.HandAnalyzers;

namespace Model
{
    /// <summary>
    /// Shared draw and kicker tests of the hand analyzers, reached through <see cref="Instance"/>.
    /// </summary>
    public class IAnalyzerUtils
    {
        public static IAnalyzerUtils Instance { get; } = new IAnalyzerUtils();

        /// <summary>
        /// Some suit holds exactly <paramref name="playerCardCount"/> of the player's cards and, with
        /// the board, four cards of that suit before the river (a flush draw), or with
        /// <paramref name="backdoor"/> three cards on a three-card board (a backdoor draw).
        /// </summary>
        public bool DoesPlayerHaveAnyFlushDraw(IEnumerable<Card> playerCards, IEnumerable<Card> boardCards, int playerCardCount, bool backdoor)
        {
            int boardCount = boardCards.Count();
            if (backdoor ? boardCount != 3 : boardCount < 3 || boardCount > 4) return false;
            return playerCards.Concat(boardCards).Select(x => x.Suit).Distinct().Any(suit =>
                playerCards.Count(x => x.Suit == suit) == playerCardCount &&
                playerCards.Concat(boardCards).Count(x => x.Suit == suit) == (backdoor ? 3 : 4));
        }

        /// <summary>The card is higher than every board card of its suit.</summary>
        public bool DoesPlayerHaveHighestNumberedCard(Card playerCard, IEnumerable<Card> boardCards)
        {
            return boardCards.Where(x => x.Suit == playerCard.Suit).All(x => x.RankNumericValue < playerCard.RankNumericValue);
        }

        /// <summary>The card is lower than every board card of its suit.</summary>
        public bool DoesPlayerHaveLowestNumberedCard(Card playerCard, IEnumerable<Card> boardCards)
        {
            return boardCards.Where(x => x.Suit == playerCard.Suit).All(x => x.RankNumericValue > playerCard.RankNumericValue);
        }

        public bool DoesPlayerHavePocketPair(IEnumerable<Card> playerCards, int count)
        {
            return playerCards.HasPairs(count);
        }
    }
}
