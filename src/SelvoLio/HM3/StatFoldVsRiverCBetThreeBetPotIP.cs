/*
 * Computes a fold ratio against river continuation bets in hands that meet a three-bet condition
 * but none of the four-bet ones, which keeps it apart from the FourBet and RaisedPot river
 * variants. Counters are raised atomically for each qualifying player hand and combined by Value.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsRiverCBetThreeBetPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The second clause accepts a faced or made three-bet, or CouldThreeBet with a preflop
            // action string equal to two spaces. The third clause rejects anything the four-bet
            // stat would take, so a hand whose string is longer than two characters is counted
            // only there.
            if (playerhand.FacingRiverContinuationBet
                && (playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "  "))
                && !(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)
                && !(playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 ))
            {
                // Calls and raises add only to the denominator, while folds add to both counters,
                // so the result stays between 0 and 1.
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
        public override string Header { get { return "Fold% vs RCBet ThreeBet Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs RCBet ThreeBet Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs RCBet ThreeBet Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's river continuation bet when there was a 3bet preflop and PFR is IP. Hero must have folded or faced the bet on all betting rounds to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs RCBet ThreeBet Pot IP"; } }
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatFoldVsRiverCBetThreeBetPotIP(); }
    }
}
