/*
 * Tallies turn continuation bets in pots that were 3-bet but not 4-bet preflop, counting the
 * chances the player had and the ones taken. ProcessPlayerHand filters each hand and bumps two
 * counters. Value, Denominator and MouseOverText read the counters, and the other properties
 * return fixed labels and display settings.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBet3BetPot : StatBase
    {
        private int _ContBetTurn3BetPotOpportunities;
        private int _ContBetTurn3BetPotMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only if a turn cbet was possible, the player made or faced a
            // preflop 3-bet, and the player neither made nor faced a 4-bet. For example, a player
            // who 3-bet and then faced a 4-bet is skipped.
            if (!playerhand.TurnContinuationBetPossible || (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet) || playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                return;

            // The increment is atomic, and the made counter is only reached after it, so made
            // never exceeds opportunities.
            System.Threading.Interlocked.Increment(ref _ContBetTurn3BetPotOpportunities);
            if (!playerhand.TurnContinuationBetMade)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurn3BetPotMade);
        }

        public override string Header
        {
            get { return "T-CB3P"; }
        }

        public override string SearchTerms
        {
            get { return "Turn % CB 3Bet Pot"; }
        }

        public override string UserStatname
        {
            get { return "Turn % CB (3Bet Pot)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ThreeBetPots; }
        }

        public override string NumericalSortKey1
        {
            get { return "Fcb3P"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continuation Bet (3Bet Pot)"; }
        }

        public override string MouseOverText
        {
            get { return "Turn continuation bet made / possible:  " + _ContBetTurn3BetPotMade.ToString() + " / " + _ContBetTurn3BetPotOpportunities.ToString(); }
        }

        public override object Value
        {
            // Gives a ratio from 0 to 1, so 2 made of 5 gives 0.4m. It returns decimal.MinValue
            // when no hand qualified.
            get { return _ContBetTurn3BetPotOpportunities > 0 ? (decimal)_ContBetTurn3BetPotMade * 1.0m / (decimal)_ContBetTurn3BetPotOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurn3BetPotOpportunities; }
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
            // Returns a fresh instance with both counters at zero.
            return new StatTurnCBet3BetPot();
        }
    }
}
