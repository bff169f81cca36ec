/*
 * Measures how often a big blind player 3-bets when the small blind opens with a steal raise.
 * ProcessPlayerHand filters each hand on position, steal, raiser seat and 3-bet availability, then
 * counts the chance and, if taken, the 3-bet. Value turns the two counts into a fraction, and
 * MouseOverText shows them as raw numbers. Clone produces a fresh instance with no counts.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInBBFromSB : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// 3-bets made. It never exceeds numBigBlindSawStealRaiseFromSB because both are raised in
        /// the same guarded block.
        /// </summary>
        int numBigBlindSawStealRaise = 0;
        /// <summary>
        /// Qualifying chances: big blind hands facing a small blind steal with CouldThreeBet set.
        /// </summary>
        int numBigBlindSawStealRaiseFromSB = 0;

        public override string Header
        {
            get { return @"3Bet BB vs SB Raise"; }
        }

        public override string SearchTerms
        {
            get { return @"3Bet BB vs SB Raise"; }
        }

        public override string UserStatname
        {
            get { return @"BB: 3Bet vs SB Raise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            get { return @"350"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet when SB has raised and action is folded to BB."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numBigBlindSawStealRaise.ToString() + @" / " + numBigBlindSawStealRaiseFromSB.ToString(); }
        }

        public override object Value
        {
            // For example, 5 three-bets from 20 chances return 0.25m. An empty stat reports
            // decimal.MinValue rather than throwing on division by zero.
            get { return numBigBlindSawStealRaiseFromSB > 0 ? (decimal)numBigBlindSawStealRaise * (decimal)1.0 / (decimal)numBigBlindSawStealRaiseFromSB : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numBigBlindSawStealRaiseFromSB; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        #endregion

        #region Service methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The small blind as first raiser leaves the big blind as the only player still to
            // act, which is the single spot this stat counts.
            if ((playerhand.Position == PositionType.BigBlind)
                    && (playerhand.FacingSteal)
                    && (playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
                    && (playerhand.CouldThreeBet))
            {
                // Atomic increments let hands for one instance be processed on several threads
                // without losing counts.
                System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaiseFromSB);
                if (playerhand.DidThreeBet) System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaise);
            }
        }

        public override object Clone()
        {
            // The clone does not inherit the counts.
            return new StatRaiseStealInBBFromSB();
        }
        #endregion
    }
}
