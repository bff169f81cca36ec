/*
 * Measures how often a river continuation bet succeeds when four or more players saw the river,
 * the counterpart of StatRiverCBetSuccess2's exact-three case. Each qualifying hand adds one to
 * the bet count, and a successful bet also adds one to the success count. Value divides the two.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverCBetSuccess3 : StatBase
    {
        #region Override and abstract methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand qualifies only with a river continuation bet and at least four players on the
            // river; three or fewer are skipped.
            if (!playerhand.RiverContinuationBetMade || playerhand.NumberOfPlayersSawRiver < 4)
            {
                return;
            }
            Interlocked.Increment(ref riverCBetCount);
            if (playerhand.RiverContinuationBetSuccess)
            {
                Interlocked.Increment(ref riverCBetSuccessCount);
            }
        }

        public override string Header => LbTranslation.Instance["RIV.BET.SUC.4"];

        public override string SearchTerms => LbTranslation.Instance["RIV.BET.SUC.4"];

        public override string UserStatname => LbTranslation.Instance["RIV.BET.SUC.4"];

        public override StatCategories Category => StatCategories.CBetSuccess;

        public override string NumericalSortKey1 => "L00";

        public override string HeaderMouseOverText =>
            LbTranslation.Instance["RIV.BET.SUC.4"];

        public override string MouseOverText =>
            LbTranslation.Instance["HANDS.FOR.RIVERBETSK"] + this.riverCBetCount.ToString() +
            LbTranslation.Instance["TIMES.SUCCESSFUL.2"] + this.riverCBetSuccessCount.ToString();

        /// <summary>
        /// The test is inverted compared with the three-player stat, but gives the same result:
        /// decimal.MinValue with no bets, otherwise success / count times 1.0. For example, 1
        /// success in 5 bets gives 0.2.
        /// </summary>
        public override object Value =>
            this.riverCBetCount <= 0
                ? decimal.MinValue
                : (decimal)this.riverCBetSuccessCount * new decimal(10, 0, 0, false, 1) /
                  (decimal)this.riverCBetCount;

        public override object Denominator => this.riverCBetCount;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        #endregion

        #region Constructors
        public StatRiverCBetSuccess3()
        {
        }

        /// <summary>
        /// Returns an empty instance with zero counters rather than a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatRiverCBetSuccess3();
        }
        #endregion

        #region Private vars
        private int riverCBetCount;

        private int riverCBetSuccessCount;
        #endregion
    }
}
