/*
 * Averages the all-in equity figure over the player's hands that went all in preflop.
 * ProcessPlayerHand filters each hand, then adds one to a count and the hand's EquityPctWhenAllIn
 * to a running sum, using Interlocked operations so concurrent calls do not lose updates. Value
 * turns the sum and count into an average scaled down by 1000, and the text properties look up
 * their strings in StringResources by number. Clone gives a new instance whose totals start at
 * zero.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatAllinPreflopEV : StatBase
    {
        /// <summary>
        /// Both filters run before anything is counted, and the count is bumped before the sum, so
        /// each accepted hand adds exactly one to the count however many times the add loop
        /// retries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.StreetWentAllIn != StreetType.Preflop) return;
            // Hands whose equity equals the special value -1000 are dropped before counting, so
            // they affect neither the sum nor the count.
            if (playerhand.EquityPctWhenAllIn == -1000) return;
            System.Threading.Interlocked.Increment(ref this.m_denom);
            double orig, newval;
            // Compare-and-swap loop: read the sum, add this hand's equity, and store the result
            // only if the field still holds the value read; if another thread wrote in between,
            // CompareExchange returns that newer value, the test fails and the loop retries.
            do
            {
                orig = this.m_running;
                newval = orig + playerhand.EquityPctWhenAllIn;
            } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_running, newval, orig));
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(94864);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(94912);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95204);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.AllInEquity;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95262);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95272);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw sum and the raw count between two resource strings, not the scaled
                // average that Value returns.
                return StringResources.Get(95422) + this.m_running.ToString() + StringResources.Get(95474) + this.m_denom.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Decimal(10000, 0, 0, false, 1) is 1000.0, since a scale of 1 divides the integer
                // by ten. The sum is cast to int first, dropping any fraction. Example: equities
                // 6000 and 4500 give sum 10500 and count 2, so 10500 / 1000 / 2 = 5.25. With no
                // counted hands it returns Decimal.MinValue instead of dividing by zero.
                return this.m_denom > 0 ? (decimal)(int)this.m_running / new Decimal(10000, 0, 0, false, (byte)1) / (decimal)this.m_denom : Decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same count that Value divides by.
                return this.m_denom;
            }
        }
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A fresh object with zero sum and count; totals gathered so far are not carried over.
            return new StatAllinPreflopEV();
        }
        /// <summary>
        /// Sum of EquityPctWhenAllIn over counted hands, written only through CompareExchange.
        /// </summary>
        double m_running;
        /// <summary>
        /// Number of counted hands, written only through Interlocked.Increment.
        /// </summary>
        int m_denom;
    }
}
