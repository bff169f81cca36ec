
/*
 * Counts how often the hero's opponent makes a flop continuation bet when in position on a
 * heads-up flop after a preflop 3-bet with no 4-bet. ProcessPlayerHand filters each hand,
 * increments the opportunity counter, then increments the made-bet counter only if the c-bet was
 * made. Value divides the two, and Clone gives a zeroed copy.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCBetThreeBetPotIPVsHero : StatBase
    {
        /// <summary>
        /// Qualifying in-position opportunities; the divisor of Value.
        /// </summary>
        private int _countCBetOpponents = 0;
        /// <summary>
        /// Opportunities in which the c-bet was made; the numerator of Value.
        /// </summary>
        private int _countCBetOpponentHero = 0;

        /// <summary>
        /// Skips the hand unless two players saw the flop, the hero's opponent got past preflop,
        /// this player is not the hero, and a c-bet was possible. The player must also be in
        /// position on the flop and have neither faced nor made a 4-bet. The preflop action string
        /// must be at most two characters, and FirstThreeBetPlayerName must be non-empty, the
        /// reverse of the raised-pot stat.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Case 1) Heads-up flop in position, this player is the hero's opponent and a flop continuation bet was possible in a 3-bet pot
            if (playerhand.NumberOfPlayersSawFlop != 2 || playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop || playerhand.IsHero || !playerhand.FlopContinuationBetPossible || !playerhand.InPositionOnFlop || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || !(playerhand.FirstThreeBetPlayerName != string.Empty) || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet) return;
            // Counted before the made-bet check so declined c-bets still enter the divisor.
            System.Threading.Interlocked.Increment(ref this._countCBetOpponents);
            //Sub Case 1) Flop continuation bet was made
            if (!playerhand.FlopContinuationBetMade) return;
            // Reached only for hands counted just above, keeping the ratio between 0 and 1.
            System.Threading.Interlocked.Increment(ref this._countCBetOpponentHero);
        }

        public override string Header
        {
            get
            {
                return "CBet vs Hero I3P";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBetHeadsUp3bpIP";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Flop CBet vs Hero Player 3BP IP";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsHero;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "A";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-Bet when heads-up, positioned relative to Hero and Hero 3bet prefop";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Hands with heads-up play on flop: " + this._countCBetOpponents.ToString() + ",  Hands with CBet by Opponent: " + this._countCBetOpponentHero.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 5 bets in 20 opportunities gives 0.25; with none decimal.MinValue is
                // returned instead of dividing by zero.
                return _countCBetOpponents > 0 ? ((decimal)_countCBetOpponentHero * 1.0M) / ((decimal)this._countCBetOpponents) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._countCBetOpponents;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns a zeroed instance; counts here are not copied.
            return new StatFlopCBetThreeBetPotIPVsHero();
        }
    }
}
