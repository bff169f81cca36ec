/*
 * Sums each hand's result in big blinds and scales the sum per 100 hands. It takes the expected
 * all-in earnings when the hand went all-in with a recorded equity, and the net amount won
 * otherwise. The hand counter rises on every call, and the double total changes only through
 * compare-exchange retry loops, so concurrent calls keep every addition.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEVBigBlindsPer100 : StatBase
    {
        private double mTotalProfit;
        private int mTotalHandsPlayed;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            Interlocked.Increment(ref mTotalHandsPlayed);

            if (playerhand.StreetWentAllIn == StreetType.NoStreetType || playerhand.EquityPCTWhenAllin == -1000)
            {
                double oldTotal;
                double newTotal;
                do
                {
                    oldTotal = mTotalProfit;
                    newTotal = oldTotal + (double)(playerhand.NetAmountWon/playerhand.HandBigBlindSize);
                } while (oldTotal != Interlocked.CompareExchange(ref mTotalProfit, newTotal, oldTotal));
            }
            else
            {
                double oldTotal;
                double newTotal;
                do
                {
                    oldTotal = mTotalProfit;
                    // A failed CompareExchange means another thread changed the total, so the loop
                    // rereads it and recomputes.
                    newTotal = oldTotal + (double)(playerhand.ExpectedAllInEarningsForHand/playerhand.HandBigBlindSize);
                } while (oldTotal != Interlocked.CompareExchange(ref mTotalProfit, newTotal, oldTotal));
            }
        }

        public override object Clone()
        {
            return new StatEVBigBlindsPer100();
        }

        public override string Header => "EV BB/100";

        public override string HeaderMouseOverText => "Expected Value of Big Blinds Won Per 100 All-Ins";

        /// <summary>
        /// The total is shown to at most two decimals; for example, 12.5 prints as 12.5 and 3.0
        /// prints as 3.
        /// </summary>
        public override string MouseOverText => "Out of " + mTotalHandsPlayed + " hands, won " + mTotalProfit.ToString("0.##") + " total expected BB's in all-ins.";

        /// <summary>
        /// Converts the double total to decimal before scaling; 7.5 BB over 300 hands gives 2.5.
        /// </summary>
        public override object Value => mTotalHandsPlayed > 0 ? (decimal)mTotalProfit * 100.0m / mTotalHandsPlayed : decimal.MinValue;

        public override object Denominator => mTotalHandsPlayed;

        public override StatCategories Category => StatCategories.AllInEquity;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        public override string SearchTerms => "all-in up to 4bb";
    }
}
