using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// CORSCLPFR
    /// </summary>
    public class StatCORSCLPFR : StatBase
    {
        /* Persistant state needed to compute this stat */
        private int _aOpportunity;
        /// <summary>
        /// The PFR count is only incremented after the opportunity count, so it can never exceed
        /// it. Both use Interlocked for thread-safe updates.
        /// </summary>
        private int _aPFR;

        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A chance is counted only when the cutoff faced a raiser plus callers and could still
            // three-bet. Hands where a three-bet was impossible would deflate the rate.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers || !playerhand.CouldThreeBet)
            {
                return;
            }

            // Every qualifying hand counts as a chance, even if the player folded or called.
            Interlocked.Increment(ref _aOpportunity);
            // A hand counts as a raise when the preflop string starts with the same prefix that
            // the RS PFR stat uses. Matching on the prefix means later streets or actions do not
            // change the result.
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
        public override string Header { get { return U8G9dPAPRkg(166826); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(166888); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(167228); } }

        /// <summary>
        /// Provides indication of what category this stat is in, for sorting into heirarchical tree
        /// </summary>
        public override StatCategories Category { get { return StatCategories.Squeeze; } }

        /// <summary>
        /// Gets the numerical sort key1.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return U8G9dPAPRkg(167252); } }

        /// <summary>
        /// Gets the header mouse over text.
        /// </summary>
        /// <value>The header mouse over text.</value>
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(167292); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(167466) + _aOpportunity + U8G9dPAPRkg(167548) + _aPFR; } }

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
            // The new instance has zero counts. Value then reports decimal.MinValue until a hand
            // qualifies.
            return new StatCORSCLPFR();
        }
    }
}
