/*
 * Computes cash-game winnings per hour from the earliest and latest hand timestamps and the sum of
 * net amounts won. ProcessPlayerHand widens the time window and adds to the total with
 * compare-and-swap loops, so concurrent calls do not overwrite each other. Value then turns the
 * elapsed ticks into hours and divides the total by them. The constructor seeds the window
 * inverted so that the first hand sets both ends.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatWinningsPerHour : StatBase
    {
        private List<Int32> handList;

        /// <summary>
        /// Held as a long so Interlocked.CompareExchange can swap it; only ever moves earlier.
        /// </summary>
        private long firstHandTicks; // start time in ticks
        /// <summary>
        /// Only ever moves later, mirroring firstHandTicks.
        /// </summary>
        private long lastHandTicks; // end time in ticks
        /// <summary>
        /// Stored as a double so the CompareExchange overload for double can update it atomically.
        /// </summary>
        private double totalWinnings; // running sum of winnings

        public override StatCashTourneyFilter CashTourneyFilter
        {
            // Restricts the stat to cash hands only.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCashTourneyFilter.CashOnly; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //assumption is that older stats come first, else data may be bogus but possible just as well with multiple threads

            //1. determine start/end time of current selection
            double oldTotal;
            double newTotal;

            // Unlocked pre-check so hands inside the current window skip the loop; the loop below
            // still re-reads the field before swapping.
            if (playerhand.HandTimestamp.Ticks < firstHandTicks)
            {
                long oldStart;
                long newStart;
                do
                {
                    oldStart = firstHandTicks;
                    // The minimum is recomputed from a fresh read on each pass, so if another
                    // thread stored an even earlier time in between, that value is kept rather
                    // than overwritten.
                    newStart = (playerhand.HandTimestamp.Ticks < oldStart) ? playerhand.HandTimestamp.Ticks : oldStart;
                }
                while (oldStart != Interlocked.CompareExchange(ref firstHandTicks, newStart, oldStart));
            }

            if (playerhand.HandTimestamp.Ticks > lastHandTicks)
            {
                long oldEnd;
                long newEnd;
                do
                {
                    oldEnd = lastHandTicks;
                    // Same retry pattern as for the start, taking the maximum so the end never
                    // moves backwards.
                    newEnd = (playerhand.HandTimestamp.Ticks > oldEnd) ? playerhand.HandTimestamp.Ticks : oldEnd;
                }
                while (oldEnd != Interlocked.CompareExchange(ref lastHandTicks, newEnd, oldEnd));
            }

            //2. update running total
            do
            {
                // Retries until no other thread changed the total between the read and the swap;
                // CompareExchange returns the value it found, and a mismatch means the add must be
                // redone.
                oldTotal = totalWinnings;
                newTotal = oldTotal + (double)playerhand.NetAmountWon;
            }
            while (oldTotal != Interlocked.CompareExchange(ref totalWinnings, newTotal, oldTotal));
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "$/Hour"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "dollar/hour"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "$/Hour"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "-9999^^zz^^zz^^2^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Average $ won per Hour of Play. This is a difficult stat to intepret and is still under active research. Extreme caution must be taken not to interpret this stat incorrectly. Remember, if you are winning at a time rate that is higher than that available for your level, then you are not making optimal decisions all the time and can do better."; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override Object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no hands this is DateTime.MinValue.Ticks minus DateTime.MaxValue.Ticks, a
                // negative span; with one hand it is zero.
                var elapsedTicks = lastHandTicks - firstHandTicks;
                var minutes = TimeSpan.FromTicks(elapsedTicks).TotalMinutes;
                // Example: a total of 90 over hands 45 minutes apart gives 90 / (45 / 60) = 120
                // per hour. A zero or negative span, as with no hands or a single hand, yields 0.
                return (minutes > 0.0) ? (decimal)totalWinnings / ((decimal)minutes / 60) : 0;
            }
        }

        public override object Denominator
        {
            // No denominator is reported, since the result is a rate over time rather than a hand
            // ratio.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            // Aggregator None, so the value is not averaged or summed with other instances.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Currency; }
        }

        public override bool RequiresTemporalOrder
        {
            // Declares that the stat depends on hand order in time.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return true; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatWinningsPerHour();
        }

        /// <summary>
        /// Starts the window inverted, start at the largest tick value and end at the smallest, so
        /// the min and max loops accept the first hand on both ends.
        /// </summary>
        public StatWinningsPerHour()
        {
            this.handList = new List<Int32>();
            this.firstHandTicks = DateTime.MaxValue.Ticks; //so that if there are 0 hands we get no spurious data; must be max so concurrent update works correctly
            this.lastHandTicks = DateTime.MinValue.Ticks; //so that if there are 0 hands we get no spurious data; concurrent update works correctly
        }
    }

}
