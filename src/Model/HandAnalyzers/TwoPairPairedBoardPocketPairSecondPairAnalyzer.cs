/*
 * Recognises two pair where a pocket pair forms the second pair. Analyze requires a paired hand,
 * drops trips and quads, groups the cards from GetSortedBoardCards by rank and compares the second
 * rank held exactly twice with the pocket pair; IsValidAnalyzer limits use to two-pair hands.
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
    public class TwoPairPairedBoardPocketPairSecondPairAnalyzer : IAnalyzer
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
            var sortedBoardCards = boardCards.GetSortedBoardCards(playerCards);
            if (sortedBoardCards.ContainsTripsCards() || sortedBoardCards.ContainsQuadsCards())
            {
                return false;
            }
            var pairedBoardCards =
                sortedBoardCards.GroupBy(x => x.RankNumericValue).Where(x => x.Count() == 2);
            if (pairedBoardCards != null && pairedBoardCards.Count() > 1)
            {
                // GroupBy keeps first-appearance order, so which pair is second follows
                // GetSortedBoardCards: if K-K-5 with 99 comes out K, K, 9, 9, 5, the second pair
                // is 9, giving true.
                return pairedBoardCards.ElementAt(1).Key == playerCards.First().RankNumericValue;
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
            return ShowdownHands.TwoPairPairedBoardPocketPairSecondPair;
        }
    }
}
