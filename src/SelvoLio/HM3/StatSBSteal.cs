/*
 * Measures how often the small blind raises first when the pot reaches it unopened.
 * ProcessPlayerHand counts every unopened small-blind hand in _d and the ones where it raised
 * preflop in _n. Value turns the pair into a fraction, and Clone starts a new, empty counter pair.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBSteal : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // Only the seat and the unopened pot are checked here, so whatever the player did
            // afterwards, the hand is an opportunity.
            if (!((playerhand.Position == PositionType.SmallBlind) &&
                (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)))
                return;

            // This counts before the raise is checked, so a limp or fold from an unopened small
            // blind still adds to _d but not to _n.
            Interlocked.Increment(ref _d);

            // Only a preflop raise counts as a steal; any other action ends here with just _d
            // raised.
            if (playerhand.DidPfr != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "SB Steal";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "SBStl";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSBSteal";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Steal;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "100080";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage SB Steal";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Opportunities: " + _d.ToString() + ", Actual: " + _n.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 2 raises in 8 unopened small blinds give 0.25. With _d at 0,
                // decimal.MinValue is returned rather than dividing by zero.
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

        public override object Clone()
        {
            // The new instance starts at zero instead of carrying over this one's counts.
            return new StatSBSteal();
        }


    }
}
