/*
 * Counts how often a small-blind player who faces a steal from any position, and could 3-bet, does
 * 3-bet. ProcessPlayerHand filters each hand and bumps two counters. The display and value
 * properties derive the percentage and its sample size from those counters.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseStealSB : StatBase
    {
        /// <summary>
        /// Numerator. It is bumped only for hands already counted in TotalSteal, so the ratio stays
        /// within 0 to 1.
        /// </summary>
        private Int32 StealRaised;
        private Int32 TotalSteal;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            // Unlike the cutoff-only variant, this has no check on the first raiser's position, so
            // steals from every position count.
            if (playerhand.Position != PositionType.SmallBlind) { return; }
            if (!playerhand.FacingSteal) { return; }
            if (!playerhand.CouldThreeBet) { return; }

            // The denominator is raised before the 3-bet check, so hands where the player could
            // 3-bet but did not still lower the percentage.
            Interlocked.Increment(ref TotalSteal);
            if (!playerhand.DidThreeBet) { return; }
            Interlocked.Increment(ref StealRaised);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseStealSB()
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters; accumulated counts are not carried
            // over.
            return new StatRaiseStealSB();
        }
        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "RFI SB"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "SB vs Steal"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "SBvsStealRaisedSuccess"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "3BetVsStealSB"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Resteal Percent (0-100) - always possible to voluntarily act first, can be limpers preflop after 1 or 2 (but not 3) limpers so it's actually possible to have 4 people to the left of SB"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raised " + StealRaised.ToString() + " out of " + TotalSteal.ToString(); } }
        /// <summary>
        /// For example, 5 raises out of 20 gives 0.25m. With zero qualifying hands it returns
        /// decimal.MinValue rather than throwing DivideByZeroException.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalSteal > 0 ? ((decimal)StealRaised * 1.0m) / (decimal)TotalSteal : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotalSteal; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
