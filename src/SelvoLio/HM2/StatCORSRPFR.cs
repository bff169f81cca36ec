using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// CORSRPFR
    /// </summary>
    public class StatCORSRPFR : StatBase
    {

        /* Persistant state needed to compute this stat */
        private int _aOpportunity;
        /// <summary>
        /// Both counters are incremented only through Interlocked, so parallel processing of hands
        /// keeps the totals consistent. The PFR count is bounded by the opportunity count.
        /// </summary>
        private int _aPFR;


        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where the cutoff faced exactly one raiser and could still three-bet
            // count. A raiser with callers belongs to the CL variants instead.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser || !playerhand.CouldThreeBet)
            {
                return;
            }

            // The denominator is incremented whether or not the player raised. For example, 20
            // chances with 5 raises give Value 0.25.
            Interlocked.Increment(ref _aOpportunity);
            // A raise is detected by the preflop string prefix, which is the same prefix the
            // raiser-plus-callers PFR stat uses.
            if (!playerhand.PreflopActionsString.StartsWith(U8G9dPAPRkg(4500)))
            {
                return;
            }

            Interlocked.Increment(ref _aPFR);
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public override string Header { get { return U8G9dPAPRkg(168354); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(168398); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(168700); } }

        /// <summary>
        /// Provides indication of what category this stat is in, for sorting into heirarchical tree
        /// </summary>
        public override StatCategories Category { get { return StatCategories.vsOneRaiser; } }

        /// <summary>
        /// Gets the numerical sort key1.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return U8G9dPAPRkg(168738); } }

        /// <summary>
        /// Gets the header mouse over text.
        /// </summary>
        /// <value>The header mouse over text.</value>
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(168752); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(168878) + _aOpportunity + U8G9dPAPRkg(168930) + _aPFR; } }

        /// <summary>
        /// Gets a value indicating the Value of a Percentage and Rate stat. 
        /// </summary>
        /// <value>The value.</value>
        public override object Value { get { return _aOpportunity > 0 ? (decimal)_aPFR * 1.0M / (decimal)_aOpportunity : decimal.MinValue; } }

        /// <summary>
        /// Gets a value indicating the Denominator of a Percentage and Rate stat. 
        /// </summary>
        /// <value>The denominator.</value>
        public override object Denominator { get { return _aOpportunity; } }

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
            // This returns a fresh instance with empty counters.
            return new StatCORSRPFR();
        }
    }
}
