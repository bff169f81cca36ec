/*
 * Tracks how often a player on the Button, facing a single raiser with the option to three-bet,
 * has a preflop action string beginning with "C R", and reports it as a fraction.
 * ProcessPlayerHand is given one hand at a time and raises two counters with atomic increments,
 * the second only after the first. Value, MouseOverText and Denominator read those counters, and
 * Clone gives a fresh zeroed instance.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatBTRSRPFR : StatBase
    {
        /// <summary>
        /// Opportunities: Button hands facing a raiser where CouldThreeBet holds. This is the
        /// denominator of Value.
        /// </summary>
        private int _numRaises;
        /// <summary>
        /// Opportunities whose action string starts with "C R". It is bumped only after _numRaises,
        /// so it never exceeds it.
        /// </summary>
        private int _numPfrs;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold, or the hand leaves both counters untouched.
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser || !playerhand.CouldThreeBet)
                return;

            System.Threading.Interlocked.Increment(ref _numRaises);

            // Only the prefix is tested, so any action string that begins with "C R" counts,
            // whatever follows it.
            if (!playerhand.PreFlopActionsString.StartsWith("C R"))
                return;

            System.Threading.Interlocked.Increment(ref _numPfrs);
        }
        
        public override string Header  { get { return "BTRSRPFR"; } }
        public override string SearchTerms { get { return "BTRSRPFR Cold C 3Bet BU vs BB percentage of having done preflop raise when facing 3-bet from small blind when would be PFR"; } }

        public override string UserStatname { get { return "1 - BB vs Button: Pfr% facing 3-bet (as Villain)"; } }

        public override StatCategories Category { get { return StatCategories.vsOneRaiser; } }
        public override string NumericalSortKey1 { get { return "002.021"; } }
        public override string HeaderMouseOverText { get { return "% of the time did 3Bet (raise) had already done a preflop raise as cold caller on the Button, On Tilt when the actor on the Button sees a raise (positions don't need to match)"; } }
        public override string MouseOverText { get { return "Num Raise Opps: " + _numRaises.ToString() + " - Num times Did It: " + _numPfrs.ToString(); } }
        /// <summary>
        /// Returns decimal.MinValue when there were no opportunities, so an empty stat stays apart
        /// from 0%. Otherwise it returns a fraction, e.g. 3 of 8 gives 0.375.
        /// </summary>
        public override object Value { get { return _numRaises <= 0 ? decimal.MinValue : Convert.ToDecimal(_numPfrs) * 1.0m / Convert.ToDecimal(_numRaises); } }
        public override object Denominator { get { return _numRaises; } }
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// This method creates a new, empty instance of this stat
        /// </summary>
        public override object Clone()
        {
            return new StatBTRSRPFR();
        }

    }
}
