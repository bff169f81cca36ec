/*
 * Measures the share of processed hands in which the player saw the flop. Unlike the positional
 * statistics, it applies no filter: each call to ProcessPlayerHand adds one to _d, and seeing the
 * flop adds one to _n. Value, Denominator and MouseOverText report those counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSeenFlop : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // There is no condition, so _d equals the number of hands handed to this instance.
            Interlocked.Increment(ref _d);

            // Only a true SawFlop counts.
            if (playerhand.SawFlop != true)
                return;

            Interlocked.Increment(ref _n);

        }

        public override string Header
        {
            get
            {
                return "Flops";
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "Flp";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSeenFlop";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "2000";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage Saw Flop";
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
                // For example, 30 flops in 120 hands give 0.25. Before any hand is processed,
                // decimal.MinValue is returned instead.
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


        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the current totals stay with this one.
            return new StatSeenFlop();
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
    }
}
