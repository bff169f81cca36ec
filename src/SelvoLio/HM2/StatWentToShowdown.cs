/*
 * Computes the share of flops seen that went on to showdown. ProcessPlayerHand filters each hand
 * on SawFlop and then on SawShowdown, updating two counters with atomic increments. Value divides
 * them, and Denominator and MouseOverText expose the raw counts.
 */
using SelvoLio.HM3;
using System;
namespace SelvoLio.HM2
{
    public class StatWentToShowdown : StatBase
    {
        /// <summary>
        /// Denominator: every processed hand where the player saw the flop.
        /// </summary>
        private int sawFlopCount;
        /// <summary>
        /// Numerator: only hands that also reached showdown, so it stays at or below sawFlopCount.
        /// </summary>
        private int wentToShowdownCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without a flop are dropped before either counter moves, so a showdown without
            // a seen flop is never counted.
            if (!playerhand.SawFlop) return;
            System.Threading.Interlocked.Increment(ref this.sawFlopCount);
            // SawShowdown is checked only after the flop is counted, keeping the numerator a
            // subset of the denominator.
            if (!playerhand.SawShowdown) return;
            System.Threading.Interlocked.Increment(ref this.wentToShowdownCount);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Went to SD"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "showdown"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "WentTS"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "xx^^yy^^zz^^5^^0"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Went to SD"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "This is a very useful stat. In addition to determining how often you actually go to showdown, this stat helps guage hand strength at showdown as a function of how frequently you go there. You have seen " + sawFlopCount.ToString() + " hands and gone to Showdown " + wentToShowdownCount.ToString(); }
        }

        public override object Value
        {
            // Example: 10 flops and 4 showdowns give 4 * 1.0m / 10 = 0.4m. When no flop has been
            // seen, decimal.MinValue is returned instead of dividing by zero.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sawFlopCount > 0 ? (decimal)wentToShowdownCount * 1.0m / sawFlopCount : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Exposes the flop count so the Average aggregator can weight this player's ratio by
            // how many flops it rests on.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sawFlopCount; }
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
            // Creates an empty instance; the counts gathered here do not carry over.
            return new StatWentToShowdown();
        }
    }
}
