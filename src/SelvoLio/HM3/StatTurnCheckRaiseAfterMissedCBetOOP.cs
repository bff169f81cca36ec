/*
 * Measures how often a player who could continuation-bet the turn instead checked and then
 * check-raised, as a percentage. ProcessPlayerHand filters each hand and bumps both counters
 * atomically, Value divides them, and Denominator exposes the chance count.
 */
namespace SelvoLio.HM3
{
    public class StatTurnCheckRaiseAfterMissedCBetOOP : StatBase
    {
        int oppsBet = 0;
        int act = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All four conditions must hold: a c-bet was possible, the player checked, the player
            // acted again after the check, and stack sizes did not rule out a first raise.
            if (playerhand.TurnContinuationBetPossible && playerhand.CheckTurn && (playerhand.TurnActionsString.Length > 1) && !playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
            {
                System.Threading.Interlocked.Increment(ref oppsBet);

                if (playerhand.CheckRaiseTurn)
                    System.Threading.Interlocked.Increment(ref act);
            }
        }

        public override string Header => "Check/Raise\nTurn\nOOP";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.RaiseOOPTurn";
        public override string UserStatname => "HMChkRaiseTurnVsMissedCBetOOP";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0025";
        public override string HeaderMouseOverText => Resources.StatTurnCheckRaiseAfterMissedCBetOOPSpecialHeaderMouseOver;
        public override string MouseOverText => "";
        /// <summary>
        /// act only grows inside the same branch as oppsBet, so the ratio stays within 0..1.
        /// </summary>
        public override object Value => oppsBet > 0 ? (decimal)(act) * 1.0M / oppsBet : decimal.MinValue;
        public override object Denominator => oppsBet;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnCheckRaiseAfterMissedCBetOOP(); }
    }
}
