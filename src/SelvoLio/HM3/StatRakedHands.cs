/*
 * Counts the cash-game hands in which a positive rake was recorded and reports that count as a
 * summed integer stat. Each call to ProcessPlayerHand adds at most one, using Interlocked so
 * concurrent calls can share the instance. Value and MouseOverText report the current count.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRakedHands : StatBase
    {
        /// <summary>
        /// Number of processed hands whose rake was greater than zero.
        /// </summary>
        int m_iNumberOfRakedHands;

        /// <summary>
        /// Reports CashOnly as this stat's cash/tournament filter.
        /// </summary>
        public override StatCashTourneyFilter CashTourneyFilter
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCashTourneyFilter.CashOnly; }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Zero or negative rake is not counted. Example: 0m is skipped, while 0.01m is
            // counted.
            if (playerhand.AccurateRakeAmount <= 0m)
                return;

            // Atomic increment, so simultaneous hands are all counted.
            System.Threading.Interlocked.Increment(ref m_iNumberOfRakedHands);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Raked Hands"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Raked Hands"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Raked Hands"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        /// <summary>
        /// The same sort key as StatRakedHands100Plus.
        /// </summary>
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3_RakedHands"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Raked Hands"; }
        }

        public override string MouseOverText
        {
            // Shows the running count after a fixed label.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Hands where rake was deducted > 0: " + m_iNumberOfRakedHands.ToString(); }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_iNumberOfRakedHands; }
        }

        public override object Denominator
        {
            // A count has no divisor, so this returns null.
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
            get { return StatDataTypes.Count; }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance whose count starts at zero.
            return new StatRakedHands();
        }
    }
}
