/*
 * Measures how often the player on the Button voluntarily put money in when facing exactly one
 * limper, as VPIP hands over faced hands. Unlike the PFR stat for this spot, hands where stack
 * sizes rule out a raise stay in the denominator.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBT1LVPIP : StatBase
    {
        private Int32 _facing;
        private Int32 _vpip;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
                return;

            // Counted for every qualifying hand before the DidVpip check, so _vpip can never
            // exceed _facing.
            System.Threading.Interlocked.Increment(ref _facing);

            if (!playerhand.DidVpip)
                return;

            System.Threading.Interlocked.Increment(ref _vpip);
        }

        public override String Header {get {return "BT 1L VPIP";}} 
        public override String SearchTerms {get {return "BT 1L VPIP Button vs 1 Limper voluntary put in pot";}}
        public override String UserStatname { get { return "Button 1 L VPIP"; } }
        public override StatCategories Category { get { return StatCategories.vsOneLimper; } }
        public override string NumericalSortKey1 { get { return "A10342"; } }
        public override String HeaderMouseOverText {get {return "Button, 1 limper VPIP";}}
        public override String MouseOverText {get {return "On Button:\r\nOpponent First in:  " + _facing.ToString() + "\r\nOpponent Raised: " + _vpip.ToString();}} 
        /// <summary>
        /// For example, 9 VPIP hands out of 30 faced gives 0.3. When _facing is zero,
        /// decimal.MinValue is returned rather than dividing by zero.
        /// </summary>
        public override Object Value { get { return _facing == 0 ? decimal.MinValue : (decimal)_vpip * 1.0m / (decimal)_facing; } }
        public override Object Denominator {get {return _facing;}}
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType {get {return StatDataTypes.Percentage;}} 
        /// <summary>
        /// The returned instance starts with zero counts and does not carry over this one's totals.
        /// </summary>
        public override Object Clone() { return new StatBT1LVPIP(); }
    }
}
