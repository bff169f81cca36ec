/*
 * Recognises two pair from a pocket pair above a paired board. Analyze requires a paired hand and
 * counts the ranks held exactly twice across board and hole cards. Given at least two such ranks,
 * it accepts only when the pair outranks every board card; IsValidAnalyzer limits use to two-pair
 * hands.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;
using Model.Extensions;

namespace Model.HandAnalyzers
{
    public class TwoPairPairedBoardPocketPairOverpairAnalyzer : IAnalyzer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 2)
            {
                return false;
            }
            if (!playerCards.ContainsPairedCards(1))
            {
                return false;
            }
            var list = boardCards.ToList();
            list.AddRange(playerCards);
            var pairedBoardCards = list.GroupBy(x => x.RankNumericValue).Where(x => x.Count() == 2);
            if (pairedBoardCards != null && pairedBoardCards.Count() > 1)
            {
                // The first hole card stands for the pair: QQ on 7-7-3 yields pairs of 7 and Q,
                // and Q above 7 gives true.
                return playerCards.First().RankNumericValue > boardCards.Max(x => x.RankNumericValue);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand)
        {
            return hand.HandTypeValue == Hand.HandTypes.TwoPair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.TwoPairPairedBoardPocketPairOverpair;
        }
    }
}
