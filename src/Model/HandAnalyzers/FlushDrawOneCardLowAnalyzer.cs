/*
 * Mirrors the one-card high analyzer, but passes the player's card in the board's three-card suit
 * to the lowest-numbered check, labelling matches FlushDrawOneCardLow.
 */
#region

using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using IAnalyzerUtils = Model.IAnalyzerUtils;

#endregion

namespace Model.HandAnalyzers {
    public class FlushDrawOneCardLowAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            if (!IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 1, false)) return false;

            // A suit counts only with exactly three board cards; otherwise flushSuit is null and
            // the method returns false.
            var flushSuit = boardCards.GroupBy(x => x.Suit).FirstOrDefault(x => x.Count() == 3)?.Key;
            if (flushSuit != null) {
                // The candidate is still the player's highest-ranked card of that suit, because
                // the sort is descending, even though the lowest-numbered check receives it;
                // example: hearts board with Qh 5d passes Qh.
                return IAnalyzerUtils.Instance.DoesPlayerHaveLowestNumberedCard(
                    playerCards.OrderByDescending(x => x.RankNumericValue).First(x => x.Suit == flushSuit), boardCards);
            }

            return false;
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FlushDrawOneCardLow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // Same gate as the high analyzer: a HoldemHand flush draw in the mask.
            return Hand.IsFlushDraw(hand.MaskValue, 0);
        }
    }
}
