/*
 * Measures the river check-call rate, limited to hands where RiverContinuationBetPossible is set.
 * A hand becomes an opportunity only when that flag and CheckRiver are both true and the river
 * action string is longer than one character. It becomes a hit when CheckCallRiver is also true.
 * Value is hits over opportunities, and the hover text is empty. Interlocked.Increment keeps
 * concurrent updates of the two counters from being lost. Clone returns a new instance with zeroed
 * counters.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;
using System;

namespace SelvoLio.HM2
{
    public class StatRiverCheckCallAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Opportunities. Denominator exposes this count.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Check-calls counted within those opportunities.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // If any one of the three tests fails, the hand is skipped before either counter
            // changes.
            if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            // An opportunity without CheckCallRiver stays in the denominator only, which lowers
            // the rate.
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
                return "RCk-CallOOP";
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
                return "2.8";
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
                // This stat has no per-player hover text. It returns an empty string instead of a
                // count breakdown.
                return String.Empty;
            }
        }

        public override object Value
        {
            get
            {
                // Example: 1 check-call in 4 opportunities gives 0.25m. With no opportunities it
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
            return new StatRiverCheckCallAfterMissedCBetOOP();
        }
    }
}
