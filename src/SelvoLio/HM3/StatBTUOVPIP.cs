/*
 * Tracks how often a player on the Button VPIPs when the pot reaches them unopened, and reports it
 * as a fraction. Each processed hand may bump an opportunity counter and then, on DidVpip, a hit
 * counter, both atomically. Value divides hits by opportunities and Denominator exposes the
 * opportunity count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBTUOVPIP : StatBase
    {
        /// <summary>
        /// Button hands where the action facing the player was Unopened.
        /// </summary>
        private int _numOpps;
        /// <summary>
        /// Those opportunities where DidVpip held; never more than _numOpps.
        /// </summary>
        private int _numHits;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands in any other position, or with prior action, are ignored entirely.
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            System.Threading.Interlocked.Increment(ref _numOpps);

            if (!playerhand.DidVpip)
                return;

            System.Threading.Interlocked.Increment(ref _numHits);
        }
        
        public override string Header  { get { return "BTUOVPIP"; } }
        public override string HeaderMouseOverText { get { return "% of times VPIP'd (got to flop) on Tilt when on the Button and could have opened (i.e. wasn't facing any action)"; } }
        public override string MouseOverText { get { return "Num Unopened Opportunities: " + _numOpps.ToString() + " - Num times VPIP'd (got to flop): " + _numHits.ToString(); } }
        /// <summary>
        /// Returns decimal.MinValue when empty. Otherwise it returns hits over opportunities, e.g.
        /// 12 of 40 gives 0.3.
        /// </summary>
        public override object Value { get { return _numOpps <= 0 ? decimal.MinValue : Convert.ToDecimal(_numHits) * 1.0m / Convert.ToDecimal(_numOpps); } }
        public override object Denominator { get { return _numOpps; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { get { return "BTUOVPIP Cold C 2BU percentage of times actor got to flop when facing no raiser on the button"; } }

        /// <summary>
        /// This method creates a new, empty instance of this stat
        /// </summary>
        public override object Clone()
        {
            // Creates a zeroed instance rather than copying counts.
            return new StatBTUOVPIP();
        }
    }
}
