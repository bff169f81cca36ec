/*
 * Accumulates a player's results in big blinds and reports them per 100 hands. For hands with an
 * all-in and a known equity it uses the all-in expected earnings instead of the actual result.
 * Every processed hand counts toward the hand total, whether or not it had an all-in. The double
 * total is updated with a compare-exchange loop because Interlocked offers no add for double.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEVBBPer100 : StatBase
    {
        private double mTotalProfit;
        private int mTotalHandsPlayed;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            Interlocked.Increment(ref mTotalHandsPlayed);

            // A hand with no all-in street, or with an equity of -1000, goes down the
            // actual-result branch. For example, NetAmountWon 50 at a big blind of 2 adds 25.
            if (playerhand.StreetWentAllIn == StreetType.NoStreetType || playerhand.EquityPCTWhenAllin == -1000)
            {
                double oldTotal;
                double newTotal;
                // The loop retries until CompareExchange finds the total unchanged since it was
                // read, so a concurrent update is never overwritten.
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
                    newTotal = mTotalProfit + (double)(playerhand.ExpectedAllInEarningsForHand/playerhand.HandBigBlindSize);
                } while (oldTotal != Interlocked.CompareExchange(ref mTotalProfit, newTotal, oldTotal));
            }
        }

        public override string Header => "EV BB/100";

        public override string HeaderMouseOverText => "Expected Value of BB's Won Per 100 Hands";

        public override string MouseOverText => "Total BB's: " + mTotalProfit;

        /// <summary>
        /// Scaled by 100 per hand here; e.g. 10 BB over 200 hands gives 5. Returns double.MinValue
        /// with no hands.
        /// </summary>
        public override object Value => mTotalHandsPlayed != 0 ? mTotalProfit * 100d / mTotalHandsPlayed : double.MinValue;

        public override object Denominator => mTotalHandsPlayed;

        public override StatCategories Category => StatCategories.AllInEquity;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        public override string SearchTerms => "all-in bb/100";
        public override object Clone()
        {
            return new StatEVBBPer100();
        }
    }
}
