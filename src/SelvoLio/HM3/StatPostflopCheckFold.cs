/*
 * Counts postflop check-folds the same way the check-call stat counts check-calls. Per street, any
 * of the check-fold, check-call or check-raise flags marks one opportunity, and a check-fold on
 * that street adds to numcheckfold. The opportunity test is the same as in StatPostflopCheckCall,
 * so for the same processed hands both stats report the same Denominator. ProcessPlayerHand feeds
 * the counters, Value and Denominator read them, and the remaining properties return fixed display
 * and category values.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatPostflopCheckFold : StatBase
    {
        /// <summary>
        /// Holds the opportunity count. It is incremented before the fold test, so numcheckfold can
        /// never exceed it.
        /// </summary>
        private int numchecknum = 0;
        private int numcheckfold = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // For example, a hand with a check-raise on the flop and a check-fold on the turn adds
            // 2 to numchecknum and 1 to numcheckfold.
            if (playerhand.CheckFoldFlop || playerhand.CheckCallFlop || playerhand.CheckRaiseFlop)
            {
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckFoldFlop)
                    Interlocked.Increment(ref numcheckfold);
            }

            // Turn and river repeat the flop test independently; no street depends on an earlier
            // street's result.
            if (playerhand.CheckFoldTurn || playerhand.CheckCallTurn || playerhand.CheckRaiseTurn)
            {
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckFoldTurn)
                    Interlocked.Increment(ref numcheckfold);
            }

            if (playerhand.CheckFoldRiver || playerhand.CheckCallRiver || playerhand.CheckRaiseRiver)
            {
                Interlocked.Increment(ref numchecknum);

                if (playerhand.CheckFoldRiver)
                    Interlocked.Increment(ref numcheckfold);
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"CFold%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"$$user_stat_fd)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"Check Fold (CFold%)"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return @"How often you folded when checked to on a later street (this is a good thing to be high, particularly if you are a bad player and are checked to a lot)";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// Gives the fold ratio; for example, 1 of 2 gives 0.5M. It returns decimal.MinValue when
        /// numchecknum is zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return numchecknum > 0 ? (decimal)numcheckfold * 1.0M / (decimal)numchecknum   : decimal.MinValue; } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numchecknum; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the counts are not copied.
            return new StatPostflopCheckFold();
        }
    }
}
