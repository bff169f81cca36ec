using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Same accumulation as StatEVBBPer100, but reports a decimal scaled by 100 per hand.
    /// </summary>
    public class StatEVBigBlindsPer100 : StatBase
    {
        private double _evsum;
        private int _num;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            System.Threading.Interlocked.Increment(ref _num);
            //WON.
            //there are some hand histories (I saw some GG data recently) that show only one person at the end of a hand with not cards,
            //and the pot shows won .. unfortunatley it looks the same as a complete walk No-Flop no-showdown so we just treat it the same
            //in reality, the hero probably won a big pot and we are missing out (and the hud number is just wrong forever)
            if (playerhand.StreetWentAllIn == StreetType.NoStreetType || playerhand.EquityPctWhenAllIn == -1000)
            {
                // A compare-exchange retry loop gives an atomic add on a double; a plain += could
                // lose updates from other threads.
                for (;;)
                {
                    var oldVal = _evsum;
                    var newVal = (oldVal + ((double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize));
                    if (oldVal == System.Threading.Interlocked.CompareExchange(ref _evsum, newVal, oldVal))
                        break;
                }
                return;
            }
            for (;;)
            {
                var oldVal = _evsum;
                var newVal = (oldVal + ((double)playerhand.ExpectedAllInEarningsForHand / (double)playerhand.HandBigBlindSize));
                if (oldVal == System.Threading.Interlocked.CompareExchange(ref _evsum, newVal, oldVal))
                    break;
            }
        }

        public override object Clone()
        {
            return new StatEVBigBlindsPer100();
        }

        public override string Header
        {
            get { return "+EV BB/100"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Average +EV won per 100 hands (+1 would mean you've won 1 big blind per 100 hands, not counting luck)"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r# of All Hands: " + _num.ToString() +
                       "\r+EV Earned, Standardized to per 100 Hands, in Big Blinds per 100: " + _evsum.ToString("0.##");
            }
        }

        public override object Value
        {
            // Example: an EV sum of 10 BB over 200 hands gives 10 * 100 / 200 = 5 BB per 100.
            // decimal.MinValue marks no hands. The cast to decimal throws if _evsum lies outside
            // the decimal range.
            get { return _num > 0 ? (decimal)_evsum * 100.0m / _num : decimal.MinValue; }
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


    }
}
