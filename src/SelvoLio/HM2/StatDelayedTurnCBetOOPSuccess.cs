using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts out-of-position turn bets after a skipped flop c-bet (flop check), and how many of
    /// those ended before the river.
    /// </summary>
    public class StatDelayedTurnCBetOOPSuccess : StatBase
    {
        private int pBetTurnFlopBetDBetTCheckFlop;
        private int pBetFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only a flop action of exactly "X" and a turn action of exactly "B" qualify, and the
            // player must be out of position on the turn.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && playerhand.TurnActionsString == "B" && playerhand.OutOfPositionOnTurn)
            {
                // Interlocked keeps concurrent increments from being lost.
                Interlocked.Increment(ref this.pBetFlop);

                // A hand that never reached the river counts as a success.
                if (!playerhand.SawRiver && playerhand.TurnActionsString == "B")
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet Success OOP";
        public override string SearchTerms => "Flop,Turn,CBet";
        public override string UserStatname => "Turn CBet Success OOP (Continuation Bet Success)";
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => "06";
        public override string HeaderMouseOverText => "Turn Continuation Bet Success Percentage OOP";
        public override string MouseOverText => "";

        public override object Value
        {
            get
            {
                // For example, 2 of 8 gives 0.25. Zero opportunities yield decimal.MinValue rather
                // than a division by zero.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new instance with zeroed counts.
            return new StatDelayedTurnCBetOOPSuccess();
        }
    }
}
