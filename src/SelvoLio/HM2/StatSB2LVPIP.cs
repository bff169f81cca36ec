/*
 * Computes how often the small blind voluntarily put money in preflop when facing two or more
 * limpers. Each qualifying hand increments _numHands, and those flagged DidVPIP also increment
 * _vpip, both through Interlocked. Value is their ratio and Denominator is the hand count. Unlike
 * the small-blind raise stat for the same spot, no stack-size flag is checked, so every
 * small-blind hand facing two or more limpers counts.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSB2LVPIP : StatBase
    {
        /// <summary>
        /// Number of hands
        /// </summary>
        int _numHands;

        /// <summary>
        /// vpip
        /// </summary>
        int _vpip;

        /// <summary>
        /// Update vpip stats
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the position and the limper count decide whether a hand is an opportunity;
            // stack sizes play no part here.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _numHands);

            // The hand is already counted as an opportunity, so a hand without DidVPIP still
            // lowers the rate.
            if (playerhand.DidVPIP)
            {
                System.Threading.Interlocked.Increment(ref _vpip);
            }
        }

        public override string Header
        {
            get
            {
                return "SB 2L VPIP";
            }
        }

        public override string SearchTerms
        {
            get { return "sb,2l,VPIP,vs2l,vpip,SB 2L VPIP"; }
        }

        public override string UserStatname { get { return "SB 2L VPIP"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsTwoPlusLimpers; }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "002000";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB VPIP% vs 2 Limpers";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "VPIPs: " + _numHands + ", Hands: " + _vpip;
            }
        }

        public override object Value
        {
            get
            {
                // For example, 5 VPIP hands out of 20 gives 0.25. With no qualifying hands the
                // result is decimal.MinValue instead of a division by zero.
                return (_numHands > 0 ? (decimal)_vpip / 1.0m / (decimal)_numHands : decimal.MinValue);
            }
        }

        public override object Denominator
        {
            get
            {
                return _numHands;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns an instance with zeroed counters, not a copy of the current counts.
            return new StatSB2LVPIP();
        }
    }
}
