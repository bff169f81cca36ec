using SelvoLio.HM3;
using System.Threading;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// The base success stat: of turn bets after a skipped flop c-bet (flop check), the share of
    /// hands that ended before the river, with no position or pot filter.
    /// </summary>
    public class StatDelayedTurnCBetSuccess : StatBase
    {
        private int pBetTurnFlopBetDBetTCheckFlop;
        private int pBetFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only a flop action of exactly "X" and a turn action of exactly "B" qualify, and the
            // flop continuation bet must have been possible but not made.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && playerhand.TurnActionsString == "B")
            {
                // Interlocked makes each increment atomic across threads.
                Interlocked.Increment(ref this.pBetFlop);

                // Not reaching the river is the success condition.
                if (!playerhand.SawRiver && playerhand.TurnActionsString == "B")
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet Success"; 
        public override string SearchTerms => "Flop,Turn,CBet";
        public override string UserStatname => "Turn CBet Success (Continuation Bet Success)";
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => "05";
        public override string HeaderMouseOverText => "Turn Continuation Bet Success Percentage";
        public override string MouseOverText => "";

        public override object Value
        {
            get
            {
                // For example, 1 of 4 gives 0.25. With zero opportunities, decimal.MinValue is
                // returned instead of dividing.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a fresh, zeroed instance.
            return new StatDelayedTurnCBetSuccess();
        }
    }
}
