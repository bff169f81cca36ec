/*
 * Tallies, for one player, how often a turn continuation bet was made when one was possible, and
 * reports the ratio. ProcessPlayerHand takes one hand at a time and updates two counters. Value,
 * Denominator and MouseOverText read those counters back, and the other properties return fixed
 * labels and display settings.
 */
using SelvoLio.HM3;
using LeakBuster.Common;

namespace SelvoLio.HM2
{
    public class StatTurnCBet : StatBase
    {
        /// <summary>
        /// Counts hands where a turn continuation bet was possible and serves as the denominator of
        /// Value.
        /// </summary>
        private int _ContBetTurnOpportunities;
        /// <summary>
        /// Counts hands where the bet was also made. It is only reached after the opportunity
        /// counter is bumped, so it never exceeds that counter.
        /// </summary>
        private int _ContBetTurnMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.TurnContinuationBetPossible)
                return;

            // Interlocked makes each increment atomic, so concurrent calls cannot lose counts.
            System.Threading.Interlocked.Increment(ref _ContBetTurnOpportunities);
            if (!playerhand.TurnContinuationBetMade)
                return;

            System.Threading.Interlocked.Increment(ref _ContBetTurnMade);
        }

        public override string Header
        {
            get { return "T-CB"; }
        }

        public override string SearchTerms
        {
            get { return "Turn % CB"; }
        }

        public override string UserStatname
        {
            get { return "Turn %CB"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "A-TcbP"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Continuation Bet"; }
        }

        public override string MouseOverText
        {
            get { return "Turn continuation bet made / possible:  " + _ContBetTurnMade.ToString() + " / " + _ContBetTurnOpportunities.ToString(); }
        }

        public override object Value
        {
            // Returns a fraction rather than a percentage, so 3 made of 4 possible gives 0.75m.
            // With no opportunities it returns decimal.MinValue instead of dividing by zero.
            get { return _ContBetTurnOpportunities > 0 ? (decimal)_ContBetTurnMade * 1.0m / (decimal)_ContBetTurnOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _ContBetTurnOpportunities; }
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
            // Returns a new instance whose counters start at zero, so no counts are carried over.
            return new StatTurnCBet();
        }
    }
}
