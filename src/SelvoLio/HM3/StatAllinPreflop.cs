/*
 * Measures how often a playable hand ends with the player all in preflop. ProcessPlayerHand counts
 * every hand with IsHandPlayable in _Served, and the ones among them whose StreetWentAllIn is
 * Preflop in _DealtAllIn, using Interlocked increments. Value divides the second count by the
 * first.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatAllInPreflop : StatBase
    {
        System.Int32 _DealtAllIn = 0;
        /// <summary>
        /// Denominator. Only hands passing IsHandPlayable reach it, and _DealtAllIn is incremented
        /// only inside the same check, so _DealtAllIn never exceeds it.
        /// </summary>
        System.Int32 _Served = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.IsHandPlayable)
            {
                System.Threading.Interlocked.Increment(ref _Served);
                // A preflop all-in in a hand that fails IsHandPlayable is counted in neither
                // field.
                if (playerhand.StreetWentAllIn == StreetType.Preflop) { System.Threading.Interlocked.Increment(ref _DealtAllIn); }
            }
        }

        public override string Header
        {
            get { return "AllIn Preflop"; }
        }

        public override string SearchTerms
        {
            get { return "allinpreflop,preflopallin,ai,allinp,p all in,prroll,preroll"; }
        }
        public override string UserStatname
        {
            get { return "Frequency of hand pre-flop-all-in"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }
        public override string NumericalSortKey1
        {
            get { return "2"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "This stat represents the frequency of pre-flop-all-in (Denominator = unfolded plays)"; }
        }
        public override string MouseOverText
        {
            get
            {
                return "This stat was calculated by tracking the number of hands this happened. Numerator = " + this._DealtAllIn.ToString() + ", Denominator = " + _Served.ToString();
            }
        }
        public override object Value
        {
            // Example: 3 preflop all-ins in 40 playable hands gives 3 / 40 = 0.075. With zero
            // playable hands it returns Decimal.MinValue.
            get { return ((_Served > 0) ? ((Decimal)this._DealtAllIn * 1.0m / (Decimal)_Served) : Decimal.MinValue); }
        }

        public override object Denominator
        {
            get { return _Served; }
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
            // Returns a new instance with both counters at zero.
            return new StatAllInPreflop();
        }
    }
}
