/*
 * Measures how often a player facing a turn check-raise folds, out of all fold, call and raise
 * responses to it. ProcessPlayerHand sorts each hand into at most one of three counters, Value
 * returns a double ratio, and Denominator sums all three counters.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatTurnFoldToCheckRaise : StatBase
    {
        int oppsFoldVsCR = 0;
        int actCall = 0;
        int actFold = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The else-if chain tests fold first, then call, then raise. A hand matching several
            // flags is counted only under the first one, and hands matching none add nothing.
            if (playerhand.TurnFoldVsCheckRaise)
                System.Threading.Interlocked.Increment(ref oppsFoldVsCR);
            else if (playerhand.TurnCallVsCheckRaise)
                System.Threading.Interlocked.Increment(ref actCall);
            else if (playerhand.TurnRaiseVsCheckRaise)
                System.Threading.Interlocked.Increment(ref actFold);
        }

        public override string Header => "Fold\nTurn to\nChk-Raise";
        public override string SearchTerms => "hm3.session.gameslist.impl.data.player.hand.action.postflop.FoldTurnToCheckRaiseIP";
        public override string UserStatname => "HMFoldToTurnIPCRaise";
        public override StatCategories Category => StatCategories.Turn;
        public override string NumericalSortKey1 => "0350";
        public override string HeaderMouseOverText => Resources.StatTurnFoldToCheckRaiseSpecialHeaderMouseOver;
        public override string MouseOverText => "";
        /// <summary>
        /// For example, 2 folds, 3 calls and 5 raises give 2 / 10 = 0.2. With no responses,
        /// double.MinValue is returned.
        /// </summary>
        public override object Value => oppsFoldVsCR + actCall + actFold > 0 ? (Double)(oppsFoldVsCR) / (oppsFoldVsCR + actCall + actFold) : double.MinValue;
        public override object Denominator => oppsFoldVsCR + actCall + actFold;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone() { return new StatTurnFoldToCheckRaise(); }
    }
}
