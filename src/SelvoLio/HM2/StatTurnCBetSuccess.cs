/*
 * Measures how often a turn continuation bet that was made succeeded. Unlike the other turn cbet
 * stats, its denominator is bets made rather than bets possible. ProcessPlayerHand bumps two
 * counters, and Value, Denominator and MouseOverText read them back.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBetSuccess : StatBase
    {
        private int _ContBetTurnCBSuccessOpportunities;
        private int _ContBetTurnCBSuccessMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where the turn cbet was actually made are counted; whether it was
            // possible is not checked.
            if (!playerhand.TurnContinuationBetMade)
                return;

            // The increment is atomic, and the success counter follows it, so successes never
            // exceed bets made.
            System.Threading.Interlocked.Increment(ref _ContBetTurnCBSuccessOpportunities);
            if (!playerhand.TurnContinuationBetSuccess)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurnCBSuccessMade);
        }

        public override string Header
        {
            get { return "T-CBS"; }
        }

        public override string SearchTerms
        {
            get { return "Turn % CB"; }
        }

        public override string UserStatname
        {
            get { return "Turn % CB Success"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            get { return "B-TcbfoldP"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continue Bet Success"; }
        }

        public override string MouseOverText
        {
            // The label calls the numerator "folded to", but the number shown is the
            // TurnContinuationBetSuccess count.
            get { return "Turn continuation bet folded to / made:  " + _ContBetTurnCBSuccessMade.ToString() + " / " + _ContBetTurnCBSuccessOpportunities.ToString(); }
        }

        public override object Value
        {
            // For example, 6 successes out of 8 bets gives 0.75m. It returns decimal.MinValue when
            // no turn cbet was made.
            get { return _ContBetTurnCBSuccessOpportunities > 0 ? (decimal)_ContBetTurnCBSuccessMade * 1.0m / (decimal)_ContBetTurnCBSuccessOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurnCBSuccessOpportunities; }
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
            return new StatTurnCBetSuccess();
        }
    }
}
