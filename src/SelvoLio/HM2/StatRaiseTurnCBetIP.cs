/*
 * In-position split of the turn continuation-bet raise rate. Only hands where the player did not
 * check the turn are kept, and only if a first raise is not blocked by stack sizes.
 * ProcessPlayerHand updates an opportunity counter and a raise counter. Value divides them, and
 * the text properties show the raw counts.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseTurnCBetIP : StatBase
    {
        /// <summary>
        /// Numerator. It is incremented only for hands already counted in TotalFacingTurnCb, so the
        /// ratio never exceeds 1.
        /// </summary>
        private Int32 RaisedTurnCb;
        private Int32 TotalFacingTurnCb;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) { return; }

            // Position is decided by CheckTurn here, not by InPositionOnTurn. Any hand where the
            // player checked the turn is dropped, as is any hand where stack sizes rule out a
            // first raise.
            if (playerhand.CheckTurn || playerhand.NoTurnFirstRaisePossibleDueToStackSizes) { return; }

            // Opportunities are counted before checking whether the player raised, so calls and
            // folds still lower the rate.
            Interlocked.Increment(ref TotalFacingTurnCb);

            if (!playerhand.RaisedTurnContinuationBet) { return; }
            Interlocked.Increment(ref RaisedTurnCb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseTurnCBetIP()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone has zero counts, independent of this instance.
            return new StatRaiseTurnCBetIP();
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCB IP vs CB"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn Raise CB, IP only, includes Turn Probes"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBIPRaise"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBIPRaise"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percent of turn raises when faced with a flop c-bet and where a turn raise is possible - include a turn probe in the position where player is allowed to raise"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + RaisedTurnCb.ToString() + " out of " + TotalFacingTurnCb.ToString(); } }
        /// <summary>
        /// For example, 3 raises out of 6 gives 0.5. With no opportunities yet it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb > 0 ? ((decimal)RaisedTurnCb * 1.0m) / (decimal)TotalFacingTurnCb : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
