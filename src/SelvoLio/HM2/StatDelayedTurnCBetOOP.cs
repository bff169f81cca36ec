/*
 * Measures how often this player, out of position on the turn after checking the flop with a
 * continuation bet available, goes on to bet the turn. ProcessPlayerHand raises the opportunity
 * counter for each qualifying hand and raises the bet counter when BetTurn is set. It uses
 * Interlocked for both. Value and MouseOverText read the counters, and the remaining properties
 * are fixed display metadata.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Measures how often this player bets the turn out of position after checking the flop
    /// instead of making the continuation bet.
    /// </summary>
    public class StatDelayedTurnCBetOOP : StatBase
    {
        private int pBetFlop;
        private int pBetTurnFlopBetDBetTCheckFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The turn action must be exactly "X" or exactly "B", so any longer turn action string
            // leaves the hand out of both counters.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && (playerhand.TurnActionsString == "X" || playerhand.TurnActionsString == "B") && playerhand.OutOfPositionOnTurn)
            {
                Interlocked.Increment(ref this.pBetFlop);

                // The bet count depends on the BetTurn flag, not on the action string.
                if (playerhand.BetTurn)
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet OOP";
        public override string SearchTerms => "Flop,Turn,CBet"; // used for search
        public override string UserStatname => "Turn CBet OOP (Continuation Bet) (ODD Call)";
        public override StatCategories Category => StatCategories.ContinuationBet; // used for categorization of stats in display
        public override string NumericalSortKey1 => "02";
        public override string HeaderMouseOverText => "Delayed Turn Continuation Bet OOP Percentage";
        /// <summary>
        /// The text is built from the current counters, for example "Opportunities: 4, Times
        /// Played: 3".
        /// </summary>
        public override string MouseOverText => "Opportunities: " + this.pBetFlop.ToString() + ", Times Played: " + this.pBetTurnFlopBetDBetTCheckFlop.ToString();

        public override object Value
        {
            get
            {
                // For example, 3 bets in 4 opportunities gives 0.75. Zero opportunities returns
                // decimal.MinValue.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // The new instance has empty counters.
            return new StatDelayedTurnCBetOOP();
        }
    }
}
