/*
 * Measures how often a player's river continuation bet succeeds in hands where exactly three
 * players saw the river. ProcessPlayerHand is fed hands one at a time and updates two counters.
 * Value, MouseOverText and Denominator read those counters afterwards.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverCBetSuccess2 : StatBase
    {
        #region Override and abstract methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a river continuation bet are skipped, as are hands with two or four or
            // more players on the river; StatRiverCBetSuccess3 covers four or more.
            if (!playerhand.RiverContinuationBetMade || playerhand.NumberOfPlayersSawRiver != 3)
            {
                return;
            }
            // Interlocked keeps the counts exact if hands are processed on several threads at
            // once.
            Interlocked.Increment(ref riverCBetCount);
            if (playerhand.RiverContinuationBetSuccess)
            {
                Interlocked.Increment(ref riverCBetSuccessCount);
            }
        }

        public override string Header => LbTranslation.Instance["RIV.BET.SUC.3"];

        public override string SearchTerms => LbTranslation.Instance["RIV.BET.SUC.3"];

        public override string UserStatname => LbTranslation.Instance["RIV.BET.SUC.3"];

        public override StatCategories Category => StatCategories.CBetSuccess;

        public override string NumericalSortKey1 => "L00";

        public override string HeaderMouseOverText =>
            LbTranslation.Instance["RIV.BET.SUC.3"];

        public override string MouseOverText =>
            LbTranslation.Instance["HANDS.FOR.RIVERBETSK"] + this.riverCBetCount.ToString() +
            LbTranslation.Instance["TIMES.SUCCESSFUL.2"] + this.riverCBetSuccessCount.ToString();

        /// <summary>
        /// new decimal(10, 0, 0, false, 1) equals 1.0, so the result is a fraction, not a
        /// percentage: 3 successes in 4 bets give 0.75. With no bets, decimal.MinValue is returned
        /// instead of dividing by zero.
        /// </summary>
        public override object Value =>
            this.riverCBetCount > 0
                ? (decimal)this.riverCBetSuccessCount * new decimal(10, 0, 0, false, 1) / (decimal)this.riverCBetCount
                : decimal.MinValue;

        public override object Denominator => this.riverCBetCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        #endregion

        #region Constructors
        public StatRiverCBetSuccess2()
        {
        }

        /// <summary>
        /// The copy is a fresh instance with zero counts; nothing accumulated here is carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatRiverCBetSuccess2();
        }
        #endregion

        #region Private vars
        private int riverCBetCount;

        private int riverCBetSuccessCount;
        #endregion
    }
}
