/*
 * Computes a fold ratio against river continuation bets for hands that pass neither the three-bet
 * nor the four-bet tests. Those are exactly the hands the ThreeBet and FourBet river variants
 * leave out. Each ProcessPlayerHand call may raise two counters with Interlocked, so concurrent
 * calls lose no counts. Value then turns the counters into a ratio.
 */
using System.Threading;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFoldVsRiverCBetRaisedPotIP : StatBase
    {
        private int denominator; private int folds;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every three-bet and four-bet test used by the sibling river stats is negated here.
            // Hands flagged NoFlopFirstRaisePossibleDueToStackSizes are also dropped; among these
            // stats, only the raised-pot ones test that flag.
            if (playerhand.FacingRiverContinuationBet
                && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes
                //3Bet pot considerations
                && !playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet
                && !(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "  ")
                //4Bet pot considerations
                && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && !(playerhand.PreFlopActionsString.Length > 2)
                && !(playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 ))
            {
                // A hand enters the denominator only when the player folded, called or raised the
                // bet. Every fold is counted there as well, so folds never exceeds denominator.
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
        public override string Header { get { return "Fold% vs RCBet RAISED Pot IP"; } }
        public override string SearchTerms { get { return "Fold% vs RCBet RAISED Pot IP"; } }
        public override string UserStatname { get { return "Fold% vs RCBet RAISED Pot IP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "009"; } }
        public override string HeaderMouseOverText { get { return "Measures how often hero folds when facing the PFR's river continuation bet when the PFR open raised and is IP. Hero must have folded or faced the bet on all betting rounds to be counted in this stat"; } }
        public override string MouseOverText { get { return "Fold% vs RCBet RAISED Pot IP"; } }
        /// <summary>
        /// Returns decimal.MinValue when nothing was counted; for example, 1 fold out of 5 counted
        /// hands gives 0.2.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)folds * 1.0M / denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatFoldVsRiverCBetRaisedPotIP(); }
    }
}
