/*
 * Measures how often a player who faced a squeeze after calling preflop went on to call it.
 * ProcessPlayerHand raises an opportunity counter for each eligible hand and a success counter
 * when the action string matches, and Value divides the two.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTOTCallSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Opportunity count, the denominator. Both counters change only through
        /// Interlocked.Increment, so concurrent ProcessPlayerHand calls do not lose updates.
        /// </summary>
        int _Num_CouldSqueeze = 0;
        int _Num_DidSqueeze = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            if (!playerhand.FacingSqueezeAsCaller) return;
            // A preflop all-in whose action string equals the shared no-actions marker is dropped
            // before counting, so it never enters the denominator.
            if (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == US.AllInOnPreflopNoActions) return;

            Interlocked.Increment(ref this._Num_CouldSqueeze);

            // The numerator counts hands whose preflop action string begins with "CC": the
            // call, then the call of the squeeze.
            if (!playerhand.PreflopActionsString.StartsWith("CC")) return;
            Interlocked.Increment(ref this._Num_DidSqueeze);
        }

        public override string Header { get { return "CallSqzAsC"; } }
        public override string SearchTerms { get { return "squeeze, call squeeze as caller"; } }
        public override string UserStatname { get { return "Call squeeze as caller"; } }
        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }
        public override string NumericalSortKey1 { get { return "110650"; } }
        public override string HeaderMouseOverText { get { return "Calls a squeeze as caller preflop."; } }
        public override string MouseOverText { get { return "Times made hand that could have been a squeeze as caller: " + this._Num_CouldSqueeze.ToString() +"\n Times called a squeeze as caller: " + this._Num_DidSqueeze.ToString(); } }
        /// <summary>
        /// The decimal cast avoids integer division: 3 calls from 12 opportunities give 0.25m,
        /// where int division would give 0. With no opportunities a boxed int 0 is returned
        /// instead.
        /// </summary>
        public override object Value { get { return this._Num_CouldSqueeze > 0 ? (decimal)this._Num_DidSqueeze * 1.0m / this._Num_CouldSqueeze : 0; } }
        public override object Denominator { get { return this._Num_CouldSqueeze; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a new instance with both counters at zero; counts gathered so far are not
            // copied.
            return new StatTOTCallSqueezeAsCaller();
        }

    }
}
