/*
 * Sums every processed hand's net result in big blinds and reports it per 100 hands.
 * ProcessPlayerHand counts the hand with Interlocked.Increment and adds NetAmountWon divided by
 * HandBigBlindSize to a running double total through a compare-exchange retry loop, so several
 * threads can call it without locks. Value scales that total by 100 over the hand count, and
 * MouseOverText shows the count and the total rounded to one decimal. Clone returns a new instance
 * with both values at zero.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatBigBlindsPer100 : StatBase
    {
        /// <summary>
        /// Running total in big blinds. It is a double so the CompareExchange overload for double
        /// can update it atomically.
        /// </summary>
        private double m_pfBigBlindsWon = 0.0;
        /// <summary>
        /// Number of hands processed. No hand is filtered out, so this counts every call.
        /// </summary>
        private int m_iGroupCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The count is raised before the amount is added, so a reader running at the same
            // moment can briefly see the new count with the old total.
            System.Threading.Interlocked.Increment(ref m_iGroupCount);
            {
                // Each attempt reads the total, computes the new sum, and stores it only if the
                // total still equals what was read. Otherwise another thread wrote in between, and
                // the loop retries from the fresh value. Example: winning 6 with a big blind of 2
                // adds 3.0.
                double orig, newVal;
                do
                {
                    orig = m_pfBigBlindsWon;
                    newVal = orig + (double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize;
                }
                while (orig != System.Threading.Interlocked.CompareExchange(ref m_pfBigBlindsWon, newVal, orig));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBigBlindsPer100();
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BB/100"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BBper100"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BB/100"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "R"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Big blinds per 100 hands that:\r\n* did see the flop\r\n* did not make a final allin preflop bet";
            }
        }

        public override string MouseOverText
        {
            // The "0.0" format shows the total with one decimal digit.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Total hands:" + m_iGroupCount.ToString() + "\r\nBlinds won:" + m_pfBigBlindsWon.ToString("0.0"); }
        }

        public override object Value
        {
            // Example: hands of +3.0 and -1.0 big blinds give 2.0 * 100 / 2 = 100m. With no hands
            // the result is decimal -1.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (m_iGroupCount > 0 ? (decimal)m_pfBigBlindsWon * 100.0m / (decimal)m_iGroupCount : -1); }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.m_iGroupCount; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.ColoredDecimal; }
        }

        /// <summary>
        /// The decimal comparer matches the decimal that Value returns.
        /// </summary>
        public override StatSortComparers SortComparer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatSortComparers.Decimal; }
        }
    }
}
