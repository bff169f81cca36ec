/*
 * Measures how often an early-position player who called preflop and then faced a squeeze has an
 * action string that continues with a raise after that call. ProcessPlayerHand filters each hand,
 * then atomically bumps an opportunity counter and, on a match, a performed counter. The remaining
 * overrides only read those counters or return fixed labels and categories.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPReraiseSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Number of hands that passed the filter in ProcessPlayerHand.
        /// </summary>
        private int _numTimes;
        /// <summary>
        /// Number of those hands whose preflop action string begins with "CR".
        /// </summary>
        private int _numTimesPerformed;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped in four cases: no squeeze was faced as a caller; the player's only
            // preflop action was a call that put them all-in, leaving no later decision; the
            // player was not in early position; or stack sizes ruled out a four-bet.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "C") || 
                playerhand.Position != PositionType.EarlyPosition || playerhand.No4BetPossibleDueToStackSizes )
                return;

            System.Threading.Interlocked.Increment(ref _numTimes);
            // This is a prefix test. "CR" and "CRC" count, while "CC" and "CF" do not.
            if (playerhand.PreFlopActionsString.StartsWith("CR"))
                System.Threading.Interlocked.Increment(ref _numTimesPerformed);
        }

        public override string Header
        {
            get { return "EP C-Sz"; }
        }
        public override string SearchTerms
        {
            get { return "eprc3bet"; }
        }
        public override string UserStatname
        {
            get { return "EP Call Facing Squeeze %"; }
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
            get { return "ONLY from an EP (UTG/UTG+1):\rPercentage of times you CALLED a preflop bet and were then faced with another raise (squeeze in place), where your raise or the first raise was NOT all-in (so that you could have called the re-raise).  This stat shows the % of the time you CALLED the re-raise."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r#Times Faced: " + _numTimes.ToString() +
                       "\r#Times CALLED (Cold Call): " + _numTimesPerformed.ToString();
            }
        }

        public override object Value
        {
            // Returns the ratio as a fraction; for example, 2 of 8 gives 0.25m. Returns
            // decimal.MinValue when nothing was faced.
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
            // Returns a fresh instance with zeroed counters.
            return new StatEPReraiseSqueezeAsCaller();
        }
    }
}
