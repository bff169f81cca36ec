/*
 * Measures the share of processed hands in which the player saw the river. No hand is filtered
 * out: every ProcessPlayerHand call raises _d, and hands with SawRiver true also raise _n. Value
 * reports the ratio, while Clone yields a fresh, empty instance.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSeenRiver : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Unconditional, so _d is simply the count of hands given to this instance.
            Interlocked.Increment(ref _d);

            // Only a true SawRiver adds to _n.
            if (playerhand.SawRiver != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "Rivers";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Rvr";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSeenRiver";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.River;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "4000";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage Saw River";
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
                // For example, 15 rivers in 120 hands give 0.125. With no hands yet,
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
            // The clone does not carry over _d or _n.
            return new StatSeenRiver();
        }
    }
}
