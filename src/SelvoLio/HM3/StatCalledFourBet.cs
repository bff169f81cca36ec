/*
 * Tracks how often a player facing a preflop four-bet calls it, and reports it as a fraction. Each
 * hand facing a four-bet atomically bumps an opportunity counter, and a call also bumps a call
 * counter. Value divides calls by opportunities and Denominator exposes the opportunity count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCalledFourBet : StatBase
    {
        /// <summary>
        /// Four-bets called; never more than _numOpps, since it is incremented only after it.
        /// </summary>
        private int _numCalls;
        /// <summary>
        /// Hands where FacingPreFlopFourBet held.
        /// </summary>
        private int _numOpps;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands facing a four-bet are counted; all others return at once.
            if (!playerhand.FacingPreFlopFourBet)
                return;

            System.Threading.Interlocked.Increment(ref _numOpps);

            if (!playerhand.CalledPreFlopFourBet)
                return;

            System.Threading.Interlocked.Increment(ref _numCalls);
        }

        public override string Header  { get { return "CalledFourBet"; } }
        public override string SearchTerms { get { return "CalledFourBet percentage of possible times called a 4-bet"; } }

        public override string UserStatname { get { return "Called 4Bet% (Villain) on Tilt"; } }

        public override StatCategories Category { get { return StatCategories.vsFourBetPlus; } }
        public override string NumericalSortKey1 { get { return "003.007"; } }
        public override string HeaderMouseOverText { get { return "% of time called a 4-bet on Tilt"; } }
        public override string MouseOverText { get { return "Num Facing 4-bet: " + _numCalls.ToString() + " - Num times called " + _numOpps.ToString(); } }
        /// <summary>
        /// Returns decimal.MinValue when there are no opportunities. Otherwise it returns a
        /// fraction, e.g. 3 calls in 6 gives 0.5.
        /// </summary>
        public override object Value { get { return _numOpps <= 0 ? decimal.MinValue : Convert.ToDecimal(_numCalls) * 1.0m / Convert.ToDecimal(_numOpps); } }
        public override object Denominator { get { return _numOpps; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// This method creates a new, empty instance of this stat
        /// </summary>
        public override object Clone()
        {
            // Returns a separate instance with both counters at zero.
            return new StatCalledFourBet();
        }
    }
}
