/*
 * Tracks how often the player calls when facing a raise on the turn. ProcessPlayerHand adds each
 * hand with a raise faced to the denominator and counts those flagged as a call, incrementing both
 * atomically. The getters report the resulting ratio, raw counts and fixed labels, and this stat
 * and the fold-versus-raise stat share the same denominator filter.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatTurnvsRaiseCall : StatBase
    {
        int denominator;
        int count;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where the player faced a turn raise are considered; no stack-size filter
            // is applied.
            if (!playerhand.TurnFacingRaise)
                return;

            System.Threading.Interlocked.Increment(ref denominator);

            // Folds or re-raises against the raise add only to the denominator.
            if (!playerhand.TurnFacingRaiseCall)
                return;

            System.Threading.Interlocked.Increment(ref count);
        }

        public override string Header
        {
            get { return "C2Raise"; }
        }

        public override string SearchTerms
        {
            get { return "Call vs Raise"; }
        }

        public override string UserStatname
        {
            get { return "Call vs Raise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "7 - StatTurnvsRaiseCall"; }
        }


        public override string HeaderMouseOverText
        {
            get { return "Call Facing Raise."; }
        }

        public override string MouseOverText
        {
            // Displays the two counters, e.g. "Denominator: 8 Count: 6".
            get { return "Denominator: " + denominator.ToString() + " Count: " + count.ToString(); }
        }

        public override object Value
        {
            // Call fraction as a decimal: 6 of 8 gives 0.75M. When no raise was faced, it returns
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
            // Returns an empty instance rather than a copy of the totals.
            return new StatTurnvsRaiseCall();
        }
    }
}
