using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Sums per-hand results in big blinds: all-in hands use expected earnings, other hands use the
    /// actual net amount won.
    /// </summary>
    public class StatEVBBPer100 : StatBase
    {
        private double _sum;
        private int _num;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every hand increments the count, whether or not it went all-in.
            System.Threading.Interlocked.Increment(ref _num);
            // An all-in street of None, or equity of -1000, routes the hand to the actual-result
            // branch.
            if (playerhand.StreetWentAllIn == StreetType.NoStreetType || playerhand.EquityPctWhenAllIn == -1000)
            {
                //there are some hand histories (I saw some GG data recently) that show only one person at the end of a hand with not cards,
                //and the pot shows won .. unfortunatley it looks the same as a complete walk No-Flop no-showdown so we just treat it the same
                //in reality, the hero probably won a big pot and we are missing out (and the hud number is just wrong forever)
                for (;;)
                {
                    // There is no Interlocked add for double, so the sum is updated with a
                    // compare-exchange retry loop; the loop repeats if another thread changed _sum
                    // in between.
                    var oldVal = _sum;
                    var newVal = (oldVal + ((double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize));
                    if (oldVal == System.Threading.Interlocked.CompareExchange(ref _sum, newVal, oldVal))
                        break;
                }
                return;
            }
            for (;;)
            {
                var oldVal = _sum;
                // newVal is built from a fresh read of _sum instead of oldVal. If _sum changes
                // between the two reads, the compare fails and the loop retries.
                var newVal = (_sum + ((double)playerhand.ExpectedAllInEarningsForHand / (double)playerhand.HandBigBlindSize));
                if (oldVal == System.Threading.Interlocked.CompareExchange(ref _sum, newVal, oldVal))
                    break;
            }
        }

        public override string Header
        {
            get { return "+EV B/100"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Average +EV won per 100 hands (+1 would mean you've won 1 big blind per 100 hands, not counting luck)"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r+EV Earned, Standardized to per 100 Hands, in Big Blinds per 100: " + _sum.ToString();
            }
        }

        public override object Value
        {
            // Scales by 50 per hand, while StatEVBigBlindsPer100 scales by 100. Example: a sum of
            // 10 BB over 200 hands gives 2.5. Double.MinValue marks no hands.
            get { return _num != 0 ? (_sum * 50) / _num : Double.MinValue; }
        }
        public override object Denominator
        {
            get { return _num; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override string SearchTerms
        {
            get { return "ev"; }
        }

        public override object Clone()
        {
            return new StatEVBBPer100();
        }
    }
}
