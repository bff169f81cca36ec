/*
 * Measures how often a big-blind player squeezes when the first raiser sat in the cutoff and a
 * squeeze was possible. ProcessPlayerHand checks each hand and updates an opportunity counter and
 * a squeeze counter. Value divides one by the other, Denominator returns the opportunity count,
 * and Clone gives a zeroed instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBBSqzVsCORaiser : StatBase
    {
        #region member variables
        /// <summary>
        /// Hands where the player is in the big blind, the cutoff raised first, and CouldSqueeze is
        /// true.
        /// </summary>
        int nominator1 = 0;
        /// <summary>
        /// The subset of those hands where DidSqueeze is true. It never exceeds nominator1.
        /// </summary>
        int nominator = 0;
        #endregion

        #region overrides
        /// <summary>
        /// All three conditions must hold in one combined test. Hands that fail any of them leave
        /// both counters untouched.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // not interested in unless in BB, raised pot, and has (might not should) squeezed
            if (playerhand.Position == PositionType.BigBlind
                && playerhand.FirstRaiserPositionType == PositionType.Cutoff
                && playerhand.CouldSqueeze)
            {
                // An atomic increment, so parallel callers sharing this instance keep an exact
                // count.
                Interlocked.Increment(ref nominator1);
                if (playerhand.DidSqueeze)
                {
                    Interlocked.Increment(ref nominator);
                }
            }
        }

        public override string Header
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsCORaiser_Header; }
        }

        public override string SearchTerms
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsCORaiser_SearchTerms; }
        }

        public override string UserStatname
        {
            get { return LB.Languages.StatsHm3.SqueezeVsCo; }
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
            get { return Resources.StringTable.StatsPage_BBSqzVsCORaiser_HeaderMouseOverText; }
        }

        public override string MouseOverText
        {
            get { return Resources.StringTable.StatsPage_BBSqzVsCORaiser_MouseOverText + nominator1.ToString() + Resources.StringTable.StatsPage_BBSqzVsCORaiser_MouseOverText_denominator + nominator.ToString(); }
        }

        /// <summary>
        /// Fraction of opportunities that became squeezes. For example, 2 of 16 gives 0.125. When
        /// nominator1 is zero, decimal.MinValue is returned in place of a division.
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
        /// Returns a new instance whose counters start at zero; nothing from this instance is
        /// copied.
        /// </summary>
        public override object Clone()
        {
            return new StatBBSqzVsCORaiser();
        }
        #endregion
    }
}
