/*
 * Averages the player's equity over every hand in which they went all in on some street.
 * ProcessPlayerHand counts each qualifying hand in _DealtAllinCounts and adds its non-negative
 * EquityPctWhenAllIn into the double _ActualWinningsAllin. The count uses Interlocked.Increment
 * and the sum uses a compare-exchange retry loop, so concurrent calls do not lose updates. Value
 * divides the sum by 1000 and then by the count, while MouseOverText shows the raw sum and count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatAllinEV : StatBase
    {
        /// <summary>
        /// Running sum of EquityPctWhenAllIn over counted hands, kept as a double so
        /// Interlocked.CompareExchange can update it.
        /// </summary>
        private System.Double _ActualWinningsAllin;
        private System.Int32 _DealtAllinCounts;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand with no all-in street, or whose equity equals -1000, is skipped entirely and
            // changes neither field.
            if ((playerhand.StreetWentAllIn != StreetType.NoStreetType) && playerhand.EquityPctWhenAllIn != -1000)
            {
                System.Threading.Interlocked.Increment(ref _DealtAllinCounts);

                // Any other negative equity has already been counted in the denominator but adds
                // nothing to the sum, so it lowers the average as a zero would.
                if (playerhand.EquityPctWhenAllIn < 0.0) { return; }

                System.Double initialvalue, computedvalue;

                do
                {
                    // Save this._ActualWinningsAllin to isolate the effect of 
                    // any thread that may update its value when the current
                    // thread is inside this loop
                    initialvalue = this._ActualWinningsAllin;

                    // Update the value that is computed by the current thread
                    computedvalue = initialvalue + playerhand.EquityPctWhenAllIn;
                }
                // If this._ActualWinningsAllin is unchanged, update it's value with
                // the value that is computed by the current thread; otherwise,
                // repeat the loop
                while (initialvalue != System.Threading.Interlocked.CompareExchange(ref this._ActualWinningsAllin, computedvalue, initialvalue));
            }
        }

        public override string Header
        {
            get { return "AllIn EV"; }
        }

        public override string SearchTerms
        {
            get { return "allinev,allinequity,equity when all in,allequity,allinequity,all in equity equity"; }
        }
        public override string UserStatname
        {
            get { return "Average equity when dealt/won all in"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }
        public override string NumericalSortKey1
        {
            get { return "1"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "This stat represents the average percentage of equity you had when all-in"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by adding your equity each time you went all-in (expressed as a %). Numerator = " + this._ActualWinningsAllin.ToString() + ", Denominator = " + _DealtAllinCounts.ToString();
            }
        }
        public override object Value
        {
            // Example: equities of 600, 500 and 400 over 3 hands sum to 1500, giving 1500 / 1000 /
            // 3 = 0.5. With no counted hands it returns Decimal.MinValue.
            get { return ((this._DealtAllinCounts > 0) ? ((Decimal)this._ActualWinningsAllin / 1000.0m / (Decimal)_DealtAllinCounts) : Decimal.MinValue); }
        }

        public override object Denominator
        {
            get { return _DealtAllinCounts; }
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
            // Returns a new instance with zero sum and count rather than a copy of this one's
            // totals.
            return new StatAllinEV();
        }
    }
}
