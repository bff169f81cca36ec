/*
 * Counts button hands that faced a preflop 3-bet, and how many of those hands called it, then
 * reports the share as a percentage stat. ProcessPlayerHand runs once per player hand and raises
 * two counters. Value, Denominator and MouseOverText read those counters afterwards.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNCall3Bet : StatBase
    {
        private int _plays = 0;
        private int _calls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // only look at hands where they were on the BTN
            if (playerhand.Position != PositionType.Button) return;
            // A hand that never faced a 3-bet is not an opportunity and leaves both counters
            // untouched.
            if (!playerhand.FacingPreflopThreeBet) return;

            // The opportunity is counted before the call check, so _calls can never exceed _plays.
            Interlocked.Increment(ref _plays);
            if (!playerhand.CalledPreflopThreeBet) return;
            Interlocked.Increment(ref _calls);
        }

        public override string Header => "Call 3Bet BTN";

        public override string SearchTerms => "call3bet3--BTN";

        public override string UserStatname => "StatBTNCall3Bet";

        public override StatCategories Category => StatCategories.vsThreeBet;

        public override string NumericalSortKey1 => "0210";

        public override string HeaderMouseOverText => "Call 3Bet BTN";

        public override string MouseOverText => "Called: " + _calls + " Opportunities: " + _plays;

        /// <summary>
        /// With 3 calls out of 12 opportunities this gives 0.25M; with no opportunities it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => _plays > 0 ? ((_calls * 1.0M) / _plays) : decimal.MinValue;

        public override object Denominator => _plays;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNCall3Bet(); }
    }
}
