/*
 * Measures how often a player who checked the river then folds. ProcessPlayerHand counts an
 * opportunity when CheckRiver is set and RiverActionsString is longer than one character. It
 * counts a fold when CheckFoldRiver is also set. Value divides folds by opportunities, and the
 * other properties return fixed labels. Both counters are raised with Interlocked.Increment so
 * that parallel processing keeps all counts. Clone starts a new instance with zero counts.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    public class StatRiverCheckFold : StatBase
    {
        /// <summary>
        /// Opportunity count, which is also returned as Denominator.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Check-fold count, raised only after the matching opportunity has been counted.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player did not check, or where the river action string has at most
            // one character, are ignored.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
                return;

            System.Threading.Interlocked.Increment(ref this.totalopps);

            if (!playerhand.CheckFoldRiver)
                return;

            System.Threading.Interlocked.Increment(ref this.total);
        }

        public override string Header
        {
            get
            {
                return "RCk-Fold";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Check Fold, Check/Fold, Check-Fold, Check-Fold River, Check Fold River";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "RiverCheckFold";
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
                return "3.2";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "River Check/Fold Frequency (% of times you face a bet on the river you check/fold)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // The counts appear as folds then opportunities, as in "3/6".
                return "Your river check/call frequency is " + this.total.ToString() + "/" + this.totalopps.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 3 check-folds in 6 opportunities gives 0.5m. With zero opportunities it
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
            return new StatRiverCheckFold();
        }
    }
}
