/*
 * Measures how often a preflop raiser who faced a squeeze then called it. Each qualifying hand
 * adds to the opportunity count, and a matching action string also adds to the call count. Value
 * reports calls divided by opportunities.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTOTCallSqueezeAsRaiser : StatBase
    {
        int _Num_CouldSqueeze = 0;
        int _Num_DidSqueeze = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingSqueezeAsRaiser) return;
            // Preflop all-ins whose action string equals the no-actions marker are skipped before
            // either counter moves, keeping them out of the denominator.
            if (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == US.AllInOnPreflopNoActions) return;

            // This is counted before the action check, so every eligible hand is an opportunity
            // whether or not the squeeze was called.
            Interlocked.Increment(ref this._Num_CouldSqueeze);

            // The numerator counts hands whose preflop action string begins with "RC": the
            // raise, then the call of the squeeze.
            if (!playerhand.PreflopActionsString.StartsWith("RC")) return;
            Interlocked.Increment(ref this._Num_DidSqueeze);
        }

        public override string Header { get { return "CallSqzAsR"; } }
        public override string SearchTerms { get { return "squeeze, call squeeze as raiser"; } }
        public override string UserStatname { get { return "Call squeeze as raiser"; } }
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }
        public override string NumericalSortKey1 { get { return "110650"; } }
        public override string HeaderMouseOverText { get { return "Calls a squeeze as raiser preflop"; } }
        public override string MouseOverText { get { return "Times made hand that could have been a squeeze as raiser: " + this._Num_CouldSqueeze.ToString() + "\n Times called a squeeze as raiser: " + this._Num_DidSqueeze.ToString(); } }
        /// <summary>
        /// Calls divided by opportunities as a decimal, for example 2 of 8 gives 0.25m. With zero
        /// opportunities it returns decimal.MinValue rather than 0.
        /// </summary>
        public override object Value { get { return this._Num_CouldSqueeze > 0 ? (decimal)this._Num_DidSqueeze * 1.0m / this._Num_CouldSqueeze : decimal.MinValue; } } 
        public override object Denominator { get { return this._Num_CouldSqueeze; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Clone yields an empty counter set, not a copy of the current tallies.
            return new StatTOTCallSqueezeAsRaiser();
        }

    }
}
