/*
 * Counts how often the player raises the turn after checking the flop when a flop c-bet was
 * possible, and reports that as a fraction of qualifying hands. ProcessPlayerHand is given one
 * player hand at a time and updates two counters with Interlocked, so concurrent calls do not lose
 * increments. The read-only properties expose the ratio, its denominator and fixed display text
 * and metadata.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTurnRaiseAfterMissedFlopCBetIP : StatBase
    {
        /// <summary>
        /// Counts hands that pass every filter in ProcessPlayerHand. It is incremented before count
        /// in the same call, so count never exceeds it.
        /// </summary>
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only if a flop c-bet was possible, the player checked the flop with
            // exactly one recorded flop action, then faced a turn bet with enough stack left to
            // raise. Failing any test leaves both counters untouched.
            if (!playerhand.FlopContinuationBetPossible || !playerhand.CheckFlop || 
                playerhand.FlopActionsString.Length != 1 || !playerhand.TurnFacingBet ||
                playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
                return;


            System.Threading.Interlocked.Increment(ref denominator);

            // Only the first recorded turn action is examined, so a hand counts only when that
            // action starts with R.
            if (!playerhand.TurnActionsString.StartsWith("R"))
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "RFlopX"; }
        }

        public override string SearchTerms
        {
            get { return "Raise Turn (After Missed Flop CBet IP)"; }
        }

        public override string UserStatname
        {
            get { return "Raise Turn, Facing Bet (IP) - If Missed Flop CBet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnRaiseAfterMissedFlopCBetIP"; }
        }


        public override string HeaderMouseOverText
        {
            get { return "Turn Raise (After Missed Flop CBet) IP."; }
        }

        public override string MouseOverText
        {
            get { return ""; }
        }

        public override object Value
        {
            // Multiplying by 1.0M forces decimal division, so 3 raises in 12 hands gives 0.25M
            // instead of integer 0. With no qualifying hands, it returns decimal.MinValue rather
            // than dividing by zero.
            get { return denominator > 0 ? (1.0M * count) / denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a new instance with both counters at zero; the accumulated totals are not
            // copied.
            return new StatTurnRaiseAfterMissedFlopCBetIP();
        }
    }
}
