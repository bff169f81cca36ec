/*
 * Counts every hand in which the player saw the flop, and how many of those ended with a positive
 * NetAmountWon. It reports the win share. ProcessPlayerHand is called per player hand and is the
 * only writer of the two counters. Value, Denominator and MouseOverText read them. Category is
 * Flop rather than Showdown. Clone hands back a new instance with both counters at zero.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Won when saw flop
    /// </summary>
    public class StatWonWhenSawFlop : StatBase
    {
        /// <summary>
        /// Hands where the flop was seen, whether or not they reached showdown; it is also the
        /// Denominator.
        /// </summary>
        int _hands;
        /// <summary>
        /// Flop hands with a strictly positive net result.
        /// </summary>
        int _hands_won;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // No other condition applies, so each hand that saw the flop is counted exactly once.
            if (playerhand.SawFlop)
            {
                // Interlocked keeps the increment atomic when hands are processed in parallel.
                System.Threading.Interlocked.Increment(ref _hands);
                // Breaking even (net 0) does not count as a win here.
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
                return "WWSF%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WWSF 126";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Won When Saw Flop %";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "126";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "126 Won When Saw Flop %";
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
                // For example, 45 wins out of 100 flop hands gives 0.45. With no flop hands it
                // returns decimal.MinValue, which avoids dividing by zero.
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
            return new StatWonWhenSawFlop();
        }
    }
}
