/*
 * Applies the Button PFR count to spots with two or more limpers in front. It counts qualifying
 * hands where a raise was possible and how many of those began with a raise. Value divides the
 * second count by the first. Both counters are updated atomically per hand.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBT2LPFR : StatBase
    {
         private Int32 _opens;
        private Int32 _openscoldcalled;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand that is not on the Button, does not face two or more limpers, or cannot raise
            // because of stack sizes returns without changing either counter.
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers || playerhand.NoPfrPossibleDueToStackSizes)
                return;

            // Counted before the raise check, so every raise is also part of the denominator.
            System.Threading.Interlocked.Increment(ref _opens);

            // Only a first preflop action coded "R" counts as a raise.
            if (!playerhand.PreFlopActionsString.StartsWith("R"))
                return;
            
            System.Threading.Interlocked.Increment(ref _openscoldcalled);
        }

        public override String Header {get {return "BT 2L+ PFR";}} 
        public override String SearchTerms {get {return "Button Opening PFR vs. 2 limpers - vs. 2+ prfr";}}
        public override String UserStatname { get { return "Button 2+L PFR"; } }
        public override StatCategories Category { get { return StatCategories.vsTwoPlusLimpers; } }
        public override string NumericalSortKey1 { get { return "A10343"; } }
        public override String HeaderMouseOverText {get {return "2+ on button - PFR %";}}
        public override String MouseOverText {get {return "On Button:\r\nOpponent First:  " + _opens.ToString() + "\r\nOpponent Raised: " + _openscoldcalled.ToString();}} 
        /// <summary>
        /// For example, 3 raises in 12 hands gives 0.25. With zero hands, decimal.MinValue is
        /// returned.
        /// </summary>
        public override Object Value { get { return _opens == 0 ? decimal.MinValue : (decimal)_openscoldcalled * 1.0m / (decimal)_opens; } }
        public override Object Denominator {get {return _opens;}}
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType {get {return StatDataTypes.Percentage;}} 
        /// <summary>
        /// Returns a fresh instance with counters at zero, not a copy.
        /// </summary>
        public override Object Clone() { return new StatBT2LPFR(); }
    }
}
