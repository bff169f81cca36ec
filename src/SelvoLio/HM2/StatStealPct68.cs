/*
 * Counts how often a player raises first in when the pot is unopened and they sit in the cutoff,
 * button or small blind with a 6 to 8 big blind stack. Each qualifying hand adds an opportunity,
 * and a preflop raise on it also adds to the raise counter. Value reports raises divided by
 * opportunities.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
    public class StatStealPct68 : StatBase
    {
        private int _Opps;
        private int _PFR;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both bounds are inclusive, so stacks of exactly 6.0 or 8.0 BB also pass the filters
            // of the 4-6 and 8-10 BB stats.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened
                || playerhand.StackSizeInBB > 8.0 || playerhand.StackSizeInBB < 6.0
                || (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind))
            {
                //we're not in steal position, or we're not unopened, or the stack isn't in the right range
                return;
            }
            // The increment is atomic, so concurrent calls do not lose opportunities.
            System.Threading.Interlocked.Increment(ref _Opps);
            if (!playerhand.DidPFR)
            {
                //we didn't raise
                return;
            }
            System.Threading.Interlocked.Increment(ref _PFR);
        }

        public override StatCategories Category => StatCategories.Steal;

        public override string Header => "St68";

        public override string UserStatname => "StealPct6-8";

        public override string SearchTerms => "Steal";

        public override string NumericalSortKey1 => "z4";

        public override string HeaderMouseOverText => "StealPct6-8";

        public override string MouseOverText => "Steal% at 6-8BB" 
                + "\r\nTimes in position with effective stack arry of 6-8 BB to steal: " + _Opps.ToString() 
                + "\r\nTimes raised: " + _PFR.ToString();

        public override object Value
        {
            get
            {
                // For example, 5 raises in 20 opportunities gives 0.25m, and decimal.MinValue
                // stands in when there were none.
                return _Opps > 0 ? 1.0m*_PFR / _Opps : decimal.MinValue;
            }
        }

        public override object Denominator => _Opps;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// The clone starts with zero counts rather than copying this instance's totals.
        /// </summary>
        public override object Clone()
        {
            return new StatStealPct68();
        }
    }
}
