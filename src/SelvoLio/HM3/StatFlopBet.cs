/*
 * Measures how often the player bets the flop, out of hands where they either bet or checked it.
 * Each hand adds to at most one of the two counters, and Value divides bets by their sum.
 */
namespace SelvoLio.HM3
{
    public class StatFlopBet : StatBase
    {

        private int count_Bet = 0;
        private int count_Check = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // BetFlop is tested first, so a hand flagged both ways counts as a bet. Hands with
            // neither flag are ignored and never reach the denominator.
            if (playerhand.BetFlop)
            {
                System.Threading.Interlocked.Increment(ref count_Bet);
            }
            else if (playerhand.CheckFlop)
            {
                System.Threading.Interlocked.Increment(ref count_Check);
            }
        }



        public override string Header
        {
            get { return "Flop Bet %"; }
        }

        public override string SearchTerms
        {
            get { return "cbetflop"; }
        }

        public override string UserStatname
        {
            get { return "statFlopBetPercent"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000070"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "This is the percentage of time you bet the flop"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "This stat is the percentage of hands in which you bet the flop" + "\nNumber of bets: " + this.count_Bet + "\nNumber of actual checks: " + this.count_Check;
            }
        }

        public override object Value
        {
            // For example, 4 bets and 6 checks give 0.4. With no counted hands the result is
            // decimal.MinValue.
            get { return (this.count_Bet + this.count_Check) > 0 ? ((decimal)this.count_Bet)*1.0m / ((decimal)(this.count_Bet + this.count_Check)) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return (this.count_Bet + this.count_Check); }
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
            // The clone begins with both counters at zero.
            return new StatFlopBet();
        }
    }
}
