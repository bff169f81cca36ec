/*
 * Averages the final pot size, in currency units, over every hand passed in. ProcessPlayerHand
 * adds one to a count and adds the pot, converted from cents, to a running double with a
 * compare-and-swap loop. Value divides that sum by the count and returns Decimal.MinValue when
 * nothing has been seen. The count is not exposed as a denominator, and the header and tooltip
 * texts come from StringResources by number.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatAveragePotSize : StatBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every hand is counted; there is no filter.
            System.Threading.Interlocked.Increment(ref this.m_denom);
            double orig, newval;
            do
            {
                orig = this.m_sum;
                // Dividing by the double 100d makes the division floating point, so 1250 cents
                // becomes 12.5. If another thread changed the sum since it was read,
                // CompareExchange fails the test and the loop recomputes from the newer value.
                newval = orig + playerhand.FinalPotSizeInCents / 100d;
            } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_sum, newval, orig));
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96234);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96262);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96356);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.General;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96384);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96392);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same resource string as HeaderMouseOverText, with no running figures added.
                return StringResources.Get(96392);
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Decimal(10, 0, 0, false, 1) is 1.0, so that step leaves the value unchanged and
                // the result is the plain mean. Example: pots of 12.50 and 7.50 sum to 20.00 over
                // 2 hands, giving 10.00. Decimal.MinValue stands in when the count is zero.
                return this.m_denom > 0 ? (decimal)this.m_sum / new Decimal(10, 0, 0, false, (byte)1) / (decimal)this.m_denom : Decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The hand count stays internal; only Value reads it.
                return null;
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
                return StatDataTypes.Currency;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with zero sum and count.
            return new StatAveragePotSize();
        }
        /// <summary>
        /// Running total of pot sizes in currency units.
        /// </summary>
        double m_sum;
        /// <summary>
        /// Number of hands added to the sum.
        /// </summary>
        int m_denom;
    }
}
