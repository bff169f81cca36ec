/*
 * Measures how often a player who checked the turn and then acted again on it check-raised, as a
 * percentage. Each hand passed to ProcessPlayerHand may bump the chance and action counters, and
 * Value, Denominator and MouseOverText read them.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatTurnCheckRaise : StatBase
    {
        int oppsCard = 0;
        int actCard = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A turn action string longer than one character means the check was followed by
            // another action, so a lone check is not counted as a chance.
            if (playerhand.CheckTurn && (playerhand.TurnActionsString.Length > 1))
            { 
                System.Threading.Interlocked.Increment(ref oppsCard);

                if (playerhand.CheckRaiseTurn)
                    System.Threading.Interlocked.Increment(ref actCard);
            }
        }

        public override string Header => "Check/Raise\nTurn";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.RaiseTurn";
        public override string UserStatname => "HMChkRaiseTurn";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0000";
        public override string HeaderMouseOverText => Resources.StatTurnCheckRaiseSpecialHeaderMouseOver;

        public override string MouseOverText => "Check checks = " + oppsCard.ToString() + "\r\nCheck raise checks = " + actCard.ToString();
        /// <summary>
        /// For example, 3 check-raises in 12 chances give 0.25. With no chances, Decimal.MinValue
        /// is returned instead of dividing by zero.
        /// </summary>
        public override object Value => oppsCard > 0 ? (Decimal)(actCard) * 1.0M / oppsCard : Decimal.MinValue;
        public override object Denominator => oppsCard;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnCheckRaise(); }
    }
}
