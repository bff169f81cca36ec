using System;

namespace SelvoLio.HM3
{
    public class StatTurnFoldAfterMissedFlopCBetIP : StatBase
    {
        int oppsBet = 0;
        int act = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A flop action string of length 1 means the flop action was only the check. The turn
            // must also have faced a bet.
            if (playerhand.FlopContinuationBetPossible && playerhand.CheckFlop && (playerhand.FlopActionsString.Length == 1) && playerhand.TurnFacingBet)
            {
                // Chances are only hands whose turn action begins with a fold, call or raise. Any
                // other first action is ignored.
                if (playerhand.TurnActionsString.StartsWith(ActionString.Fold) || playerhand.TurnActionsString.StartsWith(ActionString.Call) || playerhand.TurnActionsString.StartsWith(ActionString.Raise))
                    System.Threading.Interlocked.Increment(ref oppsBet);

                // A turn starting with a fold also passed the test above, so act never exceeds
                // oppsBet and the ratio stays within 0..1.
                if (playerhand.TurnActionsString.StartsWith(ActionString.Fold))
                    System.Threading.Interlocked.Increment(ref act);
            }
        }

        public override string Header => "Fold\nTurn after\nMissed Flop\nC-Bet IP";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.FoldTurnCheckFlopIP";
        public override string UserStatname => "HMFoldTurnVsMissedFlopCBetIP";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0050";
        public override string HeaderMouseOverText => Resources.StatTurnFoldAfterMissedFlopCBetIPSpecialHeaderMouseOver;
        public override string MouseOverText => "";
        public override object Value => oppsBet > 0 ? (Decimal)(act) * 1.0M / oppsBet : Decimal.MinValue;
        public override object Denominator => oppsBet;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnFoldAfterMissedFlopCBetIP(); }
    }
}
