/*
 * Estimates a range by multiplying three observed rates: five-bets called over five-bets faced,
 * four-bets made over three-bets faced with a four-bet option, and PFR over unraised-pot hands.
 * Only hands passing IsHandPlayable reach the counters. The three blocks in ProcessPlayerHand are
 * independent checks, so one hand can raise counters in several of them. Value multiplies the
 * ratios, and Denominator hands out all six raw counts so they can be combined elsewhere.
 */
using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Estimate: (Call 5bet) * (4bet when facing a 3bet) * (Pfr in an unraised pot)
    /// </summary>
    public class StatCallFiveBetRange : StatBase
    {
        private int _numPlayableHands;
        private int _numCalls5Bet;
        private int _numFiveOpps;
        private int _numPfrs;
        /// <summary>
        /// Hands that faced an unraised pot preflop. This is the denominator of the third factor.
        /// </summary>
        private int _numSBUntouchedHands;
        /// <summary>
        /// Counts DidPfr hands inside the unraised-pot branch only, so it can never exceed
        /// _numSBUntouchedHands.
        /// </summary>
        private int _numVpips;
        /// <summary>
        /// Hands facing a three-bet where a four-bet was possible; the denominator of the second
        /// factor.
        /// </summary>
        private int _num3BetFaces;
        /// <summary>
        /// Those three-bet spots where DidFourBet held.
        /// </summary>
        private int _numCap4BetOpps;

        /// <summary>
        /// Method to be called for every hand
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
			// Hands that fail IsHandPlayable change no counter at all.
			if (!playerhand.IsHandPlayable)
				return;

            System.Threading.Interlocked.Increment(ref _numPlayableHands);

            if(playerhand.DidPfr)
                System.Threading.Interlocked.Increment(ref _numPfrs);

            // DidPfr is checked again here because only raises in unraised pots feed the third
            // factor.
            if (playerhand.FacingUnraisedPotPreFlop)
            {
                System.Threading.Interlocked.Increment(ref _numSBUntouchedHands);

                if (playerhand.DidPfr)
                    System.Threading.Interlocked.Increment(ref _numVpips);
            }

            // Both conditions are needed, so a three-bet faced without a four-bet option stays out
            // of the second factor.
            if (playerhand.FacingPreFlopThreeBet && playerhand.CouldFourBet)
            {
                System.Threading.Interlocked.Increment(ref _num3BetFaces);
                
                if (playerhand.DidFourBet)
                    System.Threading.Interlocked.Increment(ref _numCap4BetOpps);
            }

            // (Call 5bet)
            if (playerhand.FacingPreFlopFiveBet)
            {
                System.Threading.Interlocked.Increment(ref _numFiveOpps);

                if (playerhand.CalledPreFlopFiveBet)
                    System.Threading.Interlocked.Increment(ref _numCalls5Bet);
            }
        }

        public override string Header  { get { return "CallFiveBetRange"; } }
        public override string SearchTerms { get { return "estimated percentage called a five or six-bet hands"; } }

        public override string UserStatname { get { return "Call 5Bet Range% estimate (Villain) on Tilt"; } }

        public override StatCategories Category { get { return StatCategories.vsFourBetPlus; } }
        public override string NumericalSortKey1 { get { return "00.0003"; } }
        public override string HeaderMouseOverText { get { return "estimated % of hands called a 5-bet range with call range for facing a raiser in SB x Fold to 3-Bet x (if facing a 3-Bet) 4-Bet Cap x (if facing a 3-Bet or greater) [all operations for both (if facing a raise) x Fold to Five-Bet"; } }
        public override string MouseOverText { get { return "Num Calls: " + _numCalls5Bet.ToString() +
                " - Num Call5Bet Opps: " + _numFiveOpps.ToString() +
                " - Num SBVpips: " + _numVpips.ToString() +
                " - Num SBs: " + _numSBUntouchedHands.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Zero is returned here instead of decimal.MinValue when data is missing.
                // _num3BetFaces is checked as well, since it can be zero while the other counts
                // are positive.
                if (_numFiveOpps <= 0 ||
                    _num3BetFaces <= 0 ||
                    _numVpips <= 0)
                    return 0m;

                // _numSBUntouchedHands is nonzero here because _numVpips > 0 implies it. Example:
                // 2/4 calls × 3/10 four-bets × 5/20 raises = 0.5 × 0.3 × 0.25 = 0.0375.
                return Convert.ToDecimal(_numCalls5Bet) * 1.0m / Convert.ToDecimal(_numFiveOpps)
                        * (Convert.ToDecimal(_numCap4BetOpps) * 1.0m / Convert.ToDecimal(_num3BetFaces))
                        * (Convert.ToDecimal(_numVpips) * 1.0m / Convert.ToDecimal(_numSBUntouchedHands));
            }
        }

        public override object Denominator
        {
            get
            {
                // The first three items are numerators and the last three are denominators, paired
                // by position: item 1 with item 4, item 2 with item 5, item 3 with item 6.
                return new Tuple<decimal, decimal, decimal, decimal, decimal, decimal>(
                    Convert.ToDecimal(_numCalls5Bet) * 1.0m,
                    Convert.ToDecimal(_numCap4BetOpps) * 1.0m,
                    Convert.ToDecimal(_numVpips) * 1.0m,
                    Convert.ToDecimal(_numFiveOpps) * 1.0m,
                    Convert.ToDecimal(_num3BetFaces) * 1.0m,
                    Convert.ToDecimal(_numSBUntouchedHands) * 1.0m);
            }
        }
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// This method creates a new, empty instance of this stat
        /// </summary>
        public override object Clone()
        {
            // Returns a new instance with all eight counters at zero.
            return new StatCallFiveBetRange();
        }
    }
}
