/*
 * Computes the fraction of certain flop hands whose flop action string starts with "R". A hand
 * counts when the player faced a flop continuation bet, bet or raised on the flop, did not check
 * the flop, and has at least two flop actions. ProcessPlayerHand applies that filter and
 * atomically increments the denominator, then the numerator; Value divides them and Denominator
 * exposes the sample size.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatRaiseRaiseVsFlopCBet : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Any single failing condition drops the hand from both counts, and a one-character
            // flop action string never qualifies.
            if (!playerhand.FacingFlopContinuationBet || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1)
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            // Only the first flop action is tested, so a string with "R" only at a later position
            // adds to the denominator but not to the numerator.
            if (!playerhand.FlopActionsString.StartsWith("R"))
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "R-FlopCbet"; } }
        public override string SearchTerms { get { return "r-flopcbet"; } }

        public override string UserStatname { get { return "Raise Raise vs C-Bet on Flop"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return "0027"; } }
        public override string HeaderMouseOverText { get { return "Raise Raise vs C-Bet on Flop"; } }
        public override string MouseOverText { get { return "Raise Raise vs C-Bet on Flop"; } }

        public override object Value
        {
            get
            {
                // Returns decimal.MinValue when no hand qualified; for example, 1 raise in 4 hands
                // gives 0.25.
                return (_denominator > 0) ? Convert.ToDecimal(_numerator) * 1.0M / Convert.ToDecimal(_denominator) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _denominator;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The new instance starts with zeroed counters.
            return new StatRaiseRaiseVsFlopCBet();
        }
    }
}
