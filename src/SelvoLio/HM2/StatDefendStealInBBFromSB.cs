/*
 * Measures how often a big-blind player defends when the small blind was the first raiser and the
 * hand counted as a steal, as a percentage stat. ProcessPlayerHand screens each hand by position,
 * steal flag and the first raiser's position before counting it. A defended steal also raises the
 * numerator. The property getters then read those counters or return fixed labels. Both counters
 * only grow, and since the numerator follows the denominator in the same call, the ratio stays
 * between 0 and 1.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDefendStealInBBFromSB : StatBase
    {
        /// <summary>
        /// Small-blind steals that the big blind defended.
        /// </summary>
        private int m_numDefended = 0;
        /// <summary>
        /// Small-blind steals the big blind faced; the divisor of Value.
        /// </summary>
        private int m_denom = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind)
            {
                return;
            }

            if (!playerhand.FacingSteal)
            {
                return;
            }

            // The enum is cast to short to match FirstRaiserPositionType; steals from other seats
            // return here without counting.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind)
            {
                return;
            }

            // This is counted before the defended check, so an undefended steal still adds a
            // chance.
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
            get { return "BB Def vs SB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BBvsSBDef"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Defense vs SB"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSteal; }
        }

        /// <summary>
        /// Returned as a string, so any ordering that uses this key compares text.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "97"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of (did 3bet or called) and (was not last-to-act) | Reference: [TheDevilFish(DF)] Stronghold Magazine: Summer 2007"; }
        }

        public override string MouseOverText
        {
            // Shows raw counts, e.g. "2/8" after eight small-blind steals faced and two defended.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of (did 3bet or called) and (was not last-to-act):\r\n" + this.m_numDefended.ToString() + "/" + this.m_denom.ToString(); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A zero denominator makes the getter return decimal.MinValue instead of
                // attempting the division.
                if (m_denom > 0)
                {
                    // For example 2 defended out of 8 gives 0.25.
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
            // Returns a fresh instance with zero counts; nothing gathered here is copied.
            return new StatDefendStealInBBFromSB();
        }
    }
}
