/*
 * Measures how often a player who checks the river then calls. Each qualifying check is counted as
 * an opportunity, and the calls among those checks form the numerator. Value turns the two counts
 * into a fraction, and MouseOverText shows the raw counts.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverCheckCall : StatBase
    {
        #region Override and abstract methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The action string must hold more than one character, so a river check with nothing
            // recorded after it is not counted as an opportunity.
            if (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1)
            {
                return;
            }
            Interlocked.Increment(ref riverCheckCount);
            if (playerhand.CheckCallRiver)
            {
                // Only the numerator grows here. Every call was already counted as an opportunity,
                // so the count can never exceed riverCheckCount.
                Interlocked.Increment(ref riverCheckCallCount);
            }
        }

        public override string Header => LbTranslation.Instance["CHEC.CALL.R"];

        public override string SearchTerms => LbTranslation.Instance["CHEC.CALL.R"];

        public override string UserStatname => LbTranslation.Instance["CHEC.CALL.R"];

        public override StatCategories Category => StatCategories.River;

        public override string NumericalSortKey1 => "L";

        public override string HeaderMouseOverText =>
            LbTranslation.Instance["CHEC.CALL.R"];

        public override string MouseOverText =>
            LbTranslation.Instance["TOTAL.POSSIBILITIES"] + this.riverCheckCount.ToString() +
            LbTranslation.Instance["TIMES.EXERCISED.2"] + this.riverCheckCallCount.ToString();

        /// <summary>
        /// Multiplying by 1.0 keeps decimal precision: 2 calls out of 8 checks give 0.25. Zero
        /// checks give decimal.MinValue.
        /// </summary>
        public override object Value =>
            this.riverCheckCount > 0
                ? (decimal)this.riverCheckCallCount * new decimal(10, 0, 0, false, 1) /
                  (decimal)this.riverCheckCount
                : decimal.MinValue;

        public override object Denominator => this.riverCheckCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        #endregion

        #region Constructors
        public StatRiverCheckCall()
        {
        }

        /// <summary>
        /// Produces a new, zeroed stat; counts are not copied.
        /// </summary>
        public override object Clone()
        {
            return new StatRiverCheckCall();
        }
        #endregion

        #region Private vars
        private int riverCheckCount;

        private int riverCheckCallCount;
        #endregion
    }
}
