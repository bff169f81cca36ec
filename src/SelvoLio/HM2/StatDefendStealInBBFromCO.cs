/*
 * Measures how often a big-blind player defends when the steal came from the cutoff, as a
 * percentage stat. ProcessPlayerHand applies three filters in turn (big-blind position, facing a
 * steal, first raiser in the cutoff) before raising the denominator. It then raises the numerator
 * only if the steal was defended. The getters turn the two counters into a ratio and a count
 * string, and return fixed labels for everything else. Because the numerator is raised only after
 * the denominator in the same call, it can never exceed the denominator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDefendStealInBBFromCO : StatBase
    {
        /// <summary>
        /// Cutoff steals that the big blind defended.
        /// </summary>
        private int m_numDefended = 0;
        /// <summary>
        /// Cutoff steals the big blind faced; stays zero until a hand passes every filter.
        /// </summary>
        private int m_denom = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind)
            {
                return;
            }

            // Hands that did not face a steal are dropped before the raiser's position is
            // examined.
            if (!playerhand.FacingSteal)
            {
                return;
            }

            // FirstRaiserPositionType is a short, so the enum is cast to short for the comparison;
            // a steal from any other seat is excluded.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff)
            {
                return;
            }

            // Interlocked lets concurrent ProcessPlayerHand calls on one instance count without
            // losing updates.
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
            get { return "BB Def vs CO"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BBvsCODef"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Defense vs CO"; }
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
            get { return "Percentage of (did 3bet or called) and (was not last-to-act) | Reference: [TheDevilFish(DF)] Stronghold Magazine: Summer 2007"; }
        }

        public override string MouseOverText
        {
            // Shows the counts, for example "4/10" after ten cutoff steals faced and four
            // defended.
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
                    // For example 4 defended out of 10 gives 0.4.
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
            // Creates a new instance with zeroed counters rather than copying this one's counts.
            return new StatDefendStealInBBFromCO();
        }
    }
}
