/*
 * Measures how often an early-position player who raised preflop and then faced a squeeze has an
 * action string showing a second raise. ProcessPlayerHand applies the filter, then updates the
 * opportunity and re-raise counters with Interlocked so concurrent calls do not lose increments.
 * Value, Denominator and MouseOverText all read the same two fields.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPReraiseSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Number of hands that passed the filter below.
        /// </summary>
        private int _numTimes;
        /// <summary>
        /// Number of those hands whose preflop action string begins with "RR".
        /// </summary>
        private int _numTimesPerformed;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands are skipped in four cases: no squeeze was faced as raiser; a lone raise was
            // already all-in, so no further action was possible; the player was not in early
            // position; or stack sizes prevented a four-bet.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "R") ||
                playerhand.Position != PositionType.EarlyPosition || playerhand.No4BetPossibleDueToStackSizes)
                return;

            System.Threading.Interlocked.Increment(ref _numTimes);
            // Only a string starting with "RR" counts. "RR" and "RRC" qualify, while "RC" and "RF"
            // do not.
            if (playerhand.PreFlopActionsString.StartsWith("RR"))
                System.Threading.Interlocked.Increment(ref _numTimesPerformed);
        }

        public override string Header
        {
            get { return "EP R-Sz"; }
        }
        public override string SearchTerms
        {
            get { return "eprr3bet"; }
        }
        public override string UserStatname
        {
            get { return "EP Re-Raise Facing Squeeze %"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            get { return "2"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "ONLY from an EP (UTG/UTG+1):\rPercentage of times you raised preflop and were then faced with another raise (squeeze in place), where your raise or the first raise was NOT all-in (so that you could have re-raised).  This stat shows the % of the time you then re-raised the re-raise."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r#Times Faced: " + _numTimes.ToString() +
                       "\r#Times Re-Raised: " + _numTimesPerformed.ToString();
            }
        }

        public override object Value
        {
            // For example, 1 re-raise in 4 opportunities gives 0.25m. decimal.MinValue signals
            // that there were no opportunities.
            get { return _numTimes > 0 ? (decimal)_numTimesPerformed * 1.0m / _numTimes : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _numTimes; }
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
            // Returns an empty instance; the counts stay with the original.
            return new StatEPReraiseSqueezeAsRaiser();
        }
    }
}
