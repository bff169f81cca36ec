/*
 * Counts cash-game hands whose recorded rake is at least 0.10 and reports the count as a summed
 * integer stat. The structure matches StatRakedHands except for the threshold: one atomic
 * increment per qualifying hand, with Value and MouseOverText reading the count.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRakedHands100Plus : StatBase
    {
        /// <summary>
        /// Number of processed hands with rake of 0.10 or more.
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
            // The threshold is inclusive: 0.10m is counted, and 0.09m is skipped. The comparison
            // uses the decimal rake directly, with no rounding.
            if (playerhand.AccurateRakeAmount < 0.10m)
                return;

            // Interlocked increment, so concurrent calls sharing this instance each add one.
            System.Threading.Interlocked.Increment(ref m_iNumberOfRakedHands);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Hands $.10 Rake+"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands Rake"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Hands $.10 Rake+"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        /// <summary>
        /// The same sort key as StatRakedHands.
        /// </summary>
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3_RakedHands"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Hands where rake was deducted >= $.10"; }
        }

        public override string MouseOverText
        {
            // Label plus the current count.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return "# Hands where rake was deducted >= $.10: " + m_iNumberOfRakedHands.ToString(); }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_iNumberOfRakedHands; }
        }

        public override object Denominator
        {
            // Returns null because a plain count has no divisor.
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
            // New instance with the count reset to zero.
            return new StatRakedHands100Plus();
        }
    }
}
