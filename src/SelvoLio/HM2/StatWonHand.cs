/*
 * Computes the share of all processed hands in which the player's net amount won is positive.
 * ProcessPlayerHand counts every hand and then, for winning hands only, a second counter, both
 * with atomic increments. Value divides the two, and Denominator and MouseOverText expose the raw
 * counts.
 */
using SelvoLio.HM3;
using System;
namespace SelvoLio.HM2
{
    public class StatWonHand : StatBase
    {
        /// <summary>
        /// Numerator: hands with NetAmountWon above zero.
        /// </summary>
        private int wonHandCount;
        /// <summary>
        /// Denominator: every hand passed in, with no filter.
        /// </summary>
        private int handCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Counted before any test, so losing and break-even hands still enlarge the
            // denominator.
            System.Threading.Interlocked.Increment(ref this.handCount);

            // A net amount of exactly zero counts as not won, just like a loss.
            if (playerhand.NetAmountWon <= 0) return;
            System.Threading.Interlocked.Increment(ref this.wonHandCount);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Won%@Hands"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "win rate hands"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "WonHndW"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "xx^^yy^^zz^^5^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "% of hands I win at least something"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "How often does this player win where he has at least put the money in? In my experience, I use this in conjunction with the 'Won at SD' stat in order to determine his 'bluffability'. You have seen this player in situations where he has won " + wonHandCount.ToString() +" times and " + handCount.ToString(); }
        }

        public override object Value
        {
            // Example: 7 winning hands out of 20 give 7 * 1.0m / 20 = 0.35m. With no hands
            // processed, decimal.MinValue marks the missing value instead of dividing by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return handCount > 0 ? (decimal)wonHandCount * 1.0m / handCount : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Raw hand count, so the Average aggregator can weight this player's ratio by sample
            // size.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return handCount; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a zeroed instance; the counts of this object are not copied.
            return new StatWonHand();
        }
    }
}
