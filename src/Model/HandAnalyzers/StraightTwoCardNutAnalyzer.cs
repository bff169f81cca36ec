/*
 * Checks whether both hole cards supply the two ranks that complete the highest five-rank run
 * through the topmost board trio able to form one. After the same rejection of holdings that share
 * a board rank or are flagged by the pair helper, Analyze walks trios of distinct board ranks from
 * the top down. GetMissingStraightCards, through GetMissingCardsWrapper, extends each trio to a
 * run, and the first trio that yields a run settles the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using HandHistories.Objects.Cards;
using Model.Enums;
using HoldemHand;

namespace Model.HandAnalyzers
{
    public class StraightTwoCardNutAnalyzer:IAnalyzer
    {

       
        public  bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 ||
                boardCards.Count() < 3) return false;
            //Presence of Pocket Pairs
            if (playerCards.Any(p => boardCards.Any(b => b.RankNumericValue == p.RankNumericValue))
                || Utilities.EqualRank(playerCards, 1))
            {
                return false;
            }

            // Distinct board ranks ascend, so the loop starts from the top three cards and moves down.
            var sortedBoardCards = boardCards.GroupBy(x => x.RankNumericValue).Select(x => x.First()).OrderBy(x => x.RankNumericValue);
            // The index marks the trio's highest card, so it stops at 2; Skip(index-2).Take(3)
            // then picks three adjacent distinct ranks.
            for (var flopCardsStartIndex = sortedBoardCards.Count() - 1;
                flopCardsStartIndex >= 2;
                --flopCardsStartIndex)
            {
                var cards = sortedBoardCards.Skip(flopCardsStartIndex - 2);
                if (cards.Count() >= 3)
                {
                    cards = cards.Take(3);
                    
                    var missingCards = GetMissingStraightCards(cards);
                    if (missingCards != null)
                    {
                        // Drops the trio's own ranks, leaving the two ranks the run needs from the
                        // hand; for trio 5,6,8 these are 7 and 9. Lower trios are never tried once
                        // a run is found, even when the hand misses.
                        var missingStraightCards = missingCards.Where(x => !cards.Any(c => c.RankNumericValue == x));
                        if (playerCards.All(x => missingStraightCards.Contains(x.RankNumericValue)))
                            return true;
                        return false;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Returns the trio's ranks plus two added ranks, sorted, when they form a consecutive run,
        /// trying the highest placement first; returns null if no placement connects. Throws unless
        /// given exactly three cards.
        /// </summary>
        private IEnumerable<int> GetMissingStraightCards(IEnumerable<Card> cards)
        {
            if (cards == null || cards.Count() != 3)
                throw new ArgumentException("Wrong logic for Two card str8 draws", nameof(cards));
            var cardsNumAsIntList = cards.Select(x => x.RankNumericValue).ToList();
            cardsNumAsIntList.Sort();
            var range = Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First()) - cardsNumAsIntList.Max() + 1; //Cannot be more than 14 - since we assumed its a 3 card str8 draw. 
            // Range is one plus the distance from the top rank to the ace value, capped at 3, so
            // max plus offset never passes the ace value.
            range = range < 3 ? range : 3;
            for (var item = range - 1; item >= 0; --item)
            {
                var localList = GetMissingCardsWrapper(cardsNumAsIntList, item);
                localList.Sort();
                bool missingcardsAreSequence = true;
                for (var i = 0; i < localList.Count - 1; ++i)
                {
                    if (localList[i + 1] != localList[i] + 1)
                    {
                        missingcardsAreSequence = false;
                        break;
                    }
                }
                if (missingcardsAreSequence)
                    return localList;
            }
            return null;
       }

        /// <summary>
        /// Twice adds the highest rank not yet in the list, counting down from the trio's top plus
        /// offset. For 5,6,8, offset 2 adds 10 and 9 and fails the run check, while offset 1 adds 9
        /// and 7, giving the run 5 to 9.
        /// </summary>
        private static List<int> GetMissingCardsWrapper(IEnumerable<int> cardRanks, int offset)
        {
            var cardsAfterGivingPossibilities = new List<int>(cardRanks);
            for (int i = 0; i < 2; ++i)
            {
                int j = cardRanks.Max() + offset;
                for (; cardsAfterGivingPossibilities.Contains(j); --j)
                    ;
                cardsAfterGivingPossibilities.Add(j);
            }
            return cardsAfterGivingPossibilities;
        }
        public ShowdownHands GetRank()
        {
            return ShowdownHands.StraightTwoCardNut;
        }

        public bool IsValidAnalyzer(Hand hand)
        {
            return hand.HandTypeValue==Hand.HandTypes.Straight;
        }
    }
}
