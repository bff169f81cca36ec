/*
 * Counts how often a player on the Button who faces two or more limpers makes a raise as their
 * first preflop action, and reports the fraction. ProcessPlayerHand filters each player hand by
 * position, stack sizes and limper count, then raises one or both counters through
 * Interlocked.Increment, so concurrent calls are allowed. Value, Denominator and MouseOverText
 * read those counters to give the ratio, the sample size and the raw totals. Clone starts a new
 * instance with zero counts.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatBT2LPFR : StatBase
    {
        /// <summary>
        /// Hands passing all three filters; this is the divisor in Value.
        /// </summary>
        private int m_Hands = 0;
        /// <summary>
        /// The subset whose action string starts with a raise; it never exceeds m_Hands.
        /// </summary>
        private int m_PFRs = 0;

        /// <summary>
        /// The stack-size check comes before the limper check, but all three filters must pass. The
        /// order only decides which early return fires, not which hands are counted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.NoPFRPossibleDueToStackSizes) return;

            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;

            System.Threading.Interlocked.Increment(ref this.m_Hands);

            // Only the first action letter is examined. A hand counted above whose actions start
            // with anything else stays in the denominator without adding to m_PFRs.
            if (!playerhand.PreflopActionsString.StartsWith("R")) return;

            System.Threading.Interlocked.Increment(ref this.m_PFRs);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT2LPFR"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BT2LPFR"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Bt2L PFR"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsTwoPlusLimpers; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "E"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Open raises when Button faces 2 or more limpers"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Hands:" + this.m_Hands.ToString() + "\r\nPFRs:" + this.m_PFRs.ToString(); }
        }

        public override object Value
        {
            // Example: 4 raises in 10 hands give 0.4m. With no hands the -1 branch is converted to
            // decimal -1 to match the decimal branch.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (this.m_Hands > 0 ? ((decimal)this.m_PFRs * 1.0m / (decimal)this.m_Hands) : -1); }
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
            // A fresh instance with both counters at zero; nothing from this object is copied.
            return new StatBT2LPFR();
        }
    }
}
