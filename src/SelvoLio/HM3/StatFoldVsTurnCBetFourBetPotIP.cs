/*
 * Turn counterpart of the river four-bet stat: it tallies how often the player folds to a turn
 * continuation bet when any four-bet condition holds. ProcessPlayerHand updates two counters
 * through Interlocked for each qualifying hand, and Value divides them.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsTurnCBetFourBetPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the turn was checked and the turn action string is longer than one
            // character are skipped, even if a four-bet condition matched.
            if (playerhand.FacingTurnContinuationBet
                && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) && !(playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1 ))
            {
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
        public override string Header { get { return "Fold% vs TCBet Fourbet Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs TCBet Fourbet Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs TCBet Fourbet Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's turn continuation bet after the PFR has 4bet and is IP. Hero must have folded or faced the bet on preflop and  turn to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs TCBet Fourbet Pot IP"; } }
        /// <summary>
        /// With 2 folds in 8 counted hands this yields 0.25. An empty denominator yields
        /// decimal.MinValue rather than a division by zero.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Returns a new instance with zeroed counters; accumulated counts are not copied.
        /// </summary>
        public override object Clone() { return new StatFoldVsTurnCBetFourBetPotIP(); }
    }
}
