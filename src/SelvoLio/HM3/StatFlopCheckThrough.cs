
/*
 * Measures how often a player in position on the flop checks instead of betting. ProcessPlayerHand
 * ignores out-of-position hands, then counts a bet in hitcount or a check in combcount, so the
 * denominator is their sum rather than one counter. Value, Denominator and MouseOverText are all
 * built from those two counters, which Clone does not copy.
 */
namespace SelvoLio.HM3
{
    public class StatFlopCheckThrough : StatBase
    {
        public override string Header
        {
            get { return "X-Thru"; }
        }
        public override string SearchTerms
        {
            get { return "FcheckThrough"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Through In Position"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1 { get { return "AggFlopXThru"; } }

        public override string HeaderMouseOverText
        {
            get { return "Flop Check-Through: How often the player checks when he is in position on the flop and could have paid attention. Can be used to figure out how aggressive the players is. An aggressive player will not check-through too often, but will continue being the aggressor."; }
        }

        public override object Clone()
        {
            return new StatFlopCheckThrough();
        }

        /// <summary>
        /// combcount holds in-position flop checks and hitcount holds in-position flop bets.
        /// </summary>
        private int combcount;
        private int hitcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.InPositionOnFlop)
                return;

            // The bet test runs first and returns at once, so a hand flagged as both a bet and a
            // check counts only as a bet.
            if (playerhand.BetFlop)
            {
                System.Threading.Interlocked.Increment(ref hitcount);
                return;
            }
            if (!playerhand.CheckFlop)
                return;

            System.Threading.Interlocked.Increment(ref combcount);
        }

        public override string MouseOverText
        {
            // x shows bets and y shows checks.
            get { return "x: " + hitcount.ToString() + ", y: " + combcount.ToString(); }
        }

        public override object Value
        {
            // The check share of bets plus checks: 3 bets and 1 check give 1 / 4 = 0.25. With
            // neither it returns decimal.MinValue.
            get { return hitcount+combcount <= 0 ? decimal.MinValue : (((decimal)combcount) * 1.0M) / (hitcount+combcount); }
        }

        public override object Denominator
        {
            // Hands that neither bet nor checked are left out of this sum.
            get { return hitcount + combcount; }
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
