/*
 * Measures the river check-fold rate, limited to hands where RiverContinuationBetPossible is set.
 * An opportunity needs that flag, CheckRiver, and a river action string longer than one character.
 * It counts as a hit when CheckFoldRiver is set. Value is hits over opportunities, and the hover
 * text is empty. Interlocked.Increment keeps concurrent updates of the counters from being lost.
 * Clone returns an instance with fresh zero counters and copies no counts.
 */
using SelvoLio.HM3;
using SelvoLio.HM2;
using System;

namespace SelvoLio.HM2
{
    public class StatRiverCheckFoldAfterMissedCBetOOP : StatBase
    {
        /// <summary>
        /// Opportunities. Denominator returns this count.
        /// </summary>
        int totalopps = 0;
        /// <summary>
        /// Check-folds counted within those opportunities.
        /// </summary>
        int total = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any single failed test skips the hand, so neither counter moves.
            if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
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
                return "RCk-FoldOOP";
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
                // The sort key is a string, not a number, and it is returned unchanged.
                return "2.841";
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
                // There is no hover breakdown for this stat; the text is an empty string.
                return String.Empty;
            }
        }

        public override object Value
        {
            get
            {
                // Example: 2 check-folds in 8 opportunities gives 0.25m. With no opportunities it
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
            return new StatRiverCheckFoldAfterMissedCBetOOP();
        }
    }
}
