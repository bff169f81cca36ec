/*
 * Measures how often a player who faces a turn bet without having checked the turn folds to it, as
 * a percentage. Each hand passed to ProcessPlayerHand may bump the chance and fold counters, and
 * Value, Denominator and MouseOverText read them.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatTurnFoldInPosition : StatBase
    {
        int oppsFold = 0;
        int actFold = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the player checked the turn are left out, so only bets faced without a
            // prior turn check count as chances.
            if (!playerhand.CheckTurn && playerhand.TurnFacingBet)
            {
                System.Threading.Interlocked.Increment(ref oppsFold);

                if (playerhand.TurnFacingBetFold)
                    System.Threading.Interlocked.Increment(ref actFold);
            }
        }

        public override string Header => "Fold\nTurn to\nBet IP";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.FoldTurnToBetIP";
        public override string UserStatname => "HMFoldToTurnIPFacingBet";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0300";
        public override string HeaderMouseOverText => Resources.StatTurnFoldInPositionSpecialHeaderMouseOver;

        public override string MouseOverText => "Folds to turn bet = " + oppsFold.ToString() + "\nFolds to turn checkraise = " + actFold.ToString();
        /// <summary>
        /// Folds are only counted inside the chance branch, so the ratio stays within 0..1. For
        /// example, 5 folds in 20 chances give 0.25.
        /// </summary>
        public override object Value => oppsFold > 0 ? (Decimal)(actFold) * 1.0M / oppsFold : Decimal.MinValue;
        public override object Denominator => oppsFold;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnFoldInPosition(); }
    }
}
