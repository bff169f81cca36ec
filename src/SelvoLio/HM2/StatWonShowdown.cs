/*
 * Computes the share of showdowns in which the player's net amount won is positive.
 * ProcessPlayerHand counts showdown hands and, among those, the winning ones, using atomic
 * increments on two counters. Value divides them; Denominator and MouseOverText report the raw
 * counts.
 */
using SelvoLio.HM3;
using System;
namespace SelvoLio.HM2
{
    public class StatWonShowdown : StatBase
    {
        /// <summary>
        /// Denominator: hands that reached showdown.
        /// </summary>
        private int showdownCount;
        /// <summary>
        /// Numerator: showdown hands with NetAmountWon above zero; always a subset of
        /// showdownCount.
        /// </summary>
        private int showdownWonCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without a showdown leave both counters unchanged, however much was won.
            if (!playerhand.SawShowdown) return;
            System.Threading.Interlocked.Increment(ref this.showdownCount);

            // A break-even showdown (net zero) is counted as a showdown but not as a win.
            if (playerhand.NetAmountWon <= 0) return;
            System.Threading.Interlocked.Increment(ref this.showdownWonCount);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Won%@SD"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "win percentage showdown"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "WonHnd@SDW"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "9999.99^^zz^^zz^^3^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "% of hands I win at Showdown"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "This is indispensable way of finding out how often other people win at showdown. You have seen this player at showdown " + showdownCount.ToString() + " times and win " + showdownWonCount.ToString(); }
        }

        public override object Value
        {
            // Example: 6 wins in 8 showdowns give 6 * 1.0m / 8 = 0.75m. Without any showdown the
            // result is decimal.MinValue rather than a division by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return showdownCount > 0 ? (decimal)showdownWonCount * 1.0m / showdownCount : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The showdown count lets the Average aggregator weight this ratio by how many
            // showdowns it rests on.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return showdownCount; }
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
            // Gives a new instance starting at zero counts.
            return new StatWonShowdown();
        }

    }
}
