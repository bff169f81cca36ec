/*
 * Chains two preflop rates into one figure: how often the player raises when CouldThreeBet holds,
 * multiplied by how often they then five-bet when facing a four-bet. Each hand walks a ladder of
 * early returns, so a counter can grow only when the one before it grew in the same call. Value
 * multiplies the two ratios, and Denominator exposes all four raw counts as a tuple.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFiveBetRange : StatBase
    {

        private int count_could4Bet = 0;
        private int count_Did4Bet = 0;
        private int count_could5Bet = 0;
        private int count_Did5Bet = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // Each step returns as soon as a flag is false. This keeps count_Did4Bet no larger
            // than count_could4Bet, and count_could5Bet no larger than count_Did4Bet.
            if (playerhand.CouldThreeBet == false) return;

            System.Threading.Interlocked.Increment(ref count_could4Bet);

            if (playerhand.DidThreeBet == false) return;

            System.Threading.Interlocked.Increment(ref count_Did4Bet);


            // Only hands that three-bet and then faced a four-bet can reach the five-bet
            // opportunity count.
            if (playerhand.FacingPreFlopFourBet == false) return;

            if (playerhand.CouldFiveBet == false) return;

            System.Threading.Interlocked.Increment(ref count_could5Bet);

            if (playerhand.RaisedPreFlopFourBet == false) return;

            System.Threading.Interlocked.Increment(ref count_Did5Bet);
        }



        public override string Header
        {
            get { return "5 bet % Overall Ratio"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "This is the percentage of time you 5-bet AND does not include folds on All-in push"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // Because of the ladder, count_Did4Bet > 0 implies count_could4Bet > 0, so both
                // divisions are defined. For example, 20 chances, 5 raises, 4 five-bet chances and
                // 1 five-bet give 0.25 * 0.25 = 0.0625.
                return (this.count_Did4Bet > 0 && this.count_could5Bet > 0)
                    ? ((decimal)this.count_Did4Bet) * 1.0m / ((decimal)this.count_could4Bet) *
                      (((decimal)this.count_Did5Bet) * 1.0m / ((decimal)this.count_could5Bet))
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            // The tuple order is did-4, did-5, could-4, could-5, which differs from the order the
            // fields are declared in.
            get { return new Tuple<decimal,decimal,decimal,decimal>(((decimal)this.count_Did4Bet) * 1.0m ,((decimal)this.count_Did5Bet) * 1.0m,((decimal)this.count_could4Bet) * 1.0m,((decimal)this.count_could5Bet) * 1.0m); }
        }

        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            get { return "4beterijbPCT 5beterijbPCT"; }
        }
        public override object Clone()
        {
            return new StatFiveBetRange();
        }
    }
}
