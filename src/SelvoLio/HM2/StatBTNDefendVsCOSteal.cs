/*
 * Uses the same filters as the button call-versus-cutoff stat, but counts both calls and raises as
 * a defend. On the same hands, this value is therefore at least as large as that call rate.
 * ProcessPlayerHand raises the counters atomically and the display properties read them.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNDefendVsCOSteal : StatBase
    {
        private int _plays = 0;
        private int _calls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) return;
            if (playerhand.FirstLimperPositionType != (short)PositionType.SmallBlind) return;
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) return;

            Interlocked.Increment(ref _plays);
            // A hand is a defend when its first preflop action is a call "C" or a raise "R";
            // anything else, such as a fold, counts only as an opportunity.
            if (!playerhand.PreflopActionsString.StartsWith("C") &&
                !playerhand.PreflopActionsString.StartsWith("R")) return;
            // _calls is raised for both calls and raises.
            Interlocked.Increment(ref _calls);
        }

        public override string Header => "BTN Defend vs CO Steal";

        /// <summary>
        /// The search terms and sort key match the call variant, so both stats are found and sorted
        /// together.
        /// </summary>
        public override string SearchTerms => "vs---Raiser-CO";

        public override string UserStatname => "StatBTNDefendVsCOSteal";

        public override StatCategories Category => StatCategories.vsSteal;

        public override string NumericalSortKey1 => "0212";

        public override string HeaderMouseOverText => "BTN Defend vs CO Steal";

        public override string MouseOverText => "Called: " + _calls + " Opportunities: " + _plays;

        /// <summary>
        /// Example: 4 calls and 2 raises out of 12 opportunities gives 6/12 = 0.5M; with no
        /// opportunities the result is 0M.
        /// </summary>
        public override object Value => _plays > 0 ? ((_calls * 1.0M) / _plays) : 0M;

        public override object Denominator => _plays;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNDefendVsCOSteal(); }
    }
}
