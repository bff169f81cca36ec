/*
 * Narrows the two-card backdoor flush draw to its nut form: after the shared draw check passes, it
 * asks whether the player's top card outranks the board cards of the draw's suit.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;

namespace Model.HandAnalyzers {
    public class FlushDrawBackdoorTwoCardNutAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            var enumerable = playerCards;
            // Any hand without the two-card backdoor draw stops here, so the nut check only runs
            // on qualifying draws.
            if (!IAnalyzerUtils.Instance.DoesPlayerHaveAnyFlushDraw(enumerable, boardCards, 2, true)) return false;

            // The player's highest-ranked card is compared only with board cards whose suit
            // matches the first player card in enumeration order.
            return IAnalyzerUtils.Instance.DoesPlayerHaveHighestNumberedCard(
                enumerable
                    .OrderByDescending(x => x.RankNumericValue).First(),
                boardCards.Where(b => b.Suit == enumerable.First().Suit));
        }

        public ShowdownHands GetRank() {
            return ShowdownHands.FlushDrawBackdoorTwoCardNut;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            return true;
        }
    }
}
