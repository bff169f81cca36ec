/*
 * Recognises four of a kind made from a pocket pair plus a pair of the same rank on the board,
 * reporting FourOfAKindPocketPair.
 */
#region

using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;

#endregion

namespace Model.HandAnalyzers {
    public class FourOfAKindPocketPairAnalyzer : IAnalyzer {
        public bool Analyze(System.Collections.Generic.IEnumerable<Card> playerCards, BoardCards boardCards) {
            // Null input, anything other than exactly two hole cards, or an empty board returns
            // false before any rank checks.
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 ||
                boardCards.Count() == 0) return false;

            // Requires the shared pocket-pair check, called with 1, to pass.
            if (!IAnalyzerUtils.Instance.DoesPlayerHavePocketPair(playerCards, 1)) {
                return false;
            }

            // Example: hole cards 9s 9d with board 9h 9c 4s form a group of two nines that matches
            // the first hole card; a rank seen once or three times on the board never matches.
            return boardCards.GroupBy(x => x.Rank).Any(g => {
                if (g.Count() == 2) {
                    return g.Key == playerCards.First().Rank;
                }

                return false;
            });
        }

        public Model.Enums.ShowdownHands GetRank() {
            return Model.Enums.ShowdownHands.FourOfAKindPocketPair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand) {
            // Limits this analyzer to hands that HoldemHand rates as four of a kind.
            return hand.HandTypeValue == Hand.HandTypes.FourOfAKind;
        }
    }
}
