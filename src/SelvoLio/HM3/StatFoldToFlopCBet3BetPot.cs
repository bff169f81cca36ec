/*
 * Counts flop continuation bets faced in pots that the preflop filter treats as three-bet pots,
 * and how many of those the player folded. ProcessPlayerHand filters each hand, then increments
 * the opportunity and fold counters atomically. Value divides the fold count by the opportunity
 * count.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFoldToFlopCBet3BetPot : StatBase
    {
        private int opportunities;
        private int numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
           // A hand qualifies only if it faced a flop c-bet, has fewer than three preflop actions,
           // and did not face or make a four-bet. It must also have faced a three-bet, made one,
           // or been able to three-bet with the single preflop action "F".
           if (!playerhand.FacingFlopContinuationBet || 
                playerhand.PreFlopActionsString.Length >= 3		//cannot face a 3bet money in pot (at least 3 non fold preactions)								
                || (!playerhand.FacingPreFlopThreeBet && 
                        !playerhand.DidThreeBet && 
                        (!playerhand.CouldThreeBet || playerhand.PreFlopActionsString != "F")
                        ) 
                || playerhand.FacingPreFlopFourBet 
                || playerhand.DidFourBet
                || playerhand.PreFlopActionsString.Length > 2	//or 3bet after we already 4bet/Called vs a 3bet
                )
                return;


            Interlocked.Increment(ref opportunities);


            // Either signal counts as a fold: the FoldedToFlopContinuationBet flag, or a flop
            // action string whose first action is F.
            if (!playerhand.FoldedToFlopContinuationBet && !playerhand.FlopActionsString.StartsWith("F"))
                return;

            Interlocked.Increment(ref numerator);

        }

       

        #region overrides

        public override string Header => "CC3f3pF%";

        public override string SearchTerms => "Fold Flop CBet 3B Pot";

        public override string UserStatname => "Fold vs. Flop C-bet in 3 Bet Pot";

        public override StatCategories Category => StatCategories.ThreeBetPots;

        public override string NumericalSortKey1 => "C";

        public override string HeaderMouseOverText => "Percentage of the time that you folded once on a three bet and then folded to a flop continuation bet by the preflop 3b'er immediately after the flop happened";

        public override string MouseOverText => "Folded to flop C-Bet after 3b: " + numerator.ToString() + " times out of " + opportunities.ToString();
        /// <summary>
        /// For example, 5 folds in 20 qualifying hands gives 0.25m; when no hand qualifies,
        /// decimal.MinValue is returned.
        /// </summary>
        public override object Value => opportunities > 0 ? (decimal)numerator * 1.0m / (decimal)opportunities : decimal.MinValue;
        public override object Denominator => opportunities;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;


        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters.
            return new StatFoldToFlopCBet3BetPot();
        }

        #endregion
    }
}
