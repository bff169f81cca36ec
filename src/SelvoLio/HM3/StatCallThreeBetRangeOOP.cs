/*
 * Measures the same two rates as the in-position range stat and multiplies them, but its three-bet
 * half counts only hands outside the in-position seat test. The preflop first-action counting is
 * identical, so both stats see the same call-first and playable totals for a given player.
 * ProcessPlayerHand feeds four counters one hand at a time. Value, Denominator and MouseOverText
 * read those counters afterwards.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Counts playable first actions where stack sizes still allow both an open raise and a
        /// three-bet; it is the divisor of the calling-first rate.
        /// </summary>
        private int playableUnopenedCount;

        /// <summary>
        /// Any action string starting with "C" counts here, whether or not the hand also passed the
        /// playable test.
        /// </summary>
        private int callFirstUnopenedCount;

        private int facedThreeBetCount;

        private int calledThreeBetCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                if (playerhand.PreFlopActionsString.StartsWith("C"))
                    System.Threading.Interlocked.Increment(ref callFirstUnopenedCount);

                if (playerhand.IsHandPlayable && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                    System.Threading.Interlocked.Increment(ref playableUnopenedCount);
            }

            // The negated expression is exactly the in-position stat's seat test. Every hand
            // facing a three-bet therefore lands in one of the two stats: a Button player never
            // counts here, and early, middle or cutoff seats count here unless
            // FirstThreeBetPositionType is 5 or 6.
            if (playerhand.FacingPreFlopThreeBet && !(
                (playerhand.Position == PositionType.EarlyPosition || playerhand.Position == PositionType.MiddlePosition || playerhand.Position == PositionType.Cutoff) && (playerhand.FirstThreeBetPositionType == 5 || playerhand.FirstThreeBetPositionType == 6)
                || playerhand.Position == PositionType.Button))
            {
                // Hands where none of fold, call or raise is set add nothing. Because calling also
                // satisfies this test, calledThreeBetCount stays at or below facedThreeBetCount.
                if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                    System.Threading.Interlocked.Increment(ref facedThreeBetCount);

                if (playerhand.CalledPreFlopThreeBet)
                    System.Threading.Interlocked.Increment(ref calledThreeBetCount);
            }
        }

        public override string Header
        {
            get
            {
                return "UCOOP";
            }
        }

        public override string SearchTerms { get { return "UCOOP"; } }

        public override string UserStatname
        {
            get { return "unraised_call_oop"; }
        }

        public override StatCategories Category { get { return StatCategories.vsThreeBet; } }

        public override string NumericalSortKey1 { get { return "340"; } }

        public override string HeaderMouseOverText
        {
            get { return "Unraised Call OOP\r\r% of time called a preflop raise out of position if facing a 3bet when eligible to do so.\r Only unraised openers or players who have 3bet in BB/SB are considered. \r Biggest Blind or Button players who opened are also considered as well as players in position on the cut-off if BB flat called and folded to them."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Unraised Call OOP" +
                "\r % of time called a preflop raise out of position if facing a 3bet when eligible to do so.\r Only unraised openers or players who have 3bet in BB/SB are considered." +
                     "\r Biggest Blind or Button players who opened are also considered" +
                      "\r as well as players in position on the cut-off if BB flat called and folded to them." +
                   "\r\r CalledTimes" + calledThreeBetCount.ToString() + "\r HadTheOppurtunityTimes: " + facedThreeBetCount.ToString() + "\r\r" + callFirstUnopenedCount.ToString() + "\r Noraise: " + playableUnopenedCount.ToString();
            }
        }
        public override object Value
        {
            get {
                // Returns 0 when either divisor is zero, rather than dividing.
                if( facedThreeBetCount <= 0 || playableUnopenedCount <= 0) 
                    return 0M;

                // Same product of two rates: 2 of 8 calls and 5 of 25 limps gives 0.25 * 0.2 =
                // 0.05.
                return ((decimal)calledThreeBetCount * 1.0M) / ((decimal)facedThreeBetCount) * (((decimal)callFirstUnopenedCount * 1.0M) / ((decimal)playableUnopenedCount)); 
            }
        }

        public override object Denominator
        {
            get
            {
                // Four raw counts, each scaled by 0.1, in the order called, call-first, faced,
                // playable; 8 called three-bets becomes 0.8.
                return new Tuple<decimal, decimal, decimal, decimal>(calledThreeBetCount * 0.1M, callFirstUnopenedCount * 0.1M, facedThreeBetCount * 0.1M, playableUnopenedCount * 0.1M);
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Produces an empty instance rather than a copy of this one's counters.
            return new StatCallThreeBetRangeOOP();
        }
    }
}
