/*
 * Keeps a running mean of the player's stack size over hands with a positive stack.
 * ProcessPlayerHand updates the mean in place with the incremental formula, so no sum is stored; a
 * private lock keeps the count and the mean update together. Value returns the stored mean
 * directly, or Decimal.MinValue before any hand counts. The text properties come from
 * StringResources by number, and Clone starts over from zero.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatAverageStack : StatBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands with a zero or negative stack are ignored and do not raise the count.
            if (playerhand.StackSize <= 0) return;
            // The lock keeps the increment and the mean update as one step, so each update divides
            // by the count that includes its own hand; without it two threads could both divide by
            // the same later count.
            lock (this.m_sync)
            {
                System.Threading.Interlocked.Increment(ref this.m_denom);
                double orig, newval;
                do
                {
                    orig = this.m_runningval;
                    // Incremental mean: new = old + (x - old) / n. Example: stacks 100 then 200
                    // give 0 + (100 - 0) / 1 = 100, then 100 + (200 - 100) / 2 = 150.
                    newval = orig + (((double)playerhand.StackSize - orig) / this.m_denom);
                } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_runningval, newval, orig));
            }
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96428);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96428);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Count first, then the current mean, each after a resource string.
                return StringResources.Get(96458) + this.m_denom.ToString() + StringResources.Get(96476) + this.m_runningval.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The field already holds the mean, so no division happens here.
                return this.m_denom > 0 ? (decimal)this.m_runningval : Decimal.MinValue;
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
                return StatDataTypes.Decimal;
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
            // A fresh instance with count and mean at zero and its own lock object.
            return new StatAverageStack();
        }
        /// <summary>
        /// Number of hands included in the mean.
        /// </summary>
        int m_denom;
        /// <summary>
        /// Current mean stack, updated only inside the lock.
        /// </summary>
        double m_runningval;
        /// <summary>
        /// Private lock object, so other code that locks on this instance does not contend with
        /// these updates.
        /// </summary>
        private readonly object m_sync = new object();
    }
}
