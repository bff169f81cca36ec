/*
 * Measures how often this player bets the turn after checking the flop with a continuation bet
 * available, counting only hands where they made neither a 3-bet nor a 4-bet. ProcessPlayerHand
 * raises the opportunity counter and, when BetTurn is set, the bet counter, using Interlocked for
 * both. Value and MouseOverText read the counters, and the other properties are display metadata.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Turn bet frequency after a skipped flop continuation bet (flop check), for hands where this
    /// player made neither a 3-bet nor a 4-bet.
    /// </summary>
    public class StatDelayedTurnCBetRaisedPot : StatBase
    {
        private int pBetFlop;
        private int pBetTurnFlopBetDBetTCheckFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The final condition drops the hand if this player made a 3-bet or a 4-bet. The turn
            // action must be exactly "X" or "B".
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && (playerhand.TurnActionsString == "X" || playerhand.TurnActionsString == "B") && !(playerhand.DidThreeBet || playerhand.DidFourBet))
            {
                Interlocked.Increment(ref this.pBetFlop);

                // Bets are counted from the BetTurn flag, not from the action string.
                if (playerhand.BetTurn)
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet 3/4bet";
        public override string SearchTerms => "Flop,Turn,CBet"; // used for search
        public override string UserStatname => "Turn CBet Raised Pot (Continuation Bet)";
        public override StatCategories Category => StatCategories.ContinuationBet; // used for categorization of stats in display
        public override string NumericalSortKey1 => "03";
        public override string HeaderMouseOverText => "Delayed Turn Continuation Bet Raised Pot Percentage";
        public override string MouseOverText => "Opportunities: " + this.pBetFlop.ToString() + ", Times Played: " + this.pBetTurnFlopBetDBetTCheckFlop.ToString();

        public override object Value
        {
            get
            {
                // For example, 2 bets in 5 opportunities gives 0.4. With no opportunities the
                // getter returns decimal.MinValue.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // The clone does not carry the counts over; both counters start at zero.
            return new StatDelayedTurnCBetRaisedPot();
        }
    }
}
