/*
 * Counts how often a player raises first in when the pot is unopened and they sit in the cutoff,
 * button or small blind with an 8 to 10 big blind stack. ProcessPlayerHand filters each hand and
 * bumps the opportunity counter and, if the player raised preflop, the raise counter. Value turns
 * these two counts into a ratio.
 */
using SelvoLio.HM3;
using System.Collections.Concurrent;

namespace SelvoLio.HM2
{
    public class StatStealPct810 : StatBase
    {
        private int _Opps;
        private int _PFR;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // 8.0 BB also passes the 6-8 BB stat's filter, and a stack of exactly 10.0 BB is still
            // included here.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened
                || playerhand.StackSizeInBB > 10.0 || playerhand.StackSizeInBB < 8.0
                || (playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind))
            {
                //we're not in steal position, or we're not unopened, or the stack isn't in the right range
                return;
            }
            // Interlocked makes each increment atomic when hands are fed in parallel.
            System.Threading.Interlocked.Increment(ref _Opps);
            if (!playerhand.DidPFR)
            {
                //we didn't raise
                return;
            }
            System.Threading.Interlocked.Increment(ref _PFR);
        }

        public override StatCategories Category => StatCategories.Steal;

        public override string Header => "St810";

        public override string UserStatname => "StealPct8-10";

        public override string SearchTerms => "Steal";

        public override string NumericalSortKey1 => "z4";

        public override string HeaderMouseOverText => "StealPct8-10";

        public override string MouseOverText => "Steal% at 8-10BB" 
                + "\r\nTimes in position with effective stack arry of 8-10 BB to steal: " + _Opps.ToString() 
                + "\r\nTimes raised: " + _PFR.ToString();

        public override object Value
        {
            get
            {
                // For example, 2 raises in 8 opportunities gives 0.25m. With zero opportunities,
                // decimal.MinValue is returned instead of a ratio.
                return _Opps > 0 ? 1.0m*_PFR / _Opps : decimal.MinValue;
            }
        }

        public override object Denominator => _Opps;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        /// <summary>
        /// A fresh instance with zeroed counters, not a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatStealPct810();
        }
    }
}
