/*
 * Reports whether a straight on a board of three or more cards uses both hole cards. Holdings that
 * share a board rank, or that the pair helper flags, are rejected first. The sorted distinct ranks
 * of board and hand, with an ace also counted as 1, are then scanned in five-rank windows.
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
    public class StraightTwoCardAnalyzer:IAnalyzer
    {
        public  bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 ||
               boardCards.Count() < 3) return false;
            //Presence of Pocket Pairs
            if (playerCards.Any(p => boardCards.Any(b => b.RankNumericValue == p.RankNumericValue)) || Utilities.EqualRank(playerCards, 1))
            {
                return false;   
            }

            var allCards = boardCards.Union(playerCards);
            var sortedCards = allCards.Select(x => x.RankNumericValue).Distinct().ToList();
            // Lets the wheel form a window: board A-2-3 with 4-5 gives ranks 1,2,3,4,5 plus the
            // ace's high value.
            if (allCards.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.First()))
                sortedCards.Add(1); //For Ace as Low
            sortedCards.Sort(); //Cannot be Skipped at any point.

            for (var flopCardsStartIndex = 0;
                flopCardsStartIndex < sortedCards.Count;
                ++flopCardsStartIndex)
            {
                // Windows slide up one rank at a time, and the loop stops once fewer than five
                // ranks remain.
                var cards = sortedCards.Skip(flopCardsStartIndex).Take(5).ToList();
                if (cards.Count != 5)
                    break;
                if (Utilities.IsConsecutive(cards))
                {
                    // Maps the low ace back to the ace's own value so that a board ace is still
                    // removed in the comparison below.
                    if (cards[0] == 1)
                        cards[0] = Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First());
                    // No hole card shares a board rank, so two ranks left off the board can only
                    // be both hole cards; the wheel example leaves {4,5}.
                    if (cards.Except(boardCards.Select(x => x.RankNumericValue)).Count() == 2)
                        return true;
                }
            }
            return false;
        }

       

        public ShowdownHands GetRank()
        {
            return ShowdownHands.StraightTwoCard;
        }

        public bool IsValidAnalyzer(Hand hand)
        {
            return hand.HandTypeValue == Hand.HandTypes.Straight;
        }
    }
}
