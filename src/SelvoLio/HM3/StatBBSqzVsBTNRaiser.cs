/*
 * Measures how often a big-blind player squeezes when the first raiser was on the button and a
 * squeeze was possible. ProcessPlayerHand filters each hand through nested checks and updates two
 * counters. Value reports their ratio, Denominator the opportunity count, and Clone returns an
 * instance with empty counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBBSqzVsBTNRaiser : StatBase
    {
        #region member variables
        /// <summary>
        /// Squeeze opportunities: big blind, a 3-bet not ruled out by stack sizes, button as first
        /// raiser, and CouldSqueeze set.
        /// </summary>
        int nominator1 = 0;
        /// <summary>
        /// Opportunities where DidSqueeze was also true. It is nested under the opportunity count,
        /// so it never exceeds nominator1.
        /// </summary>
        int nominator = 0;
        #endregion

        #region overrides
        /// <summary>
        /// The outer check drops hands where stack sizes made a 3-bet impossible. Such hands add to
        /// neither counter.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // not interested in unless in BB, raised pot, and has (might not should) squeezed
            if (playerhand.Position == PositionType.BigBlind
                && !playerhand.No3BetPossibleDueToStackSizes)
            {
                // Only a button open followed by a squeeze chance counts. Other first-raiser
                // positions are ignored even when the big blind could squeeze.
                if (playerhand.FirstRaiserPositionType == PositionType.Button
                && playerhand.CouldSqueeze)
                {
                    Interlocked.Increment(ref nominator1);
                    // Checked only after nominator1 was incremented, so every counted squeeze is
                    // also a counted opportunity.
                    if (playerhand.DidSqueeze)
                    {
                        Interlocked.Increment(ref nominator);
                    }
                }
            }
        }

        public override string Header
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_Header; }
        }

        public override string SearchTerms
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_SearchTerms; }
        }

        public override string UserStatname
        {
            get { return LB.Languages.StatsHm3.SqueezeVsBtn; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            get { return "04_"; }
        }

        public override string HeaderMouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_HeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_MouseOverText + nominator1.ToString() + Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_MouseOverText_denominator + nominator.ToString(); }
        }

        /// <summary>
        /// Squeeze frequency as a decimal. For example, 4 squeezes in 40 opportunities give 0.1.
        /// With no opportunities it returns decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value
        {
            get
            {
                // dont want to ignore x hand sample sizes because skews data badly
                return nominator1 > 0 ? (decimal)nominator * 1.0M / (decimal)nominator1 : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return nominator1; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// Produces an empty counter set for a fresh run instead of a copy of these totals.
        /// </summary>
        public override object Clone()
        {
            return new StatBBSqzVsBTNRaiser();
        }
        #endregion
    }
}
