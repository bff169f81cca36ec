/*
 * Applies the same filter as StatWTSDAfterCallingPFRAndSawFlop and then also requires
 * InPositionOnFlop. It counts the hands that pass and how many of them reached showdown, and
 * reports the showdown share. ProcessPlayerHand is the only method that changes state: it
 * increments the two counters once per qualifying player hand. Value and Denominator derive their
 * results from those counters. The remaining properties return fixed display and grouping
 * settings. Clone yields an empty instance rather than a copy of the counts.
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
    public class StatWTSDAfterCallingPFRAndSawFlopIP : StatBase
    {

        /// <summary>
        /// Hands that passed all four conditions; it is returned as the Denominator.
        /// </summary>
        int _hands;
        /// <summary>
        /// Subset of _hands that reached showdown; it is only incremented after _hands has been
        /// incremented for the same hand.
        /// </summary>
        int _hands_wtsd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every condition must be true. A hand that matches the out-of-position case, or one
            // with any preflop action string other than exactly "C", adds nothing.
            if (playerhand.SawFlop && playerhand.PreflopActionsString == "C" && playerhand.CouldThreeBet && playerhand.InPositionOnFlop)
            {
                // The increments are atomic, so parallel processing of hands into one instance
                // keeps exact totals.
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
                return "WWSDvR+IP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went To Showdown Facing Raise 125 WTSV-Raise IP In Position";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went To Showdown When Called Raise And Saw Flop In Position";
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
                return "125 Went To Showdown When Called Raise And Saw Flop IP";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Went to showdown " + _hands.ToString() + " times when called raise facing raise and saw flop in position " + _hands_wtsd.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Divides in decimal, so 5 showdowns out of 8 hands gives exactly 0.625. Zero
                // qualifying hands produces decimal.MinValue, which keeps division by zero from
                // happening.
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
            return new StatWTSDAfterCallingPFRAndSawFlopIP();
        }
    }
}
