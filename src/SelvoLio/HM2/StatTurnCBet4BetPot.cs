/*
 * Tallies turn continuation bets in pots where the player made or faced a preflop 4-bet, counting
 * the chances and the bets made. ProcessPlayerHand filters each hand and bumps two counters.
 * Value, Denominator and MouseOverText read the counters back, and the other properties return
 * fixed labels and display settings.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBet4BetPot : StatBase
    {
        private int _ContBetTurn4BetPotOpportunities;
        private int _ContBetTurn4BetPotMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the 3-bet pot filter, no further preflop action is checked here. Any hand
            // with a possible turn cbet where the player 4-bet or faced a 4-bet qualifies.
            if (!playerhand.TurnContinuationBetPossible || (!playerhand.DidFourBet && !playerhand.FacingPreflopFourBet))
                return;

            // The increment is atomic, and the made counter follows it, so made never exceeds
            // opportunities.
            System.Threading.Interlocked.Increment(ref _ContBetTurn4BetPotOpportunities);
            if (!playerhand.TurnContinuationBetMade)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurn4BetPotMade);
        }

        public override string Header
        {
            get { return "T-CB4P"; }
        }

        public override string SearchTerms
        {
            get { return "Flop % CB 4Bet Pot"; }
        }

        public override string UserStatname
        {
            get { return "Flop % CB (4Bet Pot)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            get { return "Fcb3P"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continuation Bet (4Bet+ Pot)"; }
        }

        public override string MouseOverText
        {
            get { return "Turn continuation bet made / possible:  " + _ContBetTurn4BetPotMade.ToString() + " / " + _ContBetTurn4BetPotOpportunities.ToString(); }
        }

        public override object Value
        {
            // For example, 1 made of 4 gives 0.25m. It returns decimal.MinValue when there were no
            // qualifying hands.
            get { return _ContBetTurn4BetPotOpportunities > 0 ? (decimal)_ContBetTurn4BetPotMade * 1.0m / (decimal)_ContBetTurn4BetPotOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurn4BetPotOpportunities; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters.
            return new StatTurnCBet4BetPot();
        }
    }
}
