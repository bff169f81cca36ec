/*
 * Tracks small blind hands in which a steal was possible and made and the player acted again
 * preflop, counting how often that second action was a fold. Value divides the fold count by the
 * opportunity count. Interlocked keeps concurrent ProcessPlayerHand calls from losing increments.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFoldFromSBvsResteal : StatBase
    {
        private int opportunities;
        private int numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A preflop string of length 1 or less has no second action to inspect, and this check
            // also keeps the index 1 read in range.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreFlopActionsString.Length <= 1 || playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            Interlocked.Increment(ref opportunities);

            // Only a fold as the second preflop action (the response to the resteal) is counted as the fold.
            if (playerhand.PreFlopActionsString[1] != 'F')
                return;

            Interlocked.Increment(ref numerator);

        }

        
        #region overrides

        public override string Header => "SBFvR";

        public override string HeaderMouseOverText => "Percentage of the time that you folded once there was a small blind steal and then faced a resteal";

        public override string MouseOverText => "Fold to resteal: " + numerator.ToString() + " times out of " + opportunities.ToString();
        /// <summary>
        /// With zero opportunities, decimal.MinValue is returned; otherwise, for example, 1 fold in
        /// 4 gives 0.25m.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;
        public override object Denominator => opportunities;
        public override StatCategories Category => StatCategories.Steal;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override string SearchTerms => "Fold against Steal/Resteal";
        public override object Clone()
        {
            // Counters are not copied; the clone starts from zero.
            return new StatFoldFromSBvsResteal();
        }
        #endregion
    }
}
