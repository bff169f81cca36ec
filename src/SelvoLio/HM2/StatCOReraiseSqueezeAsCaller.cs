using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// COReraiseSqueezeAsCaller
    /// </summary>
    public class StatCOReraiseSqueezeAsCaller : StatBase
    {
        /* Persistant state needed to compute this stat */
        private int _aFacingSqueeze;
        /// <summary>
        /// Both counters are bumped with Interlocked, so one instance may be fed hands from several
        /// threads at once. The reraise count never exceeds the facing count, which keeps Value
        /// between 0 and 1.
        /// </summary>
        private int _aReraisedSqueeze;

        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            var facingSqueezeAsCaller = playerhand.FacingSqueezeAsCaller;
            // All-in hands whose preflop action string equals one exact sequence are left out of
            // both counters. Only hands where the cutoff actually faced a squeeze as a caller are
            // counted.
            if (!facingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == U8G9dPAPRkg(4494)))
            {
                return;
            }

            // A hand where stacks made a 4-bet impossible is not a real chance to reraise.
            // Counting it would lower the ratio.
            if (playerhand.Position != PositionType.Cutoff || playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }

            // The opportunity is counted before the reraise check. Every hand that gets past the
            // filters adds to the denominator, whether or not the player reraised.
            Interlocked.Increment(ref _aFacingSqueeze);
            // A prefix test is used, not an equality test, so later actions in the hand do not
            // matter. Only the opening of the preflop string decides whether a reraise happened.
            if (!playerhand.PreflopActionsString.StartsWith(U8G9dPAPRkg(117580)))
            {
                return;
            }

            Interlocked.Increment(ref _aReraisedSqueeze);
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public override string Header { get { return U8G9dPAPRkg(165898); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(165964); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(166066); } }

        /// <summary>
        /// Provides indication of what category this stat is in, for sorting into heirarchical tree
        /// </summary>
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }

        /// <summary>
        /// Gets the numerical sort key1.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return U8G9dPAPRkg(110650); } }

        /// <summary>
        /// Gets the header mouse over text.
        /// </summary>
        /// <value>The header mouse over text.</value>
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(166132); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(159390) + _aFacingSqueeze + U8G9dPAPRkg(166292) + _aReraisedSqueeze; } }

        /// <summary>
        /// Gets a value indicating the Value of a Percentage and Rate stat. 
        /// </summary>
        /// <value>The value.</value>
        public override object Value { get { return _aFacingSqueeze > 0 ? (decimal)_aReraisedSqueeze * 1.0M / (decimal)_aFacingSqueeze : decimal.MinValue; } }

        /// <summary>
        /// Gets a value indicating the Denominator of a Percentage and Rate stat. 
        /// </summary>
        /// <value>The denominator.</value>
        public override object Denominator { get { return _aFacingSqueeze; } }

        /// <summary>
        /// Gets the aggregator.
        /// </summary>
        /// <value>The aggregator.</value>
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// Returns a cloned instance of this stat.</returns>
        public override object Clone()
        {
            // Clone returns a fresh instance with zeroed counters, not a copy of the current
            // counts.
            return new StatCOReraiseSqueezeAsCaller();
        }
    }
}
