/*
 * Counts the hands that reached showdown with CheckRaiseRiver set, and how many of those ended
 * with a positive NetAmountWon. It reports the won share as a fraction. ProcessPlayerHand updates
 * the two counters for each player hand passed to it. Value, Denominator and MouseOverText read
 * those counters. The remaining properties return constant labels and settings. Clone starts a
 * new, empty accumulator.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Showdown Win % When Check-Raise River
    /// </summary>
    public class StatWonShowdownWhenCheckRaiseRiver : StatBase
    {
        /// <summary>
        /// Showdown hands with a river check-raise; it is the divisor in Value and the Denominator.
        /// </summary>
        int _hands;
        /// <summary>
        /// Those hands with a net gain; it is never larger than _hands.
        /// </summary>
        int _hands_won;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both flags must be true, so a river check-raise that did not reach showdown is not
            // counted.
            if (playerhand.SawShowdown && playerhand.CheckRaiseRiver)
            {
                // Interlocked.Increment keeps the count exact when several threads feed hands into
                // the same instance.
                System.Threading.Interlocked.Increment(ref _hands);
                // The test is strictly greater than zero, so a hand that nets exactly 0 or a loss
                // counts toward _hands but not toward _hands_won.
                if (playerhand.NetAmountWon > 0.0M)
                {
                    System.Threading.Interlocked.Increment(ref _hands_won);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "SWCRR";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "SWCRR 132";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Showdown won % when check-raised River";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Showdown;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "132";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "132 Showdown Win % When Check-Raise River";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Won " + _hands_won.ToString() + " of " + _hands.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, winning 7 of 10 qualifying hands gives 0.7. If no hand qualified,
                // it returns decimal.MinValue rather than attempting 0 / 0.
                return (_hands == 0) ? decimal.MinValue : (decimal)_hands_won *(decimal)1.0 /(decimal)_hands;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hands;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatWonShowdownWhenCheckRaiseRiver();
        }
    }
}
