/*
 * Computes a fold ratio against river continuation bets for hands where any of the four-bet
 * preflop conditions holds. ProcessPlayerHand is called once per player hand and raises two
 * counters through Interlocked, so concurrent calls lose no counts. Value later divides the two
 * counters. Clone yields a fresh instance whose counters start at zero, so counts are never
 * carried over.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsRiverCBetFourBetPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand qualifies when a river continuation bet was faced and at least one of the
            // three four-bet tests holds, one of which is a preflop action string longer than two
            // characters. It is skipped when the river was checked and the river action string is
            // longer than one character.
            if (playerhand.FacingRiverContinuationBet
                && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) && !(playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 ))
            {
                if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
                {
                    Interlocked.Increment(ref denominator);
                }
                if (playerhand.FoldedToRiverContinuationBet)
                {
                    Interlocked.Increment(ref folds);
                }
            }
        }
        public override string Header { get { return "Fold% vs RCBet Fourbet Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs RCBet Fourbet Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs RCBet Fourbet Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's river continuation bet after the PFR has 4bet and is IP. Hero must have folded or faced the bet on all betting rounds to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs RCBet Fourbet Pot IP"; } }
        /// <summary>
        /// Example: 3 folds over 4 counted responses gives 0.75. When no hand was counted,
        /// decimal.MinValue is returned instead of dividing by zero.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatFoldVsRiverCBetFourBetPotIP(); }
    }
}
