/*
 * Measures how often a button player who open-raised and then faced a squeeze called it.
 * ProcessPlayerHand counts opportunities and calls for each player hand it receives, raising the
 * counters with Interlocked.Increment so concurrent updates are not lost. The display properties
 * compute everything from those two fields.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNCallSqueezeAsRaiser : StatBase
    {
        private int _plays = 0;
        private int _calls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingSqueezeAsRaiser) return;
            // An all-in open raise leaves only "R" in the action string with no later decision, so
            // such hands are not counted as opportunities.
            if (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R") return;
            if (playerhand.Position != PositionType.Button) return;

            // Strings such as "RF" or "RR" are counted here as opportunities but fail the "RC"
            // test below.
            Interlocked.Increment(ref _plays);
            // This tests whether the action string begins with "RC": the open raise, then the call
            // of the squeeze.
            if (!playerhand.PreflopActionsString.StartsWith("RC")) return;
            Interlocked.Increment(ref _calls);
        }

        public override string Header => "BTN Call Sqz Raiser";

        public override string SearchTerms => "call3bet3sqz-r--BTN";

        public override string UserStatname => "StatBTNCallSqueezeAsRaiser";

        public override StatCategories Category => StatCategories.vsSqueezer;

        /// <summary>
        /// This uses the same sort key as the caller variant, so the two stats sort together.
        /// </summary>
        public override string NumericalSortKey1 => "0215";

        public override string HeaderMouseOverText => "BTN Call Sqz Raiser";

        public override string MouseOverText => "Called: " + _calls + " Opportunities: " + _plays;

        /// <summary>
        /// For example, 1 call in 4 opportunities yields 0.25M; decimal.MinValue is returned when
        /// there were none.
        /// </summary>
        public override object Value => _plays > 0 ? ((_calls * 1.0M) / _plays) : decimal.MinValue;

        public override object Denominator => _plays;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNCallSqueezeAsRaiser(); }
    }
}
