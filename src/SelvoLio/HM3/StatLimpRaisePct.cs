/*
 * Gives the overall limp-raise rate with no position filter, so it counts every hand that the
 * positional variants count. ProcessPlayerHand increments the opportunity and raise counters
 * through Interlocked, and Value divides the raise count by the opportunity count.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatLimpRaisePct : StatBase
    {
        /// <summary>
        /// opp holds all qualifying limps and Num holds the limp-raises among them.
        /// </summary>
        int opp, Num;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The conditions match the positional stats except that there is no Position check, so
            // every qualifying limp from any seat is counted here.
            if (
                (
                playerhand.PreFlopLimpCall ||
                playerhand.PreFlopLimpFold ||
                playerhand.PreFlopLimpRaise
                )
                &&
                !playerhand.No3BetPossibleDueToStackSizes &&
                playerhand.FacingUnraisedPotPreFlop
                )
            {
                Interlocked.Increment(ref opp);
                // Num is incremented only after opp, so each counted raise is also counted as an
                // opportunity.
                if (playerhand.PreFlopLimpRaise) Interlocked.Increment(ref Num);
            }
        }

        public override string Header { get { return "LR%"; } }

        public override string SearchTerms { get { return "LR Limp Raise Pct"; } }

        public override string UserStatname { get { return "StatLimpRaisePct"; } }

        public override StatCategories Category { get { return StatCategories.Limp; } }

        public override string NumericalSortKey1 { get { return "38"; } }

        public override string HeaderMouseOverText { get { return "Overall limp raise percentage (LR)"; } }

        public override string MouseOverText { get { return "Raise after First In Limp Opportunities:" + opp.ToString() + " Opportunities Taken: " + Num.ToString(); } }

        /// <summary>
        /// For example, 6 raises in 24 limps gives 0.25; with no opportunities it returns
        /// decimal.MinValue, which avoids a division by zero.
        /// </summary>
        public override object Value { get { return (opp > 0) ? (decimal)Num * 1.0m / opp : decimal.MinValue; } }

        public override object Denominator { get { return opp; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The clone has zeroed counters; it does not carry over this instance's totals.
            return new StatLimpRaisePct();
        }

    }
}
