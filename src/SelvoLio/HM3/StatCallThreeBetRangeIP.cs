/*
 * Measures how often one player calls a preflop three-bet from the in-position seats and how often
 * they call first into an unopened or limped pot, then reports the product of those two rates.
 * ProcessPlayerHand is fed one hand at a time and bumps four counters. Value, Denominator and
 * MouseOverText only read those counters, so they reflect whatever hands have been processed so
 * far. The first-action block and the three-bet block are tested independently, so one hand can
 * add to counters in both.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCallThreeBetRangeIP : StatBase
    {
        /// <summary>
        /// Divisor of the calling-first rate; it needs a playable hand where stack sizes rule out
        /// neither an open raise nor a three-bet.
        /// </summary>
        private int playableUnopenedCount;

        /// <summary>
        /// Dividend of the calling-first rate. It is counted on the action string alone, so it can
        /// rise on hands that playableUnopenedCount skips and is not bound to stay below it.
        /// </summary>
        private int callFirstUnopenedCount;

        private int facedThreeBetCount;

        private int calledThreeBetCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both first-action counters share this gate: no one has opened, or only one or more
            // limpers are in front.
            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                if (playerhand.PreFlopActionsString.StartsWith("C"))
                    System.Threading.Interlocked.Increment(ref callFirstUnopenedCount);

                if (playerhand.IsHandPlayable && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                    System.Threading.Interlocked.Increment(ref playableUnopenedCount);
            }

            // && binds tighter than ||, so a Button player qualifies for any three-bet, while
            // early, middle and cutoff seats qualify only when FirstThreeBetPositionType is 5 or
            // 6.
            if (playerhand.FacingPreFlopThreeBet && (
                (playerhand.Position == PositionType.EarlyPosition || playerhand.Position == PositionType.MiddlePosition || playerhand.Position == PositionType.Cutoff) && (playerhand.FirstThreeBetPositionType == 5 || playerhand.FirstThreeBetPositionType == 6)
                || playerhand.Position == PositionType.Button))
            {
                // A three-bet counts as faced only once the player folded, called or raised it; a
                // call also passes this test, so calledThreeBetCount never exceeds
                // facedThreeBetCount.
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
                return "UCIP";
            }
        }

        public override string SearchTerms { get { return "UCIP"; } }

        public override string UserStatname
        {
            get { return "unraised_call_ip"; }
        }

        public override StatCategories Category { get { return StatCategories.vsThreeBet; } }

        public override string NumericalSortKey1 { get { return "340"; } }

        public override string HeaderMouseOverText
        {
            get { return "Unraised Call IP\r\r% of time called a preflop raise in position if facing a 3bet when eligible to do so.\r Only unraised openers or players who have 3bet in BB/SB are considered. \r Biggest Blind or Button players who opened are also considered as well as players in position on the cut-off if BB flat called and folded to them."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Unraised Call IP" +
                "\r % of time called a preflop raise in position if facing a 3bet when eligible to do so.\r Only unraised openers or players who have 3bet in BB/SB are considered." +
                     "\r Biggest Blind or Button players who opened are also considered" +
                      "\r as well as players in position on the cut-off if BB flat called and folded to them." +
                   "\r\r CalledTimes" + calledThreeBetCount.ToString() + "\r HadTheOppurtunityTimes: " + facedThreeBetCount.ToString() + "\r\r" + callFirstUnopenedCount.ToString() + "\r Noraise: " + playableUnopenedCount.ToString();
            }
        }
        public override object Value
        {
            get {
                // Guards both divisors, so a player with no faced three-bets or no playable first
                // action gets 0 instead of a DivideByZeroException.
                if( facedThreeBetCount <= 0 || playableUnopenedCount <= 0) 
                    return 0M;

                // The product of the two rates; for example 3 of 10 calls and 4 of 20 limps gives
                // 0.3 * 0.2 = 0.06.
                return ((decimal)calledThreeBetCount * 1.0M) / ((decimal)facedThreeBetCount) * (((decimal)callFirstUnopenedCount * 1.0M) / ((decimal)playableUnopenedCount)); 
            }
        }

        public override object Denominator
        {
            get
            {
                // Holds each raw count times 0.1, ordered called, call-first, faced, playable,
                // which is not the field order; 25 faced three-bets shows up as 2.5.
                return new Tuple<decimal, decimal, decimal, decimal>(calledThreeBetCount * 0.1M, callFirstUnopenedCount * 0.1M, facedThreeBetCount * 0.1M, playableUnopenedCount * 0.1M);
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a new instance with every counter at zero; accumulated counts are not
            // carried over.
            return new StatCallThreeBetRangeIP();
        }
    }
}
