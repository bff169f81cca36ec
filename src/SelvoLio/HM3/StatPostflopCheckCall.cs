/*
 * Accumulates how often the player check-called postflop. On each of flop, turn and river, a
 * street counts as one opportunity when the hand records a check-fold, check-call or check-raise
 * there, and only a check-call adds to the numerator. ProcessPlayerHand updates the two counters,
 * Value turns them into a ratio and Denominator reports the opportunity count. The other
 * properties are fixed labels and category settings.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatPostflopCheckCall : StatBase
    {
        /// <summary>
        /// Counts streets with any of the three check flags set, so each hand adds between zero and
        /// three.
        /// </summary>
        private int numchecknum = 0;
        private int numcheckcall = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The three flags are OR-ed, so the street is counted once even if more than one flag
            // is set. For example, a flop check-call and a turn check-fold give numchecknum 2 and
            // numcheckcall 1, so Value is 0.5.
            if (playerhand.CheckFoldFlop || playerhand.CheckCallFlop || playerhand.CheckRaiseFlop)
            {
                // This is incremented before the call test, which keeps numcheckcall at or below
                // numchecknum.
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckCallFlop)
                    Interlocked.Increment(ref numcheckcall);
            }

            if (playerhand.CheckFoldTurn || playerhand.CheckCallTurn || playerhand.CheckRaiseTurn)
            {
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckCallTurn)
                    Interlocked.Increment(ref numcheckcall);
            }

            if (playerhand.CheckFoldRiver || playerhand.CheckCallRiver || playerhand.CheckRaiseRiver)
            {
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckCallRiver)
                    Interlocked.Increment(ref numcheckcall);
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"CCall%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"$$user_stat_fe)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"Check Call (CCall%)"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return @"How often you called when checked to on a later street)";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// Returns decimal.MinValue when no opportunity was seen, which avoids a divide by zero.
        /// </summary>
        public override object Value {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numchecknum > 0 ? (decimal)numcheckcall * 1.0M / (decimal)numchecknum : decimal.MinValue;  } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numchecknum; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the counts are not copied.
            return new StatPostflopCheckCall();
        }
    }
}
