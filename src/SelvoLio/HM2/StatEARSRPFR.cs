/*
 * Measures how often a player in early position, facing a single raiser with a three-bet
 * available, acted with a preflop action string that starts with a fixed table prefix, and reports
 * it as a percentage. ProcessPlayerHand filters each hand and bumps two shared counters with
 * Interlocked. Value, Denominator and MouseOverText read those counters back for display and
 * aggregation.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // % Raised Preflop vs. One Raiser in Early Position
    public class StatEARSRPFR : StatBase
    {
        /// <summary>
        /// The filters return early in turn. A hand reaches the opportunity counter only after
        /// passing all three, and the raise counter is bumped only after that, so _raised can never
        /// exceed _opportunities.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.Position != PositionType.EarlyPosition) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) return;
            // Hands where a three-bet was not possible are dropped from both counts, not counted
            // as a missed raise.
            if (playerhand.CouldThreeBet == false) return;

            Interlocked.Increment(ref _opportunities);

            // A raise is recognised only by the action string's prefix. StartsWith with a plain
            // string argument compares culture-sensitively.
            if (playerhand.PreflopActionsString.StartsWith(StringTable.Get(4500)) == false) return;
            Interlocked.Increment(ref _raised);
        }

        int _opportunities = 0;
        int _raised = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185340); } }
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185382); } }
        override public string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185686); } }
        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsOneRaiser; } }

        override public string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185724); } }

        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185738); } }
        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(185892) + _opportunities.ToString() + StringTable.Get(185960) + _raised.ToString(); } }

        /// <summary>
        /// The result is a ratio from 0 to 1: 3 raises over 12 opportunities gives 0.25. With no
        /// opportunities it returns decimal.MinValue rather than dividing by zero.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities > 0 ? (decimal)_raised * 1.0M / (decimal)_opportunities : decimal.MinValue; } }
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Returns a fresh instance with both counters at zero; accumulated counts are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEARSRPFR(); }
    }
}
