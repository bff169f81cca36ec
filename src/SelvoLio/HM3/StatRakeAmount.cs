/*
 * Adds up the rake recorded for each processed cash-game hand into one running total and reports
 * it as a currency sum. ProcessPlayerHand adds each hand's AccurateRakeAmount to a shared double
 * with a compare-and-swap loop, so concurrent calls do not lose updates. Value and MouseOverText
 * read that total.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRakeAmount : StatBase
    {
        /// <summary>
        /// Running rake total across all processed hands; it starts at zero in each new instance.
        /// </summary>
        double m_dRakeAmount;

        public override StatCashTourneyFilter CashTourneyFilter
        {
            // Reports CashOnly as this stat's cash/tournament filter.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCashTourneyFilter.CashOnly; }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Interlocked has no add for double, so the sum is published with CompareExchange and
            // retried on conflict.
            double value, newValue;
            do
            {
                value = m_dRakeAmount;
                // The hand's rake is cast to double before it is added, and the total is kept as a
                // double.
                newValue = value + (double)playerhand.AccurateRakeAmount;
            } while (value != System.Threading.Interlocked.CompareExchange(ref m_dRakeAmount, newValue, value));
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return @"Rake Amount Paid"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Rake Amount"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return @"Rake Amount Paid"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3_Rake"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return @"Rake Amount Paid"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return @"Amount of rake paid: " + m_dRakeAmount.ToString(); }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_dRakeAmount; }
        }

        public override object Denominator
        {
            // A plain summed amount has no divisor, so this returns null.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Currency; }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with a zero total.
            return new StatRakeAmount();
        }
    }
}
