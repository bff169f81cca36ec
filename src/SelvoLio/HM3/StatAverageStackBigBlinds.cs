/*
 * Keeps a running mean of the player's stack measured in big blinds over hands whose stack is
 * positive. ProcessPlayerHand applies the incremental-mean formula under a lock on the instance,
 * adding one to the count each time. Value scales the stored mean down by 100, or returns
 * Decimal.MinValue before any hand counts. Text comes from StringResources by number, and Clone
 * starts a fresh instance.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatAverageStackBigBlinds : StatBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The filter tests StackSize, not StackSizeInBbs, so a hand counts whenever the chip
            // stack is positive.
            if (playerhand.StackSize <= 0) return;
            // Locks on the instance itself so the increment and the mean update happen as one
            // step; any other code holding a lock on this object also blocks these updates.
            lock (this)
            {
            System.Threading.Interlocked.Increment(ref this.m_denom);
            double orig, newval;
            
            do
            {
                orig = this.m_runningval;
                // Example: 40 bb then 50 bb give 0 + (40 - 0) / 1 = 40, then 40 + (50 - 40) / 2 =
                // 45.
                newval = orig + (((double)playerhand.StackSizeInBbs - orig) / this.m_denom);
            } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_runningval, newval, orig));
            }
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96652);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96652);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shares its first resource string with the chip-stack average; count first, then
                // the current mean.
                return StringResources.Get(96458) + this.m_denom.ToString() + StringResources.Get(96688) + this.m_runningval.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Decimal(1000, 0, 0, false, 1) is 100.0, so a mean of 45 bb is returned as 0.45.
                return this.m_denom > 0 ? (decimal)this.m_runningval / new Decimal(1000, 0, 0, false, (byte)1) : Decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_denom;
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
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96514);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with count and mean reset to zero.
            return new StatAverageStackBigBlinds();
        }
        /// <summary>
        /// Number of hands included in the mean.
        /// </summary>
        int m_denom;
        /// <summary>
        /// Current mean stack in big blinds.
        /// </summary>
        double m_runningval;
    }
}
