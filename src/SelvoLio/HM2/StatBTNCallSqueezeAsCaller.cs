/*
 * Measures how often a button player who flat-called and then faced a squeeze called again, by
 * counting opportunities and calls over the hands passed to ProcessPlayerHand. Both counters are
 * raised with Interlocked.Increment, so concurrent calls on one instance do not lose counts.
 * Value, Denominator and MouseOverText are derived only from those two fields.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNCallSqueezeAsCaller : StatBase
    {
        private int _plays = 0;
        private int _calls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingSqueezeAsCaller) return;
            // A hand whose whole preflop action string is a single all-in "C" has no second action
            // to judge, so it is dropped before counting.
            if (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C") return;
            // All three guards must pass for the hand to count, so their order does not change the
            // result.
            if (playerhand.Position != PositionType.Button) return;

            // Every hand that gets this far is an opportunity whatever it did next; for example
            // "CF" counts here but not as a call.
            Interlocked.Increment(ref _plays);
            // A call is any preflop action string that begins with "CC", so the second recorded
            // action (the response to the squeeze) decides it.
            if (!playerhand.PreflopActionsString.StartsWith("CC")) return;
            Interlocked.Increment(ref _calls);
        }

        public override string Header => "BTN Call Sqz Caller";

        public override string SearchTerms => "call3bet3sqz-c--BTN";

        public override string UserStatname => "StatBTNCallSqueezeAsCaller";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "0215";

        public override string HeaderMouseOverText => "BTN Call Sqz Caller";

        public override string MouseOverText => "Called: " + _calls + " Opportunities: " + _plays;

        /// <summary>
        /// Example: 2 calls in 8 opportunities gives 0.25M; zero opportunities yields
        /// decimal.MinValue.
        /// </summary>
        public override object Value => _plays > 0 ? ((_calls * 1.0M) / _plays) : decimal.MinValue;

        public override object Denominator => _plays;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNCallSqueezeAsCaller(); }
    }
}
