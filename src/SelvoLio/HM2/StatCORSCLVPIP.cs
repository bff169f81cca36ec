using SelvoLio.HM3;
using System.Threading;
using static tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o;

namespace SelvoLio.HM2
{
    /// <summary>
    /// CORSCLVPIP
    /// </summary>
    public class StatCORSCLVPIP : StatBase
    {
        /* Persistant state needed to compute this stat */
        private int _aOpportunity;
        /// <summary>
        /// Opportunities are counted first and VPIP second, so VPIP is never greater than the
        /// opportunities. Interlocked keeps the updates atomic across threads.
        /// </summary>
        private int _aVPIP;

        /// <summary>
        /// Processes the player hand.
        /// </summary>
        /// <param name="playerhand">The playerhand.</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the PFR variant, there is no CouldThreeBet check here. Calling is always
            // possible, so every hand facing a raiser plus callers in the cutoff is a chance.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
                return;
            }

            // This hand is counted as a chance before checking whether the player entered the pot.
            Interlocked.Increment(ref _aOpportunity);
            // VPIP comes from the hand's DidVPIP flag, not from the action string. A call or a
            // raise both count.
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
        public override string Header { get { return U8G9dPAPRkg(167642); } }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <value>The search terms.</value>
        public override string SearchTerms { get { return U8G9dPAPRkg(167706); } }

        /// <summary>
        /// Gets the name of the user stat.
        /// </summary>
        /// <value>The name of the user stat.</value>
        public override string UserStatname { get { return U8G9dPAPRkg(168010); } }

        /// <summary>
        /// Provides indication of what category this stat is in, for sorting into heirarchical tree
        /// </summary>
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }

        /// <summary>
        /// Gets the numerical sort key1.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return U8G9dPAPRkg(168048); } }

        /// <summary>
        /// Gets the header mouse over text.
        /// </summary>
        /// <value>The header mouse over text.</value>
        public override string HeaderMouseOverText { get { return U8G9dPAPRkg(168058); } }

        /// <summary>
        /// Gets the mouse over text.
        /// </summary>
        /// <value>The mouse over text.</value>
        public override string MouseOverText { get { return U8G9dPAPRkg(167466) + _aOpportunity + U8G9dPAPRkg(168258) + _aVPIP; } }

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
            // The clone carries no counts over; it begins at zero.
            return new StatCORSCLVPIP();
        }
    }
}
