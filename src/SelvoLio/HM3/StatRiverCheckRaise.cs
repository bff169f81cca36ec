/*
 * Measures how often a player who checks the river then raises. It counts only hands where a raise
 * was still possible. Each qualifying check adds an opportunity, and a check-raise also adds to
 * the numerator. Value, Denominator and MouseOverText report the resulting counts and fraction.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverCheckRaise : StatBase
    {
        #region Override and abstract methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // There is an extra filter not found in the call and fold stats: hands where
            // NoRiverSecondRaisePossibleDueToStackSizes is set are dropped. The denominator here
            // can therefore be smaller than theirs for the same hands.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1 ||
                playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
            {
                return;
            }
            Interlocked.Increment(ref riverCheckCount);
            if (playerhand.CheckRaiseRiver)
            {
                // Raises are only counted inside an opportunity, so riverCheckRaiseCount never
                // exceeds riverCheckCount.
                Interlocked.Increment(ref riverCheckRaiseCount);
            }
        }

        public override string Header => LbTranslation.Instance["CHEC.RA.R"];

        public override string SearchTerms => LbTranslation.Instance["CHEC.RA.R"];

        public override string UserStatname => LbTranslation.Instance["CHEC.RA.R"];

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "L";

        public override string HeaderMouseOverText =>
            LbTranslation.Instance["CHEC.RA.R"];

        public override string MouseOverText =>
            LbTranslation.Instance["TOTAL.POSSIBILITIES"] + this.riverCheckCount.ToString() +
            LbTranslation.Instance["TIMES.EXERCISED.2"] + this.riverCheckRaiseCount.ToString();

        /// <summary>
        /// For example, 1 check-raise in 10 opportunities gives 0.1, since the multiplier is 1.0.
        /// With no opportunities, decimal.MinValue is returned.
        /// </summary>
        public override object Value =>
            this.riverCheckCount > 0
                ? (decimal)this.riverCheckRaiseCount * new decimal(10, 0, 0, false, 1) /
                  (decimal)this.riverCheckCount
                : decimal.MinValue;

        public override object Denominator => this.riverCheckCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        #endregion

        #region Constructors
        public StatRiverCheckRaise()
        {
        }

        /// <summary>
        /// Returns a new stat with zero counts, not a copy of this one.
        /// </summary>
        public override object Clone()
        {
            return new StatRiverCheckRaise();
        }
        #endregion

        #region Private vars
        private int riverCheckCount;

        private int riverCheckRaiseCount;
        #endregion
    }
}
