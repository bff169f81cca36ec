/*
 * Tracks how often a player on the Button who faces a single raiser goes on to VPIP, and reports
 * it as a fraction. Unlike the PFR counterpart, no three-bet option is required, so every Button
 * hand facing a raiser is an opportunity. ProcessPlayerHand atomically bumps an opportunity
 * counter and then, on DidVpip, a hit counter; Value divides the second by the first.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatBTRSRVPIP : StatBase
    {
        /// <summary>
        /// Button hands facing a raiser; the denominator of Value and Denominator.
        /// </summary>
        private int _numRaises;
        /// <summary>
        /// Opportunities where DidVpip held. It is incremented only after _numRaises, so it is at
        /// most equal to it.
        /// </summary>
        private int _numVpips;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
                return;

            // Interlocked keeps counts from being lost if hands are processed on several threads
            // at once.
            System.Threading.Interlocked.Increment(ref _numRaises);

            if (!playerhand.DidVpip)
                return;

            System.Threading.Interlocked.Increment(ref _numVpips);
        }
        
        public override string Header  { get { return "BTRSRVPIP"; } }
        public override string SearchTerms { get { return "BTRSVPIP Cold C 3Bet BU vs BB percentage of times actor got to flop when facing 3-bet from small blind when facing preflop raise when would be VPIP"; } }

        public override string UserStatname { get { return "1 - BB vs Button: Vpip% facing 3-bet (as Villain)"; } }

        public override StatCategories Category { get { return StatCategories.vsOneRaiser; } }
        public override string NumericalSortKey1 { get { return "002.020"; } }
        public override string HeaderMouseOverText { get { return "% of time did go to flop (was forced if in a blind) as cold caller on the Button, On Tilt when the actor on the Button sees a raise (positions don't need to match)"; } }
        public override string MouseOverText { get { return "Num Raise Opps: " + _numRaises.ToString() + " - Num times Did It:" + _numVpips.ToString(); } }
        /// <summary>
        /// Returns decimal.MinValue with no opportunities. Otherwise it returns a fraction, e.g. 5
        /// VPIPs in 20 opportunities gives 0.25.
        /// </summary>
        public override object Value { get { return _numRaises <= 0 ? decimal.MinValue : Convert.ToDecimal(_numVpips) * 1.0m / Convert.ToDecimal(_numRaises); } }
        public override object Denominator { get { return _numRaises; } }
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// This method creates a new, empty instance of this stat
        /// </summary>
        public override object Clone()
        {
            // Returns a separate instance with zeroed counters; nothing is copied from this one.
            return new StatBTRSRVPIP();
        }
 
    }
}
