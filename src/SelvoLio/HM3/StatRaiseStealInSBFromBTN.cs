/*
 * Measures how often a small blind player 3-bets when the button opens with a steal raise.
 * Qualifying hands raise a chances counter, and the ones where the player 3-bet also raise a made
 * counter. Value reports made divided by chances. Unlike the big blind stats, this class reports
 * under StatCategories.Steal.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInSBFromBTN : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// 3-bets made. It can only rise together with numSmallBlindSawStealRaiseFromBTN.
        /// </summary>
        int numSmallBlindSawStealRaise = 0;
        /// <summary>
        /// Small blind hands facing a button steal where a 3-bet was possible.
        /// </summary>
        int numSmallBlindSawStealRaiseFromBTN = 0;

        public override string Header
        {
            get { return @"3Bet SB vs BTN Raise"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet when BTN has raised and action is folded to SB."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numSmallBlindSawStealRaise.ToString() + @" / " + numSmallBlindSawStealRaiseFromBTN.ToString(); }
        }

        public override object Value
        {
            // For example, 6 of 24 chances give 0.25m. With zero chances the decimal.MinValue
            // sentinel is returned.
            get { return numSmallBlindSawStealRaiseFromBTN > 0 ? (decimal)numSmallBlindSawStealRaise * (decimal)1.0 / (decimal)numSmallBlindSawStealRaiseFromBTN : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numSmallBlindSawStealRaiseFromBTN; }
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
            // Only the button as first raiser counts. Cutoff steals against the small blind go to
            // StatRaiseStealInSBFromCO.
            if ((playerhand.Position == PositionType.SmallBlind)
                    && (playerhand.FacingSteal)
                    && (playerhand.FirstRaiserPositionType == PositionType.Button)
                    && (playerhand.CouldThreeBet))
            {
                // Interlocked keeps the count exact if hands reach this instance from more than
                // one thread.
                System.Threading.Interlocked.Increment(ref numSmallBlindSawStealRaiseFromBTN);
                if (playerhand.DidThreeBet) 
                    System.Threading.Interlocked.Increment(ref numSmallBlindSawStealRaise);
            }            
        }

        public override object Clone()
        {
            // The clone begins with both counters at zero.
            return new StatRaiseStealInSBFromBTN();
        }
        #endregion
    }
}
