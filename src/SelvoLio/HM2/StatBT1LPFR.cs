/*
 * Counts how often a player on the Button who faces exactly one limper preflop makes a raise as
 * their first preflop action, and reports that as a fraction. ProcessPlayerHand is called once per
 * player hand. It updates two counters with atomic increments, so calls may run on several threads
 * at once. The read-only properties then expose the counts: Value as raises divided by hands,
 * Denominator as the hand count, and MouseOverText as both raw totals. Clone returns a fresh
 * instance with both counters at zero and does not copy the counts.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatBT1LPFR : StatBase
    {
        /// <summary>
        /// Hands that pass every filter in ProcessPlayerHand; this is the divisor in Value.
        /// </summary>
        private int m_Hands = 0;
        /// <summary>
        /// The subset of those hands whose first preflop action was a raise. It is only incremented
        /// after m_Hands, so it never exceeds it.
        /// </summary>
        private int m_PFRs = 0;

        /// <summary>
        /// The filters run in order, and any failed filter leaves both counters unchanged. A hand
        /// where stack sizes rule out a raise is dropped before it is counted, so it cannot lower
        /// the ratio.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;
            if (playerhand.NoPFRPossibleDueToStackSizes) return;

            System.Threading.Interlocked.Increment(ref m_Hands);

            // Only the first character of the action string is checked. A hand whose actions start
            // with any other letter is counted as a hand but not as a raise.
            if (!playerhand.PreflopActionsString.StartsWith("R")) return;

            System.Threading.Interlocked.Increment(ref m_PFRs);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT1LPFR"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT1LPFR"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Bt1L PFR"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsOneLimper; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "D"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Open raises when Button faces 1 limper"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Hands:" + m_Hands.ToString() + "\r\nPFRs:" + m_PFRs.ToString(); }
        }

        public override object Value
        {
            // Example: 3 raises in 12 counted hands give 0.25m. With no hands the conditional
            // yields -1, which becomes decimal -1 because the other branch is decimal.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (m_Hands > 0 ? ((decimal)m_PFRs * 1.0m / (decimal)m_Hands) : -1); }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.m_Hands; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBT1LPFR();
        }
    }
}
