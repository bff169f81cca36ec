
/*
 * Measures how often a player who checked the flop out of position and then faced a bet goes on to
 * check-raise. ProcessPlayerHand takes one HM3PlayerHand at a time and stops at the first of four
 * gates that fails. A hand that passes all of them adds one to the opportunity counter, and a hand
 * that also check-raised adds one to the hit counter. Value, Denominator and MouseOverText only
 * read those two counters, which every call on the instance shares and which only grow. Clone does
 * not copy them: it returns a new instance with both counters at zero.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCheckRaise : StatBase
    {
        public override string Header
        {
            get { return "CR Flop"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckraiseOnFlop"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Raise"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1 { get { return "RiseCBook"; } }

        public override string HeaderMouseOverText
        {
            get { return "Flop Check-Raise: How often the player check-raises the flop when getting the opportunity. Note: The opportunity is not present when the player has limited stack."; }
        }

        public override object Clone()
        {
            return new StatFlopCheckRaise();
        }

        /// <summary>
        /// Opportunities: hands where the player checked, was out of position, faced a bet and had
        /// stacks deep enough for another raise; hitcount is the subset that check-raised.
        /// </summary>
        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.CheckFlop)
                return;

            if (!playerhand.OutOfPositionOnFlop)
                return;

            if (!playerhand.FlopFacingBet)
                return;

            if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                return;

            // The opportunity is counted before the hit test, so hits stay a subset of
            // opportunities and Value stays between 0 and 1. Interlocked keeps concurrent calls
            // from losing increments.
            System.Threading.Interlocked.Increment(ref combcount);

            if (!playerhand.CheckRaiseFlop)
                return;

            System.Threading.Interlocked.Increment(ref hitcount);
        }

        public override string MouseOverText
        {
            get { return "x: " + combcount.ToString() + ", y: " + hitcount.ToString(); }
        }

        public override object Value
        {
            // decimal.MinValue marks a player with no opportunities. Otherwise, 3 check-raises in
            // 12 opportunities gives 3 / 12 = 0.25.
            get { return combcount <= 0 ? decimal.MinValue : (((decimal)hitcount) * 1.0M) / combcount; }
        }

        public override object Denominator
        {
            get { return combcount; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
    }
}
