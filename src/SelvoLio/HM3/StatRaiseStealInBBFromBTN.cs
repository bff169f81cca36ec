/*
 * Measures how often a player in the big blind 3-bets after the button opens with a steal raise.
 * ProcessPlayerHand is fed one hand at a time and updates two counters atomically. Value,
 * Denominator and MouseOverText read those counters to report the ratio. Clone hands back an
 * instance whose counters start at zero.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInBBFromBTN : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// Numerator. It only goes up inside the same branch that raises
        /// numBigBlindSawStealRaiseFromBTN, so it can never exceed it.
        /// </summary>
        int numBigBlindSawStealRaise = 0;
        /// <summary>
        /// Denominator: big blind hands facing a button steal where a 3-bet was possible.
        /// </summary>
        int numBigBlindSawStealRaiseFromBTN = 0;

        public override string Header
        {
            get { return @"3Bet BB vs BTN Raise"; }
        }

        public override string SearchTerms
        {
            get { return @"3Bet BB vs BTN Raise"; }
        }

        public override string UserStatname
        {
            get { return @"BB: 3Bet vs BTN Raise"; }
        }


        public override StatCategories Category
        {
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            get { return @"340"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet when BTN has raised and action is folded to BB."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numBigBlindSawStealRaise.ToString() + @" / " + numBigBlindSawStealRaiseFromBTN.ToString(); }
        }

        public override object Value
        {
            // Casting to decimal keeps the fraction, so 3 three-bets in 12 chances gives 0.25.
            // With zero chances it returns decimal.MinValue instead of dividing by zero.
            get { return numBigBlindSawStealRaiseFromBTN > 0 ? (decimal)numBigBlindSawStealRaise * (decimal)1.0 / (decimal)numBigBlindSawStealRaiseFromBTN : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numBigBlindSawStealRaiseFromBTN; }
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
            // All four tests must pass. A hand with CouldThreeBet false touches neither counter,
            // so spots without a 3-bet option do not lower the ratio.
            if ((playerhand.Position == PositionType.BigBlind)
                    && (playerhand.FacingSteal)
                    && (playerhand.FirstRaiserPositionType == PositionType.Button)
                    && (playerhand.CouldThreeBet))
            {
                // Interlocked makes each increment atomic in case several threads feed hands to
                // one instance.
                System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaiseFromBTN);
                if (playerhand.DidThreeBet) System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaise);
            }
        }

        public override object Clone()
        {
            // The counts are not copied; the clone starts at zero.
            return new StatRaiseStealInBBFromBTN();
        }
        #endregion
    }
}
