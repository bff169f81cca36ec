/*
 * Counts how often a button player who limped into an unraised pot went on to raise, and reports
 * the share through the StatBase overrides. ProcessPlayerHand updates the two counters, and
 * MouseOverText, Value and Denominator read them. Interlocked increments let hands be processed
 * from several threads at once.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatLimpRaiseBTNPct : StatBase
    {
        /// <summary>
        /// opp counts qualifying limps and Num the subset that were limp-raises, so Num is at most
        /// opp.
        /// </summary>
        int opp, Num;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand qualifies only if the player limped (then called, folded or raised), stacks
            // still allow a 3-bet, the pot was unraised preflop, and the seat is the button.
            if (
                (
                playerhand.PreFlopLimpCall ||
                playerhand.PreFlopLimpFold ||
                playerhand.PreFlopLimpRaise
                )
                &&
                !playerhand.No3BetPossibleDueToStackSizes &&
                playerhand.FacingUnraisedPotPreFlop
                && playerhand.Position == PositionType.Button
                )
            {
                Interlocked.Increment(ref opp);
                if (playerhand.PreFlopLimpRaise) Interlocked.Increment(ref Num);
            }
        }

        public override string Header { get { return "LRBTN%"; } }

        public override string SearchTerms { get { return "LRBTN Limp Raise Pct Button"; } }

        public override string UserStatname { get { return "StatLimpRaiseBTNPct"; } }

        public override StatCategories Category { get { return StatCategories.Limp; } }

        public override string NumericalSortKey1 { get { return "44"; } }

        public override string HeaderMouseOverText { get { return "Button limp raise percentage (LRBTN)"; } }

        public override string MouseOverText { get { return "Raise after First In Limp Opportunities:" + opp.ToString() + " Opportunities Taken: " + Num.ToString(); } }

        /// <summary>
        /// This is a plain ratio with no scaling by 100, so 3 raises in 12 limps gives 0.25; with
        /// no opportunities it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return (opp > 0) ? (decimal)Num * 1.0m / opp : decimal.MinValue; } }

        public override object Denominator { get { return opp; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The clone starts with both counters at zero and does not copy this instance's
            // counts.
            return new StatLimpRaiseBTNPct();
        }

    }
}
