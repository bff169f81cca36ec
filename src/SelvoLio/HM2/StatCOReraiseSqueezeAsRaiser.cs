using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// COReraiseSqueezeAsRaiser
    /// </summary>
    public class StatCOReraiseSqueezeAsRaiser : StatBase
    {

        /* Persistant state needed to compute this stat */
        private int _aFacingSqueeze;
        /// <summary>
        /// These counters are updated with Interlocked so that concurrent ProcessPlayerHand calls
        /// do not lose increments. The reraise count is at most the facing count, because it is
        /// only bumped after the facing count.
        /// </summary>
        private int _aReraisedSqueeze;

        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            // This is the raiser counterpart of the squeeze-as-caller stat. An all-in hand whose
            // preflop string matches one exact sequence is excluded entirely.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == U8G9dPAPRkg(4500)))
            {
                return;
            }

            // Only the cutoff seat counts, and only when stack sizes still allowed a 4-bet.
            // Otherwise the player had no real choice to reraise.
            if (playerhand.Position != PositionType.Cutoff || playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }

            // The denominator grows before the outcome test. For example, 10 qualifying hands with
            // 3 matching prefixes give Value 0.3.
            Interlocked.Increment(ref _aFacingSqueeze);
            // The outcome is judged on the start of the preflop action string, so actions after
            // the first response are ignored.
            if (!playerhand.PreflopActionsString.StartsWith(U8G9dPAPRkg(118050)))
            {
                return;
            }

            Interlocked.Increment(ref _aReraisedSqueeze);
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public override string Header { get { return U8G9dPAPRkg(166362); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(166428); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(166530); } }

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
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(166596); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(159874) + _aFacingSqueeze + U8G9dPAPRkg(166756) + _aReraisedSqueeze; } }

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
            // The clone starts from empty counters and does not carry over accumulated counts.
            return new StatCOReraiseSqueezeAsRaiser();
        }
    }
}
