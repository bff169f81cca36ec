/*
 * Measures how often a player who checked the river then raises. Hands flagged
 * NoRiverSecondRaisePossibleDueToStackSizes are left out of the opportunities entirely. An
 * opportunity also needs CheckRiver and a river action string longer than one character. A hit
 * needs CheckRaiseRiver. Value divides hits by opportunities. Interlocked.Increment keeps the
 * counts correct when hands are processed in parallel. Clone returns a zeroed instance.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatRiverCheckRaise : StatBase
    {
        /// <summary>
        /// Opportunity count. Denominator returns it.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Check-raise count, never larger than totalopps because it is raised after it.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The stack-size flag removes the hand from the denominator, so such hands do not
            // lower the check-raise rate.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1 || playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            // A qualifying hand without CheckRaiseRiver is counted only as an opportunity.
            if (!playerhand.CheckRaiseRiver)
                return;

            System.Threading.Interlocked.Increment(ref this.total);
        }

        public override string Header
        {
            get
            {
                return "RCk-Rse";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Check Raise, Check/Raise, Check-Raise, Check-Raise River, Check Raise River";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "RiverCheckRaise";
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
                return "3.3";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "River Check/Raise Frequency (% of times you face a bet on the river you check/raise)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // The text shows hits first and opportunities second, as in "1/10".
                return "Your river check/call frequency is " + this.total.ToString() + "/" + this.totalopps.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 1 check-raise in 10 opportunities gives 0.1m. With zero opportunities
                // it returns decimal.MinValue.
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
            return new StatRiverCheckRaise();
        }
    }
}
