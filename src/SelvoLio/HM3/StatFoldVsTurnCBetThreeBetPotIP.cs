/*
 * Computes how often the player folds to a turn continuation bet in hands that meet a three-bet
 * condition but no four-bet condition. Qualifying hands raise the counters through Interlocked, so
 * ProcessPlayerHand can run on several threads at once, and Value reads the ratio afterwards.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsTurnCBetThreeBetPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand that also passes any four-bet test is excluded here, so the four-bet turn
            // stat counts it instead and no hand is counted by both.
            if (playerhand.FacingTurnContinuationBet
                && (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "  "))
                && !(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)
                && !(playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1 ))
            {
                // Only folded, called or raised responses are counted. A fold increments both
                // counters, which keeps folds at or below denominator.
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                {
                    Interlocked.Increment(ref denominator);
                }
                if (playerhand.FoldedToTurnContinuationBet)
                {
                    Interlocked.Increment(ref folds);
                }
            }
        }
        public override string Header { get { return "Fold% vs TCBet ThreeBet Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs TCBet ThreeBet Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs TCBet ThreeBet Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's turn continuation bet when there was a 3bet preflop and PFR is IP. Hero must have folded or faced the bet on preflop and  turn to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs TCBet ThreeBet Pot IP"; } }
        /// <summary>
        /// decimal.MinValue marks an empty sample; 3 folds out of 12 counted hands gives 0.25.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Clone returns an empty stat with both counters at zero.
        /// </summary>
        public override object Clone() { return new StatFoldVsTurnCBetThreeBetPotIP(); }
    }
}
