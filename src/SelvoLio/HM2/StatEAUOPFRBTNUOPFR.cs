/*
 * Compares a player's button raise rate with their early-position raise rate, counting only
 * unopened pots where a raise was possible. One pass of ProcessPlayerHand can update the EP pair
 * or the button pair, and the position decides which. Value divides the button rate by the EP
 * rate, padding each divisor with a small constant. It returns a decimal, double.NaN or a boxed
 * int 0 depending on which counts are present.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // BTN Steal Percentage / PFR when first in from EP
    public class StatEAUOPFRBTNUOPFR : StatBase
    {
        /// <summary>
        /// Both shared filters come first, so neither position counts hands that were opened or
        /// where stacks ruled out a raise.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            if (playerhand.NoPFRPossibleDueToStackSizes == true) return;

            // The EP block does not return, but an early-position hand then fails the button check
            // below and exits. Each hand therefore feeds at most one counter pair.
            if (playerhand.Position == PositionType.EarlyPosition)
            {
                Interlocked.Increment(ref _epOpportunities);
                if (playerhand.DidPFR)
                    Interlocked.Increment(ref _epRaised);
            }

            // Here DidPFR is the raise test, rather than the action-string prefix used by the
            // single-position stats.
            if (playerhand.Position != PositionType.Button) return;
            Interlocked.Increment(ref _btnOpportunities);
            if (playerhand.DidPFR)
                Interlocked.Increment(ref _btnRaised);
        }

        int _epOpportunities = 0;
        int _epRaised = 0;
        int _btnOpportunities = 0;
        int _btnRaised = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399302); } }
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399362); } }
        override public string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399520); } }
        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }
        override public string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399580); } }
        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399588); } }

        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399656) + _epOpportunities.ToString() + StringTable.Get(399698) + _epRaised.ToString() + StringTable.Get(399752) + _btnOpportunities.ToString() + StringTable.Get(112010) + _btnRaised.ToString(); } }

        /// <summary>
        /// Example: 40 button raises in 100 tries and 10 EP raises in 50 give about 0.4 / 0.20001,
        /// roughly 1.9999; the 0.00001 pads keep it just under the exact 2. If EP has opportunities
        /// but no raises the result is double.NaN. Missing button or EP opportunities give int 0,
        /// so callers receive three different boxed types.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _btnOpportunities > 0 && _epOpportunities > 0 && _epRaised > 0 ? (object)((decimal)_btnRaised * 1.0M / (_btnOpportunities + 0.00001M) / ((decimal)_epRaised * 1.0M / (_epOpportunities + 0.00001M) + 0.00001M)) : _btnOpportunities > 0 && _epOpportunities > 0 && _epRaised == 0 ? (object)double.NaN : 0; } }
        /// <summary>
        /// Unlike the count-based stats, the denominator is the padded EP raise rate itself, about
        /// 0.20001 in the example above.
        /// </summary>
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return (decimal)_epRaised * 1.0M / (_epOpportunities + 0.00001M) + 0.00001M; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Decimal; } }

        /// <summary>
        /// A clone starts with all four counters at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEAUOPFRBTNUOPFR(); }
    }
}
