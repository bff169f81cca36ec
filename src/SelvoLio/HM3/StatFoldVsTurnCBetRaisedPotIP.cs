/*
 * Computes a turn fold ratio for hands that meet neither the three-bet nor the four-bet conditions
 * checked by the neighbouring turn stats. ProcessPlayerHand is called for each player hand and
 * increments the counters atomically. Value, Denominator and the descriptive properties expose the
 * result.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsTurnCBetRaisedPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All conditions must hold: a turn continuation bet was faced, the stack-size flag is
            // off and every three-bet and four-bet test is false. The preflop string must not be
            // two spaces with CouldThreeBet set, and it must not be longer than two characters.
            // The turn must not have been checked with a turn action string longer than one
            // character.
            if (playerhand.FacingTurnContinuationBet
                && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes
                //3Bet pot considerations
                && !playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet
                && !(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "  ")
                //4Bet pot considerations
                && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && !(playerhand.PreFlopActionsString.Length > 2)
                && !(playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1 ))
            {
                // A faced bet with no fold, call or raise recorded passes the filter but changes
                // neither counter.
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
        public override string Header { get { return "Fold% vs TCBet RAISED Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs TCBet RAISED Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs TCBet RAISED Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's turn continuation bet when the PFR open raised and is IP. Hero must have folded or faced the bet on preflop and  turn to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs TCBet RAISED Pot IP"; } }
        /// <summary>
        /// Example: 4 folds in 10 counted hands gives 0.4.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatFoldVsTurnCBetRaisedPotIP(); }
    }
}
