/*
 * Tracks how often a middle-position player who raised and then faced a squeeze folded, and
 * reports that share as a percentage stat. ProcessPlayerHand filters each hand and bumps two
 * counters with Interlocked, so hands can be fed from several threads at once. The value,
 * denominator and mouse-over properties then read those counters.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPFoldToSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand; it is the divisor for Value and the
        /// figure Denominator reports.
        /// </summary>
        int opportunities;
        /// <summary>
        /// Qualifying hands where the fold was seen; it is only incremented after opportunities, so
        /// it never exceeds it.
        /// </summary>
        int numtimes;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand counts only when the player faced a squeeze as raiser in middle position; an
            // all-in preflop whose action string is exactly "R" is left out.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R")
                || playerhand.Position != PositionType.MiddlePosition)
            {
                return;
            }

            // Counted before the fold test, so every qualifying hand enters the denominator
            // whether or not the player folded.
            Interlocked.Increment(ref opportunities);

            // Only an action string beginning with "RF" counts as a fold to the squeeze.
            if (!playerhand.PreflopActionsString.StartsWith("RF"))
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - FvSQZ"; } }
        public override string SearchTerms { get { return "FvSQZ,FSQZA"; } }
        public override string UserStatname { get { return "MP Fold vs SQZ as Raiser"; } }
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }
        /// <summary>
        /// The same key, 080010, is used by the middle-position squeeze-reraise stat.
        /// </summary>
        public override string NumericalSortKey1 { get { return "080010"; } }
        public override string HeaderMouseOverText { get { return "MP - Fold vs SQZ as Raiser"; } }
        public override string MouseOverText { get { return "Opportunities: " + opportunities + "\nTimes: " + numtimes; } }

        public override object Value
        {
            get
            {
                // The 1.0m factor leaves the decimal quotient unchanged, so 3 folds in 12
                // opportunities gives 0.25. With no opportunities, decimal.MinValue is returned
                // instead of dividing by zero.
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
            // Returns a fresh instance with both counters at zero, not a copy of the current
            // counts.
            return new StatMPFoldToSqueezeAsRaiser();
        }
    }
}
