/*
 * Measures how often a small blind player 3-bets against a steal raise opened from the cutoff.
 * ProcessPlayerHand applies four tests per hand and atomically updates a chances counter and a
 * made counter. Value, Denominator and MouseOverText all read from that counter pair.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInSBFromCO : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// 3-bets made. It is bounded above by numSmallBlindSawStealRaiseFromCO since both are
        /// raised in one block.
        /// </summary>
        int numSmallBlindSawStealRaise = 0;
        /// <summary>
        /// Small blind hands facing a cutoff steal with a 3-bet available.
        /// </summary>
        int numSmallBlindSawStealRaiseFromCO = 0;

        public override string Header
        {
            get { return @"3Bet SB vs CO Raise"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet when CO has raised and action is folded to SB."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numSmallBlindSawStealRaise.ToString() + @" / " + numSmallBlindSawStealRaiseFromCO.ToString(); }
        }

        public override object Value
        {
            // For example, 3 of 10 chances give 0.3m. An instance with no chances returns
            // decimal.MinValue.
            get { return numSmallBlindSawStealRaiseFromCO > 0 ? (decimal)numSmallBlindSawStealRaise * (decimal)1.0 / (decimal)numSmallBlindSawStealRaiseFromCO : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numSmallBlindSawStealRaiseFromCO; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            get { return @"3Bet SB vs BTN Raise"; }
        }
        #endregion

        #region Service methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All four conditions are required. A hand failing any of them leaves both counters
            // unchanged.
            if ((playerhand.Position == PositionType.SmallBlind)
                    && (playerhand.FacingSteal)
                    && (playerhand.FirstRaiserPositionType == PositionType.Cutoff)
                    && (playerhand.CouldThreeBet))
            {
                // The chance is recorded whether or not the player 3-bet. Only DidThreeBet decides
                // the second increment.
                System.Threading.Interlocked.Increment(ref numSmallBlindSawStealRaiseFromCO);
                if (playerhand.DidThreeBet) System.Threading.Interlocked.Increment(ref numSmallBlindSawStealRaise);
            }            
        }

        public override object Clone()
        {
            // Counts are not carried into the clone.
            return new StatRaiseStealInSBFromCO();
        }
        #endregion
    }
}
