/*
 * Counts flop hands where the player faced a raise and stack sizes still allowed a second raise,
 * and how many of those became a raise/raise. ProcessPlayerHand runs once per hand and bumps both
 * counters atomically, so concurrent calls do not lose increments. Value, Denominator and
 * MouseOverText read the two counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopvsRaiseRaise : StatBase
    {
        private int opportunities;
        private int numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands with no flop raise, or where stacks rule out a second raise, add to neither
            // counter.
            if (!playerhand.FlopFacingRaise || playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                return;



            Interlocked.Increment(ref opportunities);

            if (!playerhand.FlopFacingRaiseRaise)
                return;

            Interlocked.Increment(ref numerator);
            
        }

        

        #region overrides

        public override string Header => "FlCR%";

        public override string SearchTerms => "FR%";

        public override string UserStatname => "Flop Facing 2Bet (Raise/Raise)";

        public override StatCategories Category => StatCategories.Flop;

        public override string NumericalSortKey1 => "N";

        public override string HeaderMouseOverText => "Percentage of all times that you faced a Raise on the Flop that you Raised to make the turn a Raise/Raise";
        public override string MouseOverText => "Made Raise/Raise: " + numerator.ToString() + " times out of " + opportunities.ToString();
        /// <summary>
        /// The result is a fraction, not a percent: 3 raise/raises out of 12 opportunities gives
        /// 0.25m. With no opportunities, decimal.MinValue is returned instead of dividing by zero.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;
        public override object Denominator => opportunities;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // The clone starts with both counters at zero, so counts are not carried over.
            return new StatFlopvsRaiseRaise();
        }

        #endregion

    }

}
