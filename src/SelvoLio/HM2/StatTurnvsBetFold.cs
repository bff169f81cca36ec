/*
 * Measures the share of hands where the player folded after facing a turn bet. ProcessPlayerHand
 * adds every hand with a turn bet faced to the denominator and counts those flagged as a fold,
 * using atomic increments. The getters report the ratio, the raw counts and fixed labels.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnvsBetFold : StatBase
    {
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // No stack-size filter applies here, so every hand where a turn bet was faced enters
            // the denominator.
            if (!playerhand.TurnFacingBet)
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // Calls or raises against the bet leave count unchanged.
            if (!playerhand.TurnFacingBetFold)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "FacingT1Bet"; }
        }

        public override string SearchTerms
        {
            get { return "Fold Turn"; }
        }

        public override string UserStatname
        {
            get { return "Fold Turn, Facing Bet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnvsBetFold"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Fold Turn, Facing Turn Bet."; }
        }

        public override string MouseOverText
        {
            // Raw counters for display, e.g. 20 faced bets with 5 folds reads "Denominator: 20
            // Count: 5".
            get { return "Denominator: " + denominator.ToString() +" Count: " + count.ToString();  }
        }

        public override object Value
        {
            // Folds per faced bet: 5 of 20 gives 0.25M. When the denominator is zero, it returns
            // decimal.MinValue.
            get { return denominator > 0 ? (1.0M * count) / denominator : decimal.MinValue; }
        }      

        public override object Denominator
        {
            get { return denominator; }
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
            // Fresh instance with both counters zero; nothing is copied from this one.
            return new StatTurnvsBetFold();
        }
    }
}
