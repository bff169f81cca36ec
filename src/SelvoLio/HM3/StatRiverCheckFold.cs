/*
 * Measures how often a player who checks the river then folds. It is built the same way as
 * StatRiverCheckCall, with CheckFoldRiver as the numerator. Opportunities are counted by the same
 * rule, so the two stats share a denominator for the same hands.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverCheckFold : StatBase
    {
        #region Override and abstract methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A river check alone, with no further action recorded, is excluded from the
            // opportunities.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
            {
                return;
            }
            Interlocked.Increment(ref riverCheckCount);
            if (playerhand.CheckFoldRiver)
            {
                // The fold count is a subset of the opportunity count, so Value stays between 0
                // and 1.
                Interlocked.Increment(ref riverCheckFoldCount);
            }
        }

        public override string Header => LbTranslation.Instance["CHEC.FO.R"];

        public override string SearchTerms => LbTranslation.Instance["CHEC.FO.R"];

        public override string UserStatname => LbTranslation.Instance["CHEC.FO.R"];

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "L";

        public override string HeaderMouseOverText =>
            LbTranslation.Instance["CHEC.FO.R"];

        public override string MouseOverText =>
            LbTranslation.Instance["TOTAL.POSSIBILITIES"] + this.riverCheckCount.ToString() +
            LbTranslation.Instance["TIMES.EXERCISED.2"] + this.riverCheckFoldCount.ToString();

        /// <summary>
        /// For example, 5 folds out of 20 checks give 0.25. When there are no checks,
        /// decimal.MinValue stands for no data instead of dividing by zero.
        /// </summary>
        public override object Value =>
            this.riverCheckCount > 0
                ? (decimal)this.riverCheckFoldCount * new decimal(10, 0, 0, false, 1) /
                  (decimal)this.riverCheckCount
                : decimal.MinValue;

        public override object Denominator => this.riverCheckCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        #endregion

        #region Constructors
        public StatRiverCheckFold()
        {
        }

        /// <summary>
        /// Returns a zeroed instance; counts are not cloned.
        /// </summary>
        public override object Clone()
        {
            return new StatRiverCheckFold();
        }
        #endregion

        #region Private vars
        private int riverCheckCount;

        private int riverCheckFoldCount;
        #endregion
    }
}
