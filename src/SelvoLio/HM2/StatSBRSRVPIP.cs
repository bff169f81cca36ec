/*
 * Measures how often a small-blind player who faces a single raiser voluntarily puts money in the
 * pot. Each processed hand that passes the position and facing-action filters adds one try, and it
 * adds one success when DidVPIP is true. Value divides the two counts, and Denominator exposes the
 * try count for weighting.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSBRSRVPIP : StatBase
    {
        private int tries = 0;
        private int made = 0;

        /// <summary>
        /// No could-three-bet condition applies, so calls and raises both count as made through
        /// DidVPIP.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) { return; }
            // Incrementing before the VPIP test keeps folded hands in the denominator.
            System.Threading.Interlocked.Increment(ref tries);

            if (!playerhand.DidVPIP) { return; }
            System.Threading.Interlocked.Increment(ref made);
            return;
        }

        public override string Header
        {
            get
            {
                return "SB VPIP vs raiser(singleton)";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "sb,vpip,raiser,raise,action,SBRSRVPIP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "SB VPIP vs raiser";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsOneRaiser;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "4";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB vpip vs a single Raiser";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Went in the pot " + made.ToString() + " times out of " + tries.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // A fraction in the range 0 to 1: 1 made out of 4 tries gives 0.25m.
                // decimal.MinValue is returned when nothing qualified.
                return tries > 0 ? made * 1.0m / tries : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return tries;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Returns a new object with both counters at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatSBRSRVPIP();
        }
    }
}
