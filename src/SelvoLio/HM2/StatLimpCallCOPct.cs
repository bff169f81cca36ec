/*
 * Measures how often a player in the cutoff calls after limping preflop, as a percentage limp
 * stat. ProcessPlayerHand counts a cutoff hand as an opportunity when the player limp-called,
 * limp-folded or limp-raised, and counts a call only for limp-call. Both counters change through
 * Interlocked, so concurrent calls do not lose increments. Value gives calls over opportunities,
 * and Denominator exposes the opportunity count for the Average aggregator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatLimpCallCOPct : StatBase
    {
        
        /// <summary>
        /// Cutoff hands where the player limped and then called, folded or raised.
        /// </summary>
        private int limpOpportunities;
        
        
        /// <summary>
        /// Cutoff limp hands ending in a call. It is always at most limpOpportunities.
        /// </summary>
        private int limpCalls;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Leaves unless one of the three limp outcomes is set and the position is Cutoff. Any
            // other position leaves both counters unchanged.
            if (((!playerhand.PreflopLimpCall) && (!playerhand.PreflopLimpFold) && (!playerhand.PreflopLimpRaise)) || (playerhand.Position != PositionType.Cutoff)) return;
            // Incremented before the call check, so a limp-fold or limp-raise counts in the
            // denominator only.
            Interlocked.Increment(ref limpOpportunities);
            // Only a limp-call reaches the call counter.
            if (!playerhand.PreflopLimpCall) return;
                        Interlocked.Increment(ref limpCalls);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248554);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248582);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248754);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248782);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248796);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Concatenates two fixed strings with the opportunity count and then the call
                // count.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248936) + limpOpportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248980) + limpCalls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decimal division, for example 2 calls in 5 opportunities gives 0.4. Zero
                // opportunities returns decimal.MinValue rather than dividing by zero.
                if (limpOpportunities > 0) return (decimal)limpCalls * 1.0m / limpOpportunities; else return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxed opportunity count that goes with the ratio under the Average aggregator.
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
            // Gives a fresh instance with both counters at zero instead of copying the current
            // counts.
            return new StatLimpCallCOPct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLimpCallCOPct()
        {
        }

    }

}
