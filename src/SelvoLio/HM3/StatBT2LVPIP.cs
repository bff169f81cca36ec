/*
 * Tracks how often the Button player voluntarily entered the pot when facing two or more limpers,
 * as VPIP hands over faced hands. Stack-size limits do not exclude hands here. The counters are
 * updated atomically and read by Value, MouseOverText and Denominator.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBT2LVPIP : StatBase
    {
        private Int32 _facing;
        private Int32 _vpip;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                return;

            // Every hand on the Button facing two or more limpers lands here, whether or not the
            // player went on to VPIP.
            System.Threading.Interlocked.Increment(ref _facing);

            if (!playerhand.DidVpip)
                return;

            System.Threading.Interlocked.Increment(ref _vpip);
        }

        public override String Header {get {return "BT 2+L VPIP";}} 
        public override String SearchTerms {get {return "button call 2+ button call 2 limpers Button vs 2 limper VPIP";}}
        public override String UserStatname { get { return "Button 2 + L VPIP"; } }
        public override StatCategories Category { get { return StatCategories.vsTwoPlusLimpers; } }
        public override string NumericalSortKey1 { get { return "A10344"; } }
        public override String HeaderMouseOverText {get {return "2+ towards on button - VPIP switch";}}
        public override String MouseOverText {get {return "On Button:\r\nOpponent First in:  " + _facing.ToString() + "\r\nOpponent Raised: " + _vpip.ToString();}} 
        /// <summary>
        /// For example, 5 VPIP out of 20 gives 0.25. When _facing is zero, the result is
        /// decimal.MinValue instead of a division by zero.
        /// </summary>
        public override Object Value { get { return _facing == 0 ? decimal.MinValue : (decimal)_vpip * 1.0m / (decimal)_facing; } }
        public override Object Denominator {get {return _facing;}}
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType {get {return StatDataTypes.Percentage;}} 
        /// <summary>
        /// The clone starts empty, with both counters at zero.
        /// </summary>
        public override Object Clone() { return new StatBT2LVPIP(); }
    }
}
