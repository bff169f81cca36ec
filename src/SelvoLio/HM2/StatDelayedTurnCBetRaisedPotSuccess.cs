using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Of hands with a skipped flop c-bet (flop check) and a turn bet, where this player made no
    /// 3-bet or 4-bet, counts how many ended before the river.
    /// </summary>
    public class StatDelayedTurnCBetRaisedPotSuccess : StatBase
    {
        private int pBetTurnFlopBetDBetTCheckFlop;
        private int pBetFlop;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only a flop action of exactly "X" and a turn action of exactly "B" enter, and either a
            // 3-bet or a 4-bet by this player excludes the hand.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade &&
                playerhand.FlopActionsString == "X" && playerhand.TurnActionsString == "B" && !(playerhand.DidThreeBet || playerhand.DidFourBet))
            {
                // Interlocked is used so parallel hand processing keeps an exact count.
                Interlocked.Increment(ref this.pBetFlop);

                // The hand counts as a success when the player did not see the river.
                if (!playerhand.SawRiver && playerhand.TurnActionsString == "B")
                {
                    Interlocked.Increment(ref this.pBetTurnFlopBetDBetTCheckFlop);
                }
            }
        }

        public override string Header => "DT CBet+3/4 Success";
        public override string SearchTerms => "Flop,Turn,CBet";
        public override string UserStatname => "Turn CBet Success 3/4bet (Continuation Bet Success)";
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => "08";
        public override string HeaderMouseOverText => "Turn Continuation Bet 3/4bet Success Percentage";
        public override string MouseOverText => "";

        public override object Value
        {
            get
            {
                // For example, 6 of 24 gives 0.25. decimal.MinValue marks that there are no
                // opportunities.
                return ((this.pBetFlop > 0) ? (decimal)this.pBetTurnFlopBetDBetTCheckFlop * 1.0m / (decimal)this.pBetFlop : decimal.MinValue);
            }
        }
        public override object Denominator => pBetFlop;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // The new instance starts with zero counts.
            return new StatDelayedTurnCBetRaisedPotSuccess();
        }
    }
}
