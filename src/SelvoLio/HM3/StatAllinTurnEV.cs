/*
 * Averages the all-in equity figure over the player's hands that went all in on the turn, in the
 * same way as the preflop version. ProcessPlayerHand keeps only turn all-ins whose equity is not
 * -1000, adds one to a count and adds the equity to a running double with a compare-and-swap loop,
 * so several threads can feed one instance. Value divides the sum by 1000 and by the count, and
 * the display strings come from StringResources by number.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatAllinTurnEV : StatBase
    {
        /// <summary>
        /// The street check comes first, then the -1000 equity check; only a hand passing both is
        /// counted, and the count rises before the sum is updated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that went all in on any other street, or never went all in, leave both totals
            // untouched.
            if (playerhand.StreetWentAllIn != StreetType.Turn) return;
            if (playerhand.EquityPctWhenAllIn == -1000) return;
            System.Threading.Interlocked.Increment(ref this.m_denom);
            double orig, newval;
            // Retries until CompareExchange confirms the sum still held the value just read, so
            // two threads adding at once cannot overwrite each other's equity.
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
                return StringResources.Get(95526);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95568);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95666);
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
                return StringResources.Get(95718);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95728);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Raw sum first, then raw count, each placed after a resource string; no scaling
                // is applied here.
                return StringResources.Get(95886) + this.m_running.ToString() + StringResources.Get(95932) + this.m_denom.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The divisor Decimal(10000, 0, 0, false, 1) equals 1000.0. Example: three turn
                // all-ins with equities 3000, 5000 and 7000 sum to 15000, so 15000 / 1000 / 3 = 5.
                // The sum is truncated to int before dividing, and Decimal.MinValue is returned
                // while the count is zero.
                return this.m_denom > 0 ? (decimal)(int)this.m_running / new Decimal(10000, 0, 0, false, (byte)1) / (decimal)this.m_denom : Decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Count of accepted hands, as used by Value.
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
            // New instance with empty totals; nothing is copied from this one.
            return new StatAllinTurnEV();
        }
        /// <summary>
        /// Running equity total, changed only by CompareExchange.
        /// </summary>
        double m_running;
        /// <summary>
        /// Accepted hand count, changed only by Interlocked.Increment.
        /// </summary>
        int m_denom;
    }
}
