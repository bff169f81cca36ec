/*
 * Counts button hands where the cutoff was the first raiser and the small blind was the first
 * limper, and how many of those the button called, giving a call rate. ProcessPlayerHand filters
 * each hand and raises two counters atomically, and the display properties read them.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNCallVsCOSteal : StatBase
    {
        private int _plays = 0;
        private int _calls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            // The player must face exactly a single raiser, and all four filters must pass before
            // the hand counts as an opportunity.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) return;
            if (playerhand.FirstLimperPositionType != (short)PositionType.SmallBlind) return;
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) return;

            Interlocked.Increment(ref _plays);
            // Only an action string starting with "C" counts as a call; a raise or a fold leaves
            // _calls unchanged.
            if (!playerhand.PreflopActionsString.StartsWith("C")) return;
            Interlocked.Increment(ref _calls);
        }

        public override string Header => "BTN Call vs CO";

        public override string SearchTerms => "vs---Raiser-CO";

        public override string UserStatname => "StatBTNCallVsCOSteal";

        public override StatCategories Category => StatCategories.vsSteal;

        public override string NumericalSortKey1 => "0212";

        public override string HeaderMouseOverText => "BTN Call vs CO";

        public override string MouseOverText => "Called: " + _calls + " Opportunities: " + _plays;

        /// <summary>
        /// Unlike the 3-bet stats, no opportunities yields 0M; for example, 5 calls in 20
        /// opportunities gives 0.25M.
        /// </summary>
        public override object Value => _plays > 0 ? ((_calls * 1.0M) / _plays) : 0M;

        public override object Denominator => _plays;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNCallVsCOSteal(); }
    }
}
