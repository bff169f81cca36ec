/*
 * Reports whether the player has a two-card backdoor flush draw by calling the shared
 * IAnalyzerUtils check with 2 and the backdoor flag set, and labels a match
 * FlushDrawBackdoorTwoCard.
 */
#region

using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;

#endregion

namespace Model.HandAnalyzers {
    public class FlushDrawBackdoorTwoCardAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            return IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(playerCards, boardCards, 2, true);
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FlushDrawBackdoorTwoCard;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // Accepts every hand, so the result depends only on Analyze.
            return true;
        }
    }
}
