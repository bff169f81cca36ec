using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts button hands where a steal was made and the player acted more than once preflop, and
    /// how many of those preflop action strings have "F" as the second action.
    /// </summary>
    public class StatFoldFromBTNvsResteal : StatBase
    {
        private int opportunities;
        private int numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A single preflop action means the steal was never answered, so it is not a resteal
            // opportunity.
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionsString.Length <= 1 || playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            Interlocked.Increment(ref opportunities);

            // Only a fold as the second preflop action counts; any other multi-action string leaves the numerator
            // unchanged.
            if (playerhand.PreFlopActionsString[1] != 'F')
                return;

            Interlocked.Increment(ref numerator);

        }

        

        #region overrides

        public override string Header => "BTFvR";

        public override string HeaderMouseOverText => "Percentage of the time that you folded once there was a button steal and then faced a resteal";

        public override string MouseOverText => "Fold to resteal: " + numerator.ToString() + " times out of " + opportunities.ToString();

        /// <summary>
        /// Ratio in 0 to 1, e.g. 2 of 8 gives 0.25; decimal.MinValue marks an empty sample.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;

        public override object Denominator => opportunities;

        public override StatCategories Category => StatCategories.Steal;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        

        public override string SearchTerms => "Fold against Steal/Resteal";
        public override object Clone()
        {
            return new StatFoldFromBTNvsResteal();
        }
        #endregion
    }
}
