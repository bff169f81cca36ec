/*
 * Tallies turn continuation bets for hands where the player was in position on the turn, as bets
 * made against bets possible. ProcessPlayerHand filters each hand and bumps two counters. Value,
 * Denominator and MouseOverText read the counters, and the other properties return fixed labels
 * and display settings.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBetIP : StatBase
    {
        private int _ContBetTurnIPOpportunities;
        private int _ContBetTurnIPMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // StatTurnCBetOOP uses the negated position test, so every hand with a possible turn
            // cbet lands in exactly one of these two stats.
            if (!playerhand.TurnContinuationBetPossible || !playerhand.InPositionOnTurn)
                return;

            // The increment is atomic, and the made counter is only bumped after it, so made never
            // exceeds opportunities.
            System.Threading.Interlocked.Increment(ref _ContBetTurnIPOpportunities);
            if (!playerhand.TurnContinuationBetMade)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurnIPMade);
        }

        public override string Header
        {
            get { return "T-CBIP"; }
        }

        public override string SearchTerms
        {
            get { return "Turn % CB IP"; }
        }

        public override string UserStatname
        {
            get { return "Turn % CB (IP)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "A-FcbipP"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continuation Bet IP"; }
        }

        public override string MouseOverText
        {
            get { return "Turn continuation bet made / possible:  " + _ContBetTurnIPMade.ToString() + " / " + _ContBetTurnIPOpportunities.ToString(); }
        }

        public override object Value
        {
            // For example, 5 made of 10 gives 0.5m. It returns decimal.MinValue when there were no
            // in-position chances.
            get { return _ContBetTurnIPOpportunities > 0 ? (decimal)_ContBetTurnIPMade * 1.0m / (decimal)_ContBetTurnIPOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurnIPOpportunities; }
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
            return new StatTurnCBetIP();
        }
    }
}
