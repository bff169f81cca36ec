/*
 * Counts how often a player in the small blind faced a steal and how often that steal was
 * defended, and exposes the ratio as a percentage stat. Each hand passes through
 * ProcessPlayerHand, which filters on position and the steal flags and then raises the counters.
 * Value, MouseOverText and Denominator read the counters, while the other getters return constant
 * labels and settings. m_numDefended is raised only after m_denom in the same call, so the ratio
 * stays between 0 and 1.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDefStealSB : StatBase
    {
        /// <summary>
        /// Small-blind hands that faced a steal and had FacingStealDefended set.
        /// </summary>
        private int m_numDefended = 0;
        /// <summary>
        /// All small-blind hands that faced a steal; the divisor of Value.
        /// </summary>
        private int m_denom = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only small-blind hands are counted; others return before touching either counter.
            if (playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }

            if (!playerhand.FacingSteal)
            {
                return;
            }

            // The denominator is raised before the defended check so that undefended steals still
            // count as chances.
            Interlocked.Increment(ref m_denom);
            
            if (!playerhand.FacingStealDefended)
            {
                return;
            }

            Interlocked.Increment(ref m_numDefended);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Def"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBDef"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Steal Defense"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "98"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Steal Defense, SB"; }
        }

        public override string MouseOverText
        {
            // Lists numerator over denominator, for example "1/5" after five steals faced and one
            // defended.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of (did 3bet or called) and (was not last-to-act):\r\n" + this.m_numDefended.ToString() + "/" + this.m_denom.ToString(); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A zero denominator makes the getter return decimal.MinValue rather than divide
                // by zero.
                if (m_denom > 0)
                {
                    // For example 1 defended out of 5 faced gives 0.2, a fraction rather than a
                    // 0–100 value.
                    return (decimal)this.m_numDefended * 1.0m / (decimal)this.m_denom;
                }
                else
                {
                    return decimal.MinValue;
                }
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_denom;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Produces a new instance whose counters start at zero; no counts are copied.
            return new StatDefStealSB();
        }
    }
}
