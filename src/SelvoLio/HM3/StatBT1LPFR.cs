/*
 * Counts Button hands where the player faced exactly one limper and stack sizes allowed a preflop
 * raise, and how many of those hands began with a raise. Value is the ratio of the two counts.
 * ProcessPlayerHand updates both counters atomically, and Value, MouseOverText and Denominator
 * read them afterwards.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBT1LPFR : StatBase
    {
        private Int32 _opens;
        private Int32 _openscoldcalled;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper || playerhand.NoPfrPossibleDueToStackSizes)
                return;

            // Interlocked keeps increments from being lost when several threads process hands at
            // once. Every qualifying hand is counted here before the raise check, so the raise
            // count can never exceed this one.
            System.Threading.Interlocked.Increment(ref _opens);

            // A first preflop action coded "R" counts as a raise here; any other first action only
            // adds to the denominator.
            if (!playerhand.PreFlopActionsString.StartsWith("R"))
                return;

            System.Threading.Interlocked.Increment(ref _openscoldcalled);

        }

        public override String Header {get {return "BT 1L PFR";}} 
        public override String SearchTerms {get {return "Button Opening vs. 1 Limper vs 1 limper pfr";}}
        public override String UserStatname { get { return "Button 1L PFR"; } }
        public override StatCategories Category { get { return StatCategories.vsOneLimper; } }
        public override string NumericalSortKey1 { get { return "A10341"; } }
        public override String HeaderMouseOverText {get {return "Limp - PFR - % Button Opponent First In PF situations";}}
        public override String MouseOverText {get {return "On Button:\r\nOpponent First in:  " + _opens.ToString() + "\r\nOpponent Raised: " + _openscoldcalled.ToString();}} 
        /// <summary>
        /// With 4 raises in 20 qualifying hands, Value is 0.2. With no qualifying hands, it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override Object Value { get { return _opens == 0 ? decimal.MinValue : (decimal)_openscoldcalled * 1.0m / (decimal)_opens; } }
        public override Object Denominator {get {return _opens;}}
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType {get {return StatDataTypes.Percentage;}} 
        /// <summary>
        /// Yields a new instance with both counters at zero, not a copy of the current counts.
        /// </summary>
        public override Object Clone() { return new StatBT1LPFR(); }
    }
}
