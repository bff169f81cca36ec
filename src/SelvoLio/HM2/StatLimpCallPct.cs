/*
 * Measures how often a player calls after limping preflop, in any position, as a percentage limp
 * stat. ProcessPlayerHand counts every hand with a limp-call, limp-fold or limp-raise as an
 * opportunity, and counts a call only for limp-call. There is no position filter. Both counters
 * change through Interlocked, so concurrent calls do not drop increments. Value gives calls over
 * opportunities, and Denominator exposes the opportunity count for the Average aggregator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatLimpCallPct : StatBase
    {
        
        /// <summary>
        /// Limp hands, in any position, that ended in a call. It never exceeds limpOpportunities.
        /// </summary>
        private int limpCalls;
        
        
        /// <summary>
        /// All hands where the player limped and then called, folded or raised, whatever the seat.
        /// </summary>
        private int limpOpportunities;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Leaves only when none of the three limp outcomes is set. Unlike the positional
            // variants, the seat is not checked.
            if ((!playerhand.PreflopLimpCall) && (!playerhand.PreflopLimpFold) && (!playerhand.PreflopLimpRaise)) return;
            // Counted before the call check, so limp-fold and limp-raise hands increase only the
            // denominator.
            Interlocked.Increment(ref limpOpportunities);
            // Only a limp-call reaches the numerator.
            if (!playerhand.PreflopLimpCall) return;
                        Interlocked.Increment(ref limpCalls);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249962);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249984);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(250092);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Limp;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(250114);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(250124);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Fixed strings joined with the opportunity count and then the call count.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(250264) + limpOpportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(250302) + limpCalls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decimal ratio, for example 7 calls in 20 opportunities gives 0.35. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero.
                if (limpOpportunities > 0) return (decimal)limpCalls * 1.0m / limpOpportunities; else return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxed opportunity count returned alongside the ratio for the Average aggregator.
                return limpOpportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zero counts rather than a copy of this one's tallies.
            return new StatLimpCallPct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLimpCallPct()
        {
        }

    }

}
