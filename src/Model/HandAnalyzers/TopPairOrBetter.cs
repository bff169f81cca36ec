namespace Model.HandAnalyzers
{
    using HandHistories.Objects.Cards;
    using HoldemHand;
    using Model.Enums;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Flags any made hand above one pair, or a pair where a hole card matches the board's highest
    /// rank.
    /// </summary>
    public class TopPairOrBetter : IAnalyzer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            //check if we have something to process
            if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() == 0) return false;

            // Hole cards are joined into a single string, and the board is passed in its own
            // string form.
            var hand = new Hand(string.Join("", playerCards.Select(c => c.CardStringValue)), boardCards.ToString());

            //if we have a better pair we will return true
            if (hand.HandTypeValue > Hand.HandTypes.Pair)
            {
                // Two pair, trips, straights and better count without any rank check.
                return true;
            }

            //if we have a single paired hand check if at least one of the player cards is the max value the board and return that result
            if (hand.HandTypeValue == Hand.HandTypes.Pair)
            {
                // Board K-9-4 with a hole king gives true. A pair matching the 9 or 4 gives false.
                return playerCards.Any(x => x.RankNumericValue == boardCards.Max(b => b.RankNumericValue));
            }

            //if we have less than a private paier return false
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidAnalyzer(Hand hand)
        {
            // Only one-pair hands are passed to this analyzer, even though Analyze also accepts
            // stronger hands.
            return hand.HandTypeValue == Hand.HandTypes.Pair;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowdownHands GetRank()
        {
            return ShowdownHands.TopPairOrBetter;
        }
    }
}
