/*
 * Measures how often the small blind voluntarily puts money in when the pot reaches it unopened.
 * Each unopened small-blind hand adds to _d, and those with DidVpip true also add to _n. Value
 * divides the two, while Clone hands back an empty instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBUOVPIP : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The seat and the unopened pot decide whether the hand counts; hands from other seats
            // or facing earlier action are ignored entirely.
            if (!((playerhand.Position == PositionType.SmallBlind) &&
                (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)))
                return;

            // Counted before the VPIP check, so a fold still counts as an opportunity.
            Interlocked.Increment(ref _d);

            // Only a true DidVpip adds to _n.
            if (playerhand.DidVpip != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "SB UO VPIP";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage SB VPIP";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "SB Opportunities: Unopened = " + _d.ToString() + ", Actual: " + _n.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 5 VPIP hands in 20 opportunities give 0.25. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                if (_d > 0)
                    return (((decimal)_n) * 1.0M) / ((decimal)_d);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _d;
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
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

        public override string SearchTerms
        {
            get
            {
                return "SBUOVP";
            }
        }

        public override object Clone()
        {
            // Counters start from zero in the new instance.
            return new StatSBUOVPIP();
        }


    }
}
