/*
 * Averages the player's TotalWonInBB over every processed hand and scales it to 100 hands,
 * updating both counters with Interlocked so concurrent ProcessHand calls keep exact totals.
 */
namespace SelvoLio.DH2.Stats
{
    using System;
    using System.Threading;

    [DHStat("BigBlindsPer100")]
    public class BigBlindsPer100Stat : DHBaseStat
    {
        private int count;
        private double totalWinLoss;

        public override StatDataType DataType => StatDataType.Decimal;

        public override string ReportColumnResourceKey => "W_BigBlindsPer100";

        public override object Value
        {
            get
            {
                // Example: 4 hands totalling 3.5 give 3.5 / 4 * 100 = 87.5; with no hands it
                // returns 0 instead of dividing by zero.
                return this.count != 0 ? (decimal)this.totalWinLoss / (decimal)this.count * 100.0m : decimal.Zero;
            }
        }

        public override object Numerator => null;

        public override object Denominator => null;

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            Interlocked.Increment(ref this.count);

            {
                double initialValue, computedValue;

                // Interlocked has no Add for double, so the sum is retried with CompareExchange
                // until no other thread changed totalWinLoss between the read and the write.
                do
                {
                    initialValue = this.totalWinLoss;
                    computedValue = initialValue + playerHand.TotalWonInBB;
                } while (initialValue != Interlocked.CompareExchange(ref this.totalWinLoss, computedValue, initialValue));
            }

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.count, 0);
            Interlocked.Exchange(ref this.totalWinLoss, 0.0);
        }

        /// <summary>
        /// Copies both counters onto the base clone so the copy reports the same value.
        /// </summary>
        public override DHBaseStat Clone()
        {
            var item = (BigBlindsPer100Stat)base.Clone();
            item.count = this.count;
            item.totalWinLoss = this.totalWinLoss;
            return item;
        }
    }
}
