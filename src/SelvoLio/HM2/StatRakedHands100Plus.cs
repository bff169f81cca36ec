/*
 * Counts cash hands whose recorded rake is at least ten cents. It is one of a set of threshold
 * counters that differ only in the cutoff and their labels. ProcessPlayerHand checks each hand
 * against the decimal cutoff and increments a shared counter atomically. Value exposes the count
 * as an integer that is summed across results, with no denominator. Clone returns an instance that
 * counts from zero.
 */
using SelvoLio.HM3;
using SelvoLio;
using LeakBuster2NL.Common;
using SelvoLio.HM2;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRakedHands100Plus : StatBase
    {
        // Fields/Properties
        public override StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCashTourneyFilter.CashOnly; } }

        // Processing
        private int raked = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            
            // The comparison is inclusive, so an amount of exactly 0.10 is counted and 0.09 is not.
            // Decimal comparison avoids binary rounding at the boundary.
            if (playerhand.AccurateRakeAmount >= 0.10m)
            {
                // The atomic increment makes each hand processed in parallel count exactly once.
                Interlocked.Increment(ref raked);
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raked (.1+)"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Hands in which $0.10 rake or more was observed"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raked 1 limit hands (10 cents+)"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.WinningsAndRake; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "A"; } }

        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Hands with rake of at least $0.10"; } }

        /// <summary>
        /// The tooltip shows the raw count, not a share of all hands, because Denominator is null.
        /// </summary>
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Total 1 limit hands observed raked: Numerator=" + raked.ToString(); } }

        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return raked; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Sum; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Count; } }

        /// <summary>
        /// The new instance does not carry over the current count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatRakedHands100Plus(); }
    }
}
