/*
 * Tallies how often a player in the big blind faced a steal and then defended it, and reports the
 * ratio as a percentage stat. ProcessPlayerHand is called once per hand and raises two counters;
 * the property getters read those counters or return fixed labels for display, searching, sorting
 * and grouping. Both counters start at zero and only grow. The defended count is raised only after
 * the denominator in the same call, so it can never exceed it.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDefStealBB : StatBase
    {
        /// <summary>
        /// Numerator of Value: qualifying hands in which FacingStealDefended was also true.
        /// </summary>
        private int m_numDefended = 0;
        /// <summary>
        /// Big-blind hands that faced a steal, defended or not; zero means no data has been
        /// gathered yet.
        /// </summary>
        private int m_denom = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand from any other position leaves both counters untouched.
            if (playerhand.Position != PositionType.BigBlind)
            {
                return;
            }

            if (!playerhand.FacingSteal)
            {
                return;
            }

            // Interlocked keeps increments from being lost when several threads feed hands into
            // the same instance.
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
            get { return "BB Def"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BBDef"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Steal Defense"; }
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
            get { return "Steal Defense, BB"; }
        }

        public override string MouseOverText
        {
            // Appends the raw counts: four steals faced and three defended show as "3/4".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of (did 3bet or called) and (was not last-to-act):\r\n" + this.m_numDefended.ToString() + "/" + this.m_denom.ToString(); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no qualifying hands the getter returns decimal.MinValue instead of dividing
                // by zero.
                if (m_denom > 0)
                {
                    // Yields a fraction, not scaled by 100: 3 defended out of 4 gives 0.75.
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
            // Returns a fresh instance with zeroed counters; counts gathered by this instance are
            // not carried over.
            return new StatDefStealBB();
        }
    }
}
