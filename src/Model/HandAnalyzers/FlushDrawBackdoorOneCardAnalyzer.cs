/*
 * Reports whether the player has a one-card backdoor flush draw by calling the shared
 * IAnalyzerUtils instance with 1 and the backdoor flag set, and labels a match with the
 * FlushDrawBackdoorOneCard rank.
 */
#region

using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;

#endregion

namespace Model.HandAnalyzers {
    public class FlushDrawBackdoorOneCardAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            return IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 1, true);
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FlushDrawBackdoorOneCard;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // Accepts every hand, so only Analyze decides whether this rank applies.
            return true;
        }
    }
}
