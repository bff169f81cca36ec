/*
 * Counts preflop hands where the player faced a five-bet and how many of those ended in a fold,
 * exposing the fold ratio through Value. The opportunity counter is bumped before the fold check,
 * so every counted fold is also an opportunity.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFoldToFiveBet : StatBase
    {
        private int numerator;
        private int opportunities;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that never faced a five-bet add to neither counter.
            if (!playerhand.FacingPreFlopFiveBet)
                return;

            Interlocked.Increment(ref opportunities);

            if (!playerhand.FoldedToPreFlopFiveBet)
                return;

            Interlocked.Increment(ref numerator);
        }

        

        #region overrides


        public override string Header => "4Bf5B";

        public override string SearchTerms => "Fold vs 5bet";

        public override string UserStatname => "Fold Vs. 4Bet, Facing 5Bet+";

        public override StatCategories Category => StatCategories.vsFourBetPlus;

        public override string NumericalSortKey1 => "H";

        public override string HeaderMouseOverText => "Percentage of the time that you folded facing a preflop five bet";

        public override string MouseOverText => "Fold ti 5bet: " + numerator.ToString() + " times out of " + opportunities.ToString();

        /// <summary>
        /// For example, 3 folds over 4 opportunities yields 0.75m, and zero opportunities yields
        /// decimal.MinValue.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;
        public override object Denominator => opportunities;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;


        public override object Clone()
        {
            // The clone starts with both counters at zero.
            return new StatFoldToFiveBet();
        }
        #endregion
    }
}
