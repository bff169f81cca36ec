/*
 * Tracks early-position hands where the pot was still unopened and reports how often the player's
 * action string began with the same table prefix the vs-raiser stat uses. Hands where stack sizes
 * made a preflop raise impossible are excluded entirely. ProcessPlayerHand fills two Interlocked
 * counters, and the display properties divide and format them.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Threading;

using LeakBuster;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    // % Raised Preflop in Early Position when Unopened
    public class StatEAUOPFR : StatBase
    {
        /// <summary>
        /// The filters run position first, then unopened pot, then stack feasibility. A hand must
        /// pass all three before it counts as an opportunity.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Optimal from a speed perspective
            if (playerhand.Position != PositionType.EarlyPosition) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            // Skipping hands where raising was impossible keeps short-stack spots from lowering
            // the percentage.
            if (playerhand.NoPFRPossibleDueToStackSizes == true) return;
            Interlocked.Increment(ref _opportunities);

             // A raise is detected by prefix match on the action string, not by the DidPFR flag
             // the combined BTN/EP stat uses.
             if (playerhand.PreflopActionsString.StartsWith(StringTable.Get(4500)) == false) return;
            Interlocked.Increment(ref _raised);
        }

        int _opportunities = 0;
        int _raised = 0;

        override public string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(398812); } }
        override public string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(398840); } }
        override public string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399072); } }
        override public StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PFR; } }
        override public string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399088); } }
        override public string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(399098); } }

        /// <summary>
        /// The opening lookup here is shared with StatEAUOVPIP's mouse-over text.
        /// </summary>
        override public string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return StringTable.Get(187046) + _opportunities.ToString() + StringTable.Get(399224) + _raised.ToString(); } }

        /// <summary>
        /// For example, 9 raises over 30 opportunities gives 0.3. No opportunities gives
        /// decimal.MinValue.
        /// </summary>
        override public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities > 0 ? (decimal)_raised * 1.0M / (decimal)_opportunities : decimal.MinValue; } }
        override public object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _opportunities; } }

        override public StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        override public StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// The new instance starts at zero counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        override public object Clone()
        { return new StatEAUOPFR(); }
    }
}
