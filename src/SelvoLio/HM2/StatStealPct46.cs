/*
 * Counts how often a player raises first in when the pot is unopened and they sit in the cutoff,
 * button or small blind with a 4 to 6 big blind stack. Each hand passed to ProcessPlayerHand can
 * add to two shared counters, which Value, Denominator and MouseOverText read back.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
    public class StatStealPct46 : StatBase
    {
        private int _Opps;
        private int _PFR;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both bounds are inclusive, so a stack of exactly 6.0 BB also passes the 6-8 BB
            // stat's filter.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened
                || playerhand.StackSizeInBB > 6.0 || playerhand.StackSizeInBB < 4.0
                || (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind))
            {
                //we're not in steal position, or we're not unopened, or the stack isn't in the right range
                return;
            }
            // Interlocked keeps the counts exact if hands are processed on several threads at
            // once.
            System.Threading.Interlocked.Increment(ref _Opps);
            if (!playerhand.DidPFR)
            {
                //we didn't raise
                return;
            }
            System.Threading.Interlocked.Increment(ref _PFR);
        }

        public override StatCategories Category => StatCategories.Steal;

        public override string Header => "St46";

        public override string UserStatname => "StealPct4-6";

        public override string SearchTerms => "Steal";

        public override string NumericalSortKey1 => "z2";

        public override string HeaderMouseOverText => "StealPct4-6";

        public override string MouseOverText => "Steal% at 4-6BB" 
                + "\r\nTimes in position with effective stack arry of 4-6 BB to steal: " + _Opps.ToString() 
                + "\r\nTimes raised: " + _PFR.ToString();

        public override object Value
        {
            get
            {
                // For example, 3 raises in 12 opportunities gives 0.25m. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                return _Opps > 0 ? 1.0m*_PFR / _Opps : decimal.MinValue;
            }
        }

        public override object Denominator => _Opps;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// Returns a fresh instance with zeroed counters, so the accumulated counts are not carried
        /// over.
        /// </summary>
        public override object Clone()
        {
            return new StatStealPct46();
        }
    }
}
