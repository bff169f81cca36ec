/*
 * Measures how often a player facing a turn continuation bet raises it, counting only hands where
 * the needed raise was not ruled out by stack sizes. ProcessPlayerHand applies the filters and
 * updates a total-faced counter and a raised counter. Value turns them into a fraction.
 * MouseOverText and Denominator expose the raw counts.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseTurnCBet : StatBase
    {
        /// <summary>
        /// Numerator. It is incremented only for hands already counted in TotalFacingTurnCb.
        /// </summary>
        private Int32 RaisedTurnCb;
        private Int32 TotalFacingTurnCb;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            // Hands without a turn continuation bet to face are ignored entirely and leave both
            // counters unchanged.
            if (!playerhand.FacingTurnContinuationBet) { return; }
            
            // check if we can possibly raise this turn cb;
            if ((playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes) ||
                (playerhand.OutOfPositionOnTurn && playerhand.NoTurnSecondRaisePossibleDueToStackSizes)) { return; }

            // The denominator is bumped before the raise check, so hands that only called or
            // folded still count as opportunities.
            Interlocked.Increment(ref TotalFacingTurnCb);

            if (!playerhand.RaisedTurnContinuationBet) { return; }
            Interlocked.Increment(ref RaisedTurnCb);            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseTurnCBet()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Counters are not copied, so the clone starts empty.
            return new StatRaiseTurnCBet();
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCB vs CB"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn Raise CB, can drill into IP/OOP, includes Turn Probes"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBRaise"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBRaise"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percent of turn raises when faced with a flop c-bet and where a turn raise is possible - includes a turn probe in the position where player is allowed to raise"; } }
        /// <summary>
        /// The first number shown is the raise count and the second is the total faced; the order
        /// of the two values is set by this concatenation.
        /// </summary>
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + RaisedTurnCb.ToString() + " out of " + TotalFacingTurnCb.ToString(); } }
        /// <summary>
        /// For example, 2 raises out of 8 opportunities gives 0.25. With no opportunities it
        /// returns decimal.MinValue as a no-data marker.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb > 0 ? ((decimal)RaisedTurnCb * 1.0m) / (decimal)TotalFacingTurnCb : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
