/*
 * Averages the player's equity over the hands in which they went all in on the flop. Each
 * qualifying hand bumps _DealtAllinCounts with Interlocked.Increment and adds its
 * EquityPctWhenAllIn into _ActualWinningsAllin through a compare-exchange retry loop, so
 * ProcessPlayerHand can run on several threads at once. Value scales the sum down by 1000 and
 * divides it by the count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatAllinFlopEV : StatBase
    {
        /// <summary>
        /// Sum of EquityPctWhenAllIn across counted flop all-ins, paired with the count on the next
        /// line.
        /// </summary>
        private System.Double _ActualWinningsAllin;
        private System.Int32 _DealtAllinCounts;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands whose all-in street is exactly Flop qualify, and an equity of -1000
            // excludes the hand. Unlike StatAllinEV, negative equities other than -1000 are added
            // to the sum unchanged.
            if ((playerhand.StreetWentAllIn == StreetType.Flop) && playerhand.EquityPctWhenAllIn != -1000)
            {
                System.Threading.Interlocked.Increment(ref _DealtAllinCounts);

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
            get { return "AllIn EV - Flop"; }
        }

        public override string SearchTerms
        {
            get { return "allinevflop,equitywhenallinflop,flopew,flopall,flopevall,flopewhenallin,allinf"; }
        }
        public override string UserStatname
        {
            get { return "Equity when all in on the flop"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }
        public override string NumericalSortKey1
        {
            get { return "20"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "This stat represents the average percentage of equity you had when all-in on the flop"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by adding your equity each time you went all-in on the flop (expressed as a %). Numerator = " + this._ActualWinningsAllin.ToString() + ", Denominator = " + _DealtAllinCounts.ToString();
            }
        }
        public override object Value
        {
            // The sum is truncated to Int32 before dividing, which drops its fraction. For
            // example, a sum of 1999.7 over 2 hands becomes 1999 / 1000 / 2 = 0.9995. With no flop
            // all-ins it returns Decimal.MinValue.
            get { return ((this._DealtAllinCounts > 0) ? ((Decimal)((Int32)this._ActualWinningsAllin) / 1000.0m / (Decimal)_DealtAllinCounts) : Decimal.MinValue); }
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
            // Returns a new instance starting from zero.
            return new StatAllinFlopEV();
        }
    }
}
