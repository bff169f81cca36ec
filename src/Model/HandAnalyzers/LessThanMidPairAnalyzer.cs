namespace Model.HandAnalyzers
{
    using HandHistories.Objects.Cards;
    using HoldemHand;
    using Model.Enums;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Flags a showdown hand whose only pair ranks below the board's middle card. Null, empty or
    /// non-two-card input gives false.
    /// </summary>
    public class LessThanMidPairAnalyzer : IAnalyzer
    {
        /// <summary>
        /// If no rank repeats across hole and board cards this returns true. Two or more paired
        /// ranks return false. With one pair, it compares that rank to the board card at index
        /// count/2 in descending order. With 5 board cards that is index 2, the third highest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            //check if we have something to process
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() == 0) return false;

            //get only the boad cards meant to create pairs                        
            var pairedCards = boardCards.Union(playerCards)
                                        .GroupBy(x => x.RankNumericValue)
                                        .Where(x => x.Count() > 1);

            //if we have no paired cards return true...this check cannot provide a low pair check
            if (pairedCards.Count() == 0) return true;

            //if we have only one pair 
            if (pairedCards.Count() == 1)
            {
                //get half cards on the table rounded down as we will take lowest valued cards
                //we do this because we do not want the middle card incorrectly considered a low pair
                int middleCard = boardCards.Count() / 2;

                //only continue if the count is greater than half as norule would be applied if all table cards are considered
                if (middleCard < boardCards.Count())
                {
                    //get the highest value of lowerxto middle cards
                    var lowestValue = boardCards.OrderByDescending(x => x.RankNumericValue).ElementAt(middleCard).RankNumericValue;

                    //return that the paired rank is less than the value of the lowest card
                    return pairedCards.First().Key < lowestValue;
                }
            }

            //we will always get here if we have more than one pair and return false
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand)
        {
            // Only one-pair hands are passed to this analyzer.
            return hand.HandTypeValue == Hand.HandTypes.Pair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.LessThanMidPair;
        }
    }
}
