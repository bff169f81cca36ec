/*
 * Counts small blind hands where the player 3-bet against a steal, then measures how many of those
 * ended preflop with a one-character preflop action string. ProcessPlayerHand raises the 3-bet
 * counter first and may then raise the sub-count. Value divides the sub-count by the 3-bet count,
 * and Clone returns an instance with both at zero.
 */
namespace SelvoLio.HM3
{
    public class StatRaiseStealSBSuccess : StatBase
    {
        #region Constructors

        #endregion

        #region Accessors and mutators
        /// <summary>
        /// Denominator: every small blind hand with FacingSteal and DidThreeBet set. Any first
        /// raiser seat counts.
        /// </summary>
        int numRssbDid3Bet = 0;
        /// <summary>
        /// Subset of numRssbDid3Bet where SawFlop is false and PreFlopActionsString has length 1.
        /// </summary>
        int numRssbRaisingShownFold = 0;

        public override string Header
        {
            get { return @"3Bet SB % Fold vs BTN/CO"; }
        }

        public override string HeaderMouseOverText
        {
            get { return @"3-Bet SB % Fold Pre when SB 3Bets Steal."; }
        }

        public override string MouseOverText
        {
            get { return @""; }
        }

        public override object Value
        {
            // For example, 4 such hands out of 10 3-bets give 0.4m. With no 3-bets it returns
            // decimal.MinValue.
            get { return numRssbDid3Bet > 0 ? (decimal)numRssbRaisingShownFold * (decimal)1.0 / (decimal)numRssbDid3Bet : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return numRssbDid3Bet; }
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
            get { return @"3Bet SB % Fold vs BTN/CO"; }
        }
        #endregion

        #region Service methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // No CouldThreeBet test is made here, since DidThreeBet already implies the option
            // existed.
            if ((playerhand.Position == PositionType.SmallBlind)
                    && playerhand.FacingSteal
                    && playerhand.DidThreeBet)
            {
                System.Threading.Interlocked.Increment(ref numRssbDid3Bet);

                // Both tests must hold. A seen flop, or a preflop string of any other length,
                // keeps the hand in the denominator only.
                if (!playerhand.SawFlop && playerhand.PreFlopActionsString.Length == 1)
                {
                    System.Threading.Interlocked.Increment(ref numRssbRaisingShownFold);
                }
            }            
        }

        public override object Clone()
        {
            // The new instance starts from zero counts.
            return new StatRaiseStealSBSuccess();
        }
        #endregion
    }
}
