/*
 * Tallies turn continuation bets for hands where the player was out of position on the turn, as
 * bets made against bets possible. ProcessPlayerHand filters each hand and bumps two counters.
 * Value, Denominator and MouseOverText read the counters, and the other properties return fixed
 * labels and display settings.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBetOOP : StatBase
    {
        private int _ContBetTurnOOPOpportunities;
        private int _ContBetTurnOOPMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // This is the inverse of StatTurnCBetIP's position test, so together the two stats
            // split every hand where a turn cbet was possible.
            if (!playerhand.TurnContinuationBetPossible || playerhand.InPositionOnTurn)
                return;

            // The increment is atomic, and the made counter is only reached after it, so made
            // never exceeds opportunities.
            System.Threading.Interlocked.Increment(ref _ContBetTurnOOPOpportunities);
            if (!playerhand.TurnContinuationBetMade)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurnOOPMade);
        }

        public override string Header
        {
            get { return "T-CBOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Turn % CB OOP"; }
        }

        public override string UserStatname
        {
            get { return "Turn % CB (OOP)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "A-FcboopP"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continuation Bet OOP"; }
        }

        public override string MouseOverText
        {
            get { return "Turn continuation bet made / possible:  " + _ContBetTurnOOPMade.ToString() + " / " + _ContBetTurnOOPOpportunities.ToString(); }
        }

        public override object Value
        {
            // For example, 1 made of 3 gives about 0.333m. It returns decimal.MinValue when there
            // were no out-of-position chances.
            get { return _ContBetTurnOOPOpportunities > 0 ? (decimal)_ContBetTurnOOPMade * 1.0m / (decimal)_ContBetTurnOOPOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurnOOPOpportunities; }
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
            return new StatTurnCBetOOP();
        }
    }
}
