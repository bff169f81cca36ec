using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// CORSRVPIP
    /// </summary>
    public class StatCORSRVPIP : StatBase
    {

        /* Persistant state needed to compute this stat */
        private int _aOpportunity;
        /// <summary>
        /// Opportunity is always incremented before VPIP, which keeps Value at or below 1.
        /// Interlocked makes both increments atomic.
        /// </summary>
        private int _aVPIP;


        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // This stat counts cutoff hands facing a single raiser. It does not require
            // CouldThreeBet, because entering the pot by calling remains possible.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
            {
                return;
            }

            // Each qualifying hand is a chance, regardless of the action the player took.
            Interlocked.Increment(ref _aOpportunity);
            // Entering the pot is read from DidVPIP, so both calls and raises are counted.
            if (!playerhand.DidVPIP)
            {
                return;
            }

            Interlocked.Increment(ref _aVPIP);
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        /// <value>The header.</value>
        public override string Header { get { return U8G9dPAPRkg(168994); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(169040); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(169388); } }

        /// <summary>
        /// Provides indication of what category this stat is in, for sorting into heirarchical tree
        /// </summary>
        public override StatCategories Category { get { return StatCategories.vsOneRaiser; } }

        /// <summary>
        /// Gets the numerical sort key1.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return U8G9dPAPRkg(169430); } }

        /// <summary>
        /// Gets the header mouse over text.
        /// </summary>
        /// <value>The header mouse over text.</value>
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(169444); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(168878) + _aOpportunity + U8G9dPAPRkg(169616) + _aVPIP; } }

        /// <summary>
        /// Gets a value indicating the Value of a Percentage and Rate stat. 
        /// </summary>
        /// <value>The value.</value>
        public override object Value { get { return _aOpportunity > 0 ? (decimal)_aVPIP * 1.0M / (decimal)_aOpportunity : decimal.MinValue; } }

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
            // The clone starts with zero counts. Value stays at decimal.MinValue until the first
            // qualifying hand.
            return new StatCORSRVPIP();
        }
    }
}
