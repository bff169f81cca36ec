/*
 * Measures how often a big blind player 3-bets against a steal raise opened from the cutoff. Each
 * hand passed to ProcessPlayerHand either updates both counters, only the chances counter, or
 * neither. The display properties derive a fraction and a "made / chances" text from them. Clone
 * yields a new, empty counter pair.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealInBBFromCO : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// Hands where the player 3-bet. It is raised only alongside
        /// numBigBlindSawStealRaiseFromCO, which keeps Value between 0 and 1.
        /// </summary>
        int numBigBlindSawStealRaise = 0;
        /// <summary>
        /// Big blind hands facing a cutoff steal in which a 3-bet was available.
        /// </summary>
        int numBigBlindSawStealRaiseFromCO = 0;

        public override string Header
        {
            get { return @"3Bet BB vs CO Raise"; }
        }

        public override string SearchTerms
        {
            get { return @"3Bet BB vs CO Raise"; }
        }

        public override string UserStatname
        {
            get { return @"BB: 3Bet vs CO Raise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            get { return @"330"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet when CO has raised and action is folded to BB."; }
        }

        public override string MouseOverText
        {
            get { return @"3-Bets: " + numBigBlindSawStealRaise.ToString() + @" / " + numBigBlindSawStealRaiseFromCO.ToString(); }
        }

        public override object Value
        {
            // For example, 2 three-bets in 8 chances give 0.25m. The decimal.MinValue sentinel
            // marks a stat with no chances yet.
            get { return numBigBlindSawStealRaiseFromCO > 0 ? (decimal)numBigBlindSawStealRaise * (decimal)1.0 / (decimal)numBigBlindSawStealRaiseFromCO : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numBigBlindSawStealRaiseFromCO; }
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
            // Only the cutoff as first raiser counts here. Button and small blind steals land in
            // sibling stats.
            if ((playerhand.Position == PositionType.BigBlind)
                    && (playerhand.FacingSteal)
                    && (playerhand.FirstRaiserPositionType == PositionType.Cutoff)
                    && (playerhand.CouldThreeBet))
            {
                // The chances counter is bumped before DidThreeBet is checked, so a qualifying
                // hand always counts as a chance whether or not the player 3-bet.
                System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaiseFromCO);
                if (playerhand.DidThreeBet) System.Threading.Interlocked.Increment(ref numBigBlindSawStealRaise);
            }            
        }

        public override object Clone()
        {
            // The accumulated counts stay with the original.
            return new StatRaiseStealInBBFromCO();
        }
        #endregion
    }
}
