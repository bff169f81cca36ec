/*
 * Tracks how often a player five-bets when given the chance. Each hand where CouldFiveBet holds
 * adds to the opportunity count, and each hand where DidFiveBet also holds adds to the acted
 * count. Value divides the second by the first. The remaining properties return fixed labels, a
 * category and a sort key for display.
 */
namespace SelvoLio.HM3
{
    public class StatFiveBet : StatBase
    {

        private int count_VPIP = 0;
        private int count_ActedVPIP = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // Hands with no five-bet opportunity are ignored entirely, so the denominator counts
            // only chances and DidFiveBet is never read for them.
            if (!playerhand.CouldFiveBet) return;

            // Interlocked keeps the count exact when several threads process hands into the same
            // instance.
            System.Threading.Interlocked.Increment(ref count_VPIP);

            if (!playerhand.DidFiveBet) return;

            System.Threading.Interlocked.Increment(ref count_ActedVPIP);
        }



        public override string Header
        {
            get { return "5-bet %"; }
        }

        public override string SearchTerms
        {
            get { return "5beterijbPCT"; }
        }

        public override string UserStatname
        {
            get { return "statFiveBetPercent"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000150"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "This is the percentage of time you 5-bet"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "This stat is the percentage of hands in which you 5-bet preflop\nNumber of 5-bet hands: " + this.count_VPIP + "\nNumber of actual 5-bets: " + this.count_ActedVPIP;
            }
        }

        public override object Value
        {
            // Returns a fraction rather than a scaled percentage, so 3 five-bets in 12 chances
            // gives 0.25. With no chances it yields decimal.MinValue instead of dividing by zero.
            get { return this.count_VPIP > 0 ? ((decimal)this.count_ActedVPIP) * 1.0m / ((decimal) this.count_VPIP) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return this.count_VPIP; }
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
            // Returns a fresh instance with both counts at zero, so accumulated counts are not
            // carried over.
            return new StatFiveBet();
        }
    }
}
