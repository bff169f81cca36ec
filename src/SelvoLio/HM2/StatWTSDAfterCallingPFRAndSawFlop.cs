/*
 * Counts the hands where the player saw the flop, had a preflop action string of exactly "C" and
 * had CouldThreeBet set, and how many of those reached showdown. It then reports the showdown
 * share of those hands. ProcessPlayerHand runs once per player hand and only increments the two
 * counters. Value, Denominator and MouseOverText read the counters later. The other properties
 * return fixed labels, sort key, category, aggregation and data type. Clone returns a new instance
 * whose counters start at zero, so accumulated counts are not carried into the clone.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Went to showdown when called PFR raise and saw flop
    /// </summary>
    public class StatWTSDAfterCallingPFRAndSawFlop : StatBase
    {

        /// <summary>
        /// Number of qualifying hands; it is both the Denominator and the divisor in Value.
        /// </summary>
        int _hands;
        /// <summary>
        /// Qualifying hands that reached showdown; it cannot exceed _hands because it is only
        /// incremented inside the branch that has already counted the hand.
        /// </summary>
        int _hands_wtsd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold. The string comparison is exact, so a longer preflop
            // action string is excluded even if it starts with "C".
            if (playerhand.SawFlop && playerhand.PreflopActionsString == "C" && playerhand.CouldThreeBet)
            {
                // Interlocked makes each increment atomic, so concurrent calls to
                // ProcessPlayerHand on a shared instance do not lose counts.
                System.Threading.Interlocked.Increment(ref _hands);
                if (playerhand.SawShowdown)
                {
                    System.Threading.Interlocked.Increment(ref _hands_wtsd);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WWSDvFr";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went To Showdown Facing Raise 125 WTSV-Raise";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went To Showdown When Called Raise And Saw Flop";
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
                return "125";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "125 Went To Showdown When Called Raise And Saw Flop";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went to showdown " + _hands.ToString() + " times when called raise facing raise and saw flop " + _hands_wtsd.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Gives a fraction from 0 to 1; for example, 3 showdowns in 12 hands gives 3 * 1.0
                // / 12 = 0.25. With no qualifying hands it returns decimal.MinValue instead of
                // dividing by zero.
                return (_hands == 0) ? decimal.MinValue : ((decimal)_hands_wtsd * (decimal)1.0/ (decimal)_hands);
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
            return new StatWTSDAfterCallingPFRAndSawFlop();
        }
    }
}
