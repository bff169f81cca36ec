/*
 * Counts multiway hands in which this player checked the flop with a continuation bet available,
 * then bet the turn, and how many of those hands ended for them before the river.
 * ProcessPlayerHand is the only code that writes the two counters, and it uses Interlocked
 * increments. Value and Denominator read the counters, and the remaining properties are fixed
 * display metadata.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts multiway hands where this player skipped the flop c-bet (flop check) and bet the
    /// turn, and how many of those ended before the river.
    /// </summary>
    public class StatDelayedTurnCBetMultiwaySuccess : StatBase
    {
        private int pBetTurnFlopBetDBetTCheckFlop;
        private int pBetFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only if the flop action is exactly "X" and the turn action is
            // exactly "B". At least three players must also have seen the turn.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && playerhand.TurnActionsString == "B" && playerhand.NumberOfPlayersSawTurn > 2)
            {
                Interlocked.Increment(ref this.pBetFlop);

                // Success here means the player did not see the river.
                if (!playerhand.SawRiver && playerhand.TurnActionsString == "B")
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet Success Multi";
        public override string SearchTerms => "Flop,Turn,CBet";
        public override string UserStatname => "Turn CBet Success (Continuation Bet Success) Multiway";
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => "04";
        public override string HeaderMouseOverText => "Turn Continuation Bet Success Percentage Multiway";
        public override string MouseOverText => "";

        public override object Value
        {
            get
            {
                // For example, 3 successes out of 4 opportunities gives 0.75. With no
                // opportunities the getter returns decimal.MinValue instead of dividing by zero.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // The clone starts with both counters at zero and does not copy the counts.
            return new StatDelayedTurnCBetMultiwaySuccess();
        }
    }
}
