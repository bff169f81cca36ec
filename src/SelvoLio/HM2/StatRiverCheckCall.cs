/*
 * Measures how often a player who checked the river goes on to call. A hand counts as an
 * opportunity when CheckRiver is set and RiverActionsString has more than one character. It counts
 * as a hit when CheckCallRiver is also set, and Value divides hits by opportunities. Counters are
 * raised with Interlocked.Increment so that parallel hand processing keeps every count. Clone
 * gives a zeroed instance without copying counts.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatRiverCheckCall : StatBase
    {
        /// <summary>
        /// Opportunity count. Denominator reports it, and Value divides by it.
        /// </summary>
        int totalopps = 0;

        /// <summary>
        /// Check-call count. It is raised only after an opportunity has been counted.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A river action string of zero or one character skips the hand even when the player
            // checked.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            if (!playerhand.CheckCallRiver)
                return;

            System.Threading.Interlocked.Increment(ref this.total);
        }

        public override string Header
        {
            get
            {
                return "RCk-Call";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Check Call, Check/Call, Check-Call, Check-Call River, Check Call River";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "RiverCheckCall";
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
                return "3.1";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "River Check/Call Frequency (% of times you face a bet on the river you check/call)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Hits come first and opportunities second, as in "2/5".
                return "Your river check/call frequency is " + this.total.ToString() + "/" + this.totalopps.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 2 check-calls in 5 opportunities gives 0.4m. With zero opportunities it
                // returns decimal.MinValue as a no-data value.
                return this.totalopps > 0 ? (decimal)this.total * 1.0m / this.totalopps : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this.totalopps;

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
            return new StatRiverCheckCall();
        }
    }
}
