/*
 * Tracks how often a player facing a preflop five-bet calls it, and reports it as a fraction.
 * ProcessPlayerHand atomically counts each hand facing a five-bet, then each such hand where
 * CalledPreFlopFiveBet held. Value divides calls by opportunities, MouseOverText shows both
 * counts, and Clone yields a fresh zeroed instance.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatCalledFiveBet : StatBase
    {
        /// <summary>
        /// Five-bets called. It is incremented only after _numOpps, so it is at most equal to it.
        /// </summary>
        private int _numCalls;
        /// <summary>
        /// Hands where FacingPreFlopFiveBet held.
        /// </summary>
        private int _numOpps;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands not facing a five-bet affect neither counter.
            if (!playerhand.FacingPreFlopFiveBet)
                return;

            System.Threading.Interlocked.Increment(ref _numOpps);

            if (!playerhand.CalledPreFlopFiveBet)
                return;

            System.Threading.Interlocked.Increment(ref _numCalls);
        }

        public override string Header  { get { return "CalledFiveBet"; } }
        public override string SearchTerms { get { return "CalledFiveBet percentage of possible times called a 5-bet or 6+-bet"; } }

        public override string UserStatname { get { return "Called 5Bet% (Villain) on Tilt"; } }

        public override StatCategories Category { get { return StatCategories.vsFourBetPlus; } }
        public override string NumericalSortKey1 { get { return "003.008"; } }
        public override string HeaderMouseOverText { get { return "% of time called a 5-bet or 6-bet (5-way tracked as 6) on Tilt"; } }
        public override string MouseOverText { get { return "Num Facing 5-bet: " + _numCalls.ToString() + " - Num times called " + _numOpps.ToString(); } }
        /// <summary>
        /// Returns decimal.MinValue when there are no opportunities. Otherwise it returns a
        /// fraction, e.g. 1 call in 4 gives 0.25.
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
            // Creates a new zeroed instance; no counts are carried over.
            return new StatCalledFiveBet();
        }
    }
}
