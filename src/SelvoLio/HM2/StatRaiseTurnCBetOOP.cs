/*
 * Out-of-position split of the turn continuation-bet raise rate. Only hands where the player
 * checked the turn are kept, and only if a second raise is not blocked by stack sizes.
 * ProcessPlayerHand feeds two counters. Value, Denominator and MouseOverText read them back.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseTurnCBetOOP : StatBase
    {
        /// <summary>
        /// Numerator. It is incremented only after the matching TotalFacingTurnCb increment, so it
        /// never exceeds that total.
        /// </summary>
        private Int32 RaisedTurnCb;
        private Int32 TotalFacingTurnCb;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) { return; }
            // The reverse of the in-position variant: hands where the player did not check the
            // turn are dropped. Here the second-raise stack flag, not the first-raise one, decides
            // whether a raise was possible.
            if (!playerhand.CheckTurn || playerhand.NoTurnSecondRaisePossibleDueToStackSizes) { return; }

            // Interlocked keeps the count exact if the same instance receives hands on several
            // threads.
            Interlocked.Increment(ref TotalFacingTurnCb);

            if (!playerhand.RaisedTurnContinuationBet) { return; }
            Interlocked.Increment(ref RaisedTurnCb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseTurnCBetOOP()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with both counters at zero.
            return new StatRaiseTurnCBetOOP();
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCB OOP vs CB"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn Raise CB, OOP only, includes Turn Probes"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBOOPRaise"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TurnCBvsCBOOPRaise"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percent of turn raises when faced with a flop c-bet and where a turn raise is possible - includes a turn probe in the position where player is allowed to raise"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + RaisedTurnCb.ToString() + " out of " + TotalFacingTurnCb.ToString(); } }
        /// <summary>
        /// For example, 1 raise out of 5 gives 0.2. With no opportunities it returns
        /// decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb > 0 ? ((decimal)RaisedTurnCb * 1.0m) / (decimal)TotalFacingTurnCb : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalFacingTurnCb; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
