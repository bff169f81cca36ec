/*
 * Counts the showdown hands whose river action string begins with "R", and how many of them ended
 * with a positive NetAmountWon. It reports the won share as a fraction. Each call to
 * ProcessPlayerHand may bump the two counters. Value, Denominator and MouseOverText derive their
 * output from the counters. The other properties return constant metadata. Clone returns a fresh
 * instance with zero counts, not a copy of this one.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Showdown Win % When Raise River
    /// </summary>
    public class StatWonShowdownWhenRaiseRiver : StatBase
    {
        /// <summary>
        /// Showdown hands whose river actions start with "R"; it is used as the Denominator.
        /// </summary>
        int _hands;
        /// <summary>
        /// Those hands with NetAmountWon above zero.
        /// </summary>
        int _hands_won;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the first character of RiverActionsString matters, so "R" followed by any later
            // actions still qualifies, while a string where "R" appears later does not.
            if (playerhand.SawShowdown && playerhand.RiverActionsString.StartsWith("R"))
            {
                // Atomic increment, so concurrent ProcessPlayerHand calls do not drop counts.
                System.Threading.Interlocked.Increment(ref _hands);
                // A net result of exactly 0 is not counted as a win.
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
                return "SWRR";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "SWRR 133";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Showdown Win % When Raise River";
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
                return "133";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "133 Showdown Win % When Raise River";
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
                // For example, 2 wins in 5 hands gives 0.4. When _hands is 0 the result is
                // decimal.MinValue, so no division occurs.
                return (_hands == 0) ? decimal.MinValue : (decimal)_hands_won * (decimal)1.0 / (decimal)_hands;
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
            return new StatWonShowdownWhenRaiseRiver();
        }
    }
}
