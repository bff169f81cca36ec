/*
 * Counts cutoff hands where a steal was possible and made and more than one preflop action was
 * recorded, and how many of those had a fold as the second action. Value is the ratio of the two
 * counters, and each counter is incremented atomically per processed hand.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFoldFromCOvsResteal : StatBase
    {
        private int opportunities;
        private int numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. Requiring more than one preflop action also keeps
            // the read at index 1 below in range.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreFlopActionsString.Length <= 1 || playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            Interlocked.Increment(ref opportunities);

            // The numerator needs the action after the steal to be "F".
            if (playerhand.PreFlopActionsString[1] != 'F')
                return;

            Interlocked.Increment(ref numerator);

        }

        

        #region overrides

        public override string Header => "CTFvR";

        public override string HeaderMouseOverText => "Percentage of the time that you folded once there was a cutoff steal and then faced a resteal";

        public override string MouseOverText => "Fold to resteal: " + numerator.ToString() + " times out of " + opportunities.ToString();

        /// <summary>
        /// Returns decimal.MinValue when there are no opportunities; otherwise, for example, 2
        /// folds in 8 gives 0.25m.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;

        public override object Denominator => opportunities;

        public override StatCategories Category => StatCategories.Steal;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "Fold against Steal/Resteal";

        public override object Clone()
        {
            // The new instance starts with zeroed counters.
            return new StatFoldFromCOvsResteal();
        }
        #endregion
    }
}
