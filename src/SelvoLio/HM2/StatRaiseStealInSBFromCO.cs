/*
 * Counts how often a small-blind player who faces a steal from the cutoff, and could 3-bet, does
 * 3-bet, and reports that as a percentage stat. Each hand goes through ProcessPlayerHand, which
 * updates two counters. Value, Denominator and MouseOverText read those counters, so they cover
 * every hand processed so far on this instance.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseStealInSBFromCO : StatBase
    {
        /// <summary>
        /// Numerator. It is incremented only after TotalSteal has been, so it never exceeds
        /// TotalSteal.
        /// </summary>
        private Int32 StealRaised;
        private Int32 TotalSteal;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            // A hand enters the denominator only if all four checks pass. FirstRaiserPositionType
            // is a short, so the enum is cast before comparing.
            if (playerhand.Position != PositionType.SmallBlind) { return; }
            if (!playerhand.FacingSteal) { return; }
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) { return; } 
            if (!playerhand.CouldThreeBet) { return; }

            // Interlocked keeps both counts exact when several threads feed hands to the same
            // instance.
            Interlocked.Increment(ref TotalSteal);
            if (!playerhand.DidThreeBet) { return; }
            Interlocked.Increment(ref StealRaised);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseStealInSBFromCO()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with zero counts and does not copy this instance's tallies.
            return new StatRaiseStealInSBFromCO();
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "RFI SB vs CO"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "% of hands where player raised when folded to player from CO"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + StealRaised.ToString() + " out of " + TotalSteal.ToString(); } }
        /// <summary>
        /// Returns a fraction from 0 to 1, for example 3 raises out of 12 gives 0.25. With no
        /// qualifying hands it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalSteal > 0 ? ((decimal)StealRaised * 1.0m) / (decimal)TotalSteal : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalSteal; } }        
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Steal; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "SBvsCO"; } }
    }
}
