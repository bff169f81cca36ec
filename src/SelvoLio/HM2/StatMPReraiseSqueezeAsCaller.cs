/*
 * Measures how often a middle-position player who called and then faced a squeeze reraised, as a
 * percentage stat. ProcessPlayerHand filters hands, counts opportunities, and counts times when
 * the action string starts with "CR". Both counters are bumped with Interlocked. Value divides the
 * two, and Denominator and the mouse-over text expose the raw counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPReraiseSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Hands facing a squeeze as caller that passed every filter; this is the divisor for
        /// Value.
        /// </summary>
        int opportunities;
        /// <summary>
        /// Qualifying hands with a reraise; it is only incremented after opportunities, so it never
        /// exceeds it.
        /// </summary>
        int numtimes;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands are skipped when stacks allow no 4-bet, or when the player went all in preflop
            // with an action string of exactly "C".
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C")
                || playerhand.Position != PositionType.MiddlePosition || playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }

            // Counted before the action string is tested, so folds and calls against the squeeze
            // also enter the denominator.
            Interlocked.Increment(ref opportunities);

            // Only an action string beginning with "CR" counts as a reraise.
            if (!playerhand.PreflopActionsString.StartsWith("CR"))
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - SQZ3B"; } }
        public override string SearchTerms { get { return "SQ3B,SQZ3B"; } }
        public override string UserStatname { get { return "MP Squeeze Reraise as Caller"; } }
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }
        /// <summary>
        /// This key, 080010, is the same one the middle-position fold-to-squeeze stat uses.
        /// </summary>
        public override string NumericalSortKey1 { get { return "080010"; } }
        public override string HeaderMouseOverText { get { return "MP - Squeeze Reraise as Caller"; } }
        public override string MouseOverText { get { return "Opportunities: " + opportunities + "\nTimes: " + numtimes; } }

        public override object Value
        {
            get
            {
                // For example, 2 reraises in 16 opportunities gives 0.125. Zero opportunities
                // yields decimal.MinValue rather than a division by zero.
                return opportunities > 0 ? ((decimal)numtimes * 1.0m) / opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters, not a copy of the current counts.
            return new StatMPReraiseSqueezeAsCaller();
        }
    }
}
