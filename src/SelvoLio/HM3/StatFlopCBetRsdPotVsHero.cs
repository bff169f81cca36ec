
/*
 * Counts how often the hero's opponent makes a flop continuation bet when one was possible. Only
 * heads-up flops with no recorded 3-bettor and no 4-bet preflop are counted. ProcessPlayerHand
 * bumps an opportunity counter, then a made-bet counter only for hands already counted, so the
 * second never exceeds the first. Value turns the pair into a fraction and Clone yields a zeroed
 * instance.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCBetRsdPotVsHero : StatBase
    {
        /// <summary>
        /// Opportunities that passed every filter in ProcessPlayerHand; the divisor of Value.
        /// </summary>
        private int _countCBetOpponents = 0;
        /// <summary>
        /// Counted opportunities in which the bet was made; the numerator of Value.
        /// </summary>
        private int _countCBetOpponentHero = 0;

        /// <summary>
        /// Skips the hand unless these all hold: two players saw the flop, the hero's opponent
        /// reached a street past preflop, this player is not the hero, a c-bet was possible, no
        /// 4-bet was faced or made, and the preflop action string has at most two characters. The
        /// last clause can fire only with both 4-bet flags false, which the earlier clauses already
        /// ensure. So any non-empty FirstThreeBetPlayerName drops the hand.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //Case 1) Heads-up flop, this player is the hero's opponent and a flop continuation bet was possible in a raised pot
            if (playerhand.NumberOfPlayersSawFlop != 2 || playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop || playerhand.IsHero || !playerhand.FlopContinuationBetPossible || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || (playerhand.FirstThreeBetPlayerName != string.Empty && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet)) return;
            // Counted before the made-bet check so declined c-bets still enter the divisor.
            System.Threading.Interlocked.Increment(ref this._countCBetOpponents);
            //Sub Case 1) Flop continuation bet was made
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref this._countCBetOpponentHero);
        }
        public override string Header
        {
            get
            {
                return "CBet vs Hero RSD";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "CBetHeadsUpRsd";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Flop CBet vs Hero Player RSD Pot";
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
                return "Flop C-Bet size when heads-up, positioned relative to Hero and not facing a flop or 4-bet";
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
                // Example: 3 bets in 12 opportunities gives 0.25; with zero opportunities
                // decimal.MinValue is returned instead of dividing by zero.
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
            // The new instance starts at zero; counts gathered here are not copied.
            return new StatFlopCBetRsdPotVsHero();
        }
    }
}
