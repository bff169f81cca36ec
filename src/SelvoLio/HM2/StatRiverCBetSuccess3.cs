/*
 * Tracks how often a river continuation bet succeeds when four or more players saw the river.
 * ProcessPlayerHand filters each hand, counts qualifying hands in totalopps and counts successful
 * ones in total. Value turns the two counters into a ratio, and the remaining properties return
 * fixed labels and settings for the stat. The counters are raised with Interlocked.Increment, so
 * concurrent calls to ProcessPlayerHand do not lose counts. Clone returns a new instance whose
 * counters start at zero and does not copy the counts.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatRiverCBetSuccess3 : StatBase
    {
        /// <summary>
        /// Number of opportunities: hands with a river continuation bet made and at least four
        /// river players. Denominator also returns this count.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Number of successes, raised only after totalopps, so it can never exceed totalopps.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A river seen by three or fewer players excludes the hand entirely, so it counts
            // neither as an opportunity nor as a success.
            if (!playerhand.RiverContinuationBetMade || playerhand.NumberOfPlayersSawRiver < 4)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            if (!playerhand.RiverContinuationBetSuccess)
                return;

            System.Threading.Interlocked.Increment(ref this.total);
        }

        public override string Header
        {
            get
            {
                return "RCBS3";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBet, C-Bet, C Bet, Continuation, River C-Bet, River Bet, River Aggression";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "ContinuationBetSuccessfulRiver3";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "2.6";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "River CBet Success in pots with 4+ players on the river";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Your river cbet success rate (" + this.totalopps.ToString() + "/" + this.total.ToString() + ") when 4+ way on the river";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 3 successes out of 4 opportunities gives 0.75m. With no opportunities
                // it returns decimal.MinValue instead of dividing by zero.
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
            return new StatRiverCBetSuccess3();
        }
    }
}
