/*
 * Measures the share of processed hands in which the player saw the turn. There is no filtering:
 * every call to ProcessPlayerHand adds to _d, and those with SawTurn true also add to _n. Value
 * gives the ratio, and Clone returns an instance with empty counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSeenTurn : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Unconditional, so every processed hand is an opportunity.
            Interlocked.Increment(ref _d);

            // Only a true SawTurn counts.
            if (playerhand.SawTurn != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "Turns";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Trn";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSeenTurn";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "3000";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage Saw Turn";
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
                // For example, 24 turns in 120 hands give 0.2. While _d is 0, decimal.MinValue is
                // returned instead.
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
            // Counters in the new instance start at zero rather than copying this one's totals.
            return new StatSeenTurn();
        }
    }
}
