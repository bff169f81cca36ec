/*
 * Measures the river check-raise rate, limited to hands where RiverContinuationBetPossible is set.
 * A hand qualifies only when that flag and CheckRiver are both true and the river action string is
 * longer than one character. NoRiverSecondRaisePossibleDueToStackSizes must also be false. A
 * qualifying hand is a hit when CheckRaiseRiver is set. Value is hits over opportunities, and the
 * hover text is empty. The counters use Interlocked.Increment for concurrent calls. Clone returns
 * a zeroed copy.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;
using System;

namespace SelvoLio.HM2
{
    public class StatRiverCheckRaiseAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Opportunities. Denominator returns this count.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Check-raises counted within those opportunities.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // If any of the four tests fails, the hand is dropped before either counter changes.
            // This includes the stack-size flag being set.
            if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1 || playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            // A non-raise keeps the hand in the denominator only.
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
                return "RCk-RseOOP";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "2.842";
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
                // There is no hover breakdown for this stat; the text is an empty string.
                return String.Empty;
            }
        }

        public override object Value
        {
            get
            {
                // Example: 2 check-raises in 20 opportunities gives 0.1m. With no opportunities it
                // returns decimal.MinValue.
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
            return new StatRiverCheckRaiseAfterMissedCBetOOP();
        }
    }
}
