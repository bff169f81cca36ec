/*
 * Matches a hand only when the shared flush-draw check fails for the values 0, 1 and 2, all with
 * the backdoor flag off, and reports it as FlushNoFlushDraw.
 */
#region

using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;

#endregion

namespace Model.HandAnalyzers {
    public class FlushDrawNoFlushDrawAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            // All three calls must return false; one match on any value rejects the hand.
            return !IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 0, false) &&
                   !IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 1, false) &&
                   !IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 2, false);
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FlushNoFlushDraw;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // HoldemHand's IsFlushDraw on the hand's mask, with 0 as the second argument, must be
            // false for this analyzer to apply.
            return !Hand.IsFlushDraw(hand.MaskValue, 0);
        }
    }
}
