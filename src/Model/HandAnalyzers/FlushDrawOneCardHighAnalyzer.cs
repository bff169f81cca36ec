/*
 * Splits one-card flush draws by the height of the player's card: after the shared one-card draw
 * check, it finds the board's three-of-a-suit and asks whether the player's best card in that suit
 * is the highest-numbered card against the board.
 */
#region

using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using IAnalyzerUtils = Model.IAnalyzerUtils;

#endregion

namespace Model.HandAnalyzers {
    public class FlushDrawOneCardHighAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            if (!IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 1, false)) return false;

            // Only a suit with exactly three board cards counts; boards with four of a suit, or
            // none with three, give null and end at the false return.
            var flushSuit = boardCards.GroupBy(x => x.Suit).FirstOrDefault(x => x.Count() == 3)?.Key;
            if (flushSuit != null) {
                // Example: board Ah 7h 2h Kc with player Qh 5d gives hearts, so Qh is compared
                // with the full board.
                return IAnalyzerUtils.Instance.DoesPlayerHaveHighestNumberedCard(
                    playerCards.OrderByDescending(x => x.RankNumericValue).First(x => x.Suit == flushSuit), boardCards);
            }

            return false;
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FlushDrawOneCardHigh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // Applies only where HoldemHand sees a flush draw in the hand mask.
            return Hand.IsFlushDraw(hand.MaskValue, 0);
        }
    }
}
