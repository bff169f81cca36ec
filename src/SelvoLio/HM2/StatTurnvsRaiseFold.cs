/*
 * Tracks how often the player folds when facing a raise on the turn. It uses the same denominator
 * test as the call-versus-raise stat, so for the same hands the two counts share one base.
 * Counters are updated with atomic increments in ProcessPlayerHand and read by the Value,
 * Denominator and MouseOverText getters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnvsRaiseFold : StatBase
    {
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every hand where the player faced a turn raise enters the denominator, regardless of
            // stack sizes.
            if (!playerhand.TurnFacingRaise)
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // Only the fold flag adds to count; calls and re-raises do not.
            if (!playerhand.TurnFacingRaiseFold)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "F2Raise"; }
        }

        public override string SearchTerms
        {
            get { return "Fold vs Raise"; }
        }

        public override string UserStatname
        {
            get { return "Fold vs Raise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnvsRaiseFold"; }
        }


        public override string HeaderMouseOverText
        {
            get { return "Call Facing Raise, we it our last street."; }
        }

        public override string MouseOverText
        {
            // Shows raw counters, e.g. "Denominator: 8 Count: 2" alongside a Value of 0.25M.
            get { return "Denominator: " + denominator.ToString() +" Count: " + count.ToString(); }
        }

        public override object Value
        {
            // Fold fraction as a decimal, computed with 1.0M to avoid integer division. A zero
            // denominator yields decimal.MinValue.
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
            // Creates a zeroed instance; counts gathered here are not transferred.
            return new StatTurnvsRaiseFold();
        }
    }
}
