/*
 * Measures how often a player in middle position calls after limping preflop, as a percentage limp
 * stat. ProcessPlayerHand counts a middle-position hand as an opportunity when the player
 * limp-called, limp-folded or limp-raised, and counts a call only for limp-call. Updates go
 * through Interlocked, so concurrent calls keep both counts intact. Value gives calls over
 * opportunities, and Denominator exposes the opportunity count for the Average aggregator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatLimpCallMPPct : StatBase
    {
        
        /// <summary>
        /// Middle-position hands where the player limped and then called, folded or raised.
        /// </summary>
        private int limpOpportunities;
        
        
        /// <summary>
        /// Middle-position limp hands ending in a call. It stays at or below limpOpportunities.
        /// </summary>
        private int limpCalls;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Leaves unless one of the three limp outcomes is set and the position is
            // MiddlePosition. Any other seat adds nothing.
            if (((!playerhand.PreflopLimpCall) && (!playerhand.PreflopLimpFold) && (!playerhand.PreflopLimpRaise)) || (playerhand.Position != PositionType.MiddlePosition)) return;
            // Incremented ahead of the call check, so limp-fold and limp-raise hands count only as
            // opportunities.
            Interlocked.Increment(ref limpOpportunities);
            // Only a limp-call continues to the call counter.
            if (!playerhand.PreflopLimpCall) return;
                        Interlocked.Increment(ref limpCalls);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249512);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249540);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249684);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249712);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249726);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Two fixed strings joined with the opportunity count first and the call count
                // second.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249866) + limpOpportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249910) + limpCalls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decimal division, for example 6 calls in 10 opportunities gives 0.6. Zero
                // opportunities returns decimal.MinValue rather than dividing by zero.
                if (limpOpportunities > 0) return (decimal)limpCalls * 1.0m / limpOpportunities; else return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxed opportunity count supplied next to the ratio for the Average aggregator.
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
            // Creates a new instance with both counters at zero instead of copying the counts.
            return new StatLimpCallMPPct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLimpCallMPPct()
        {
        }

    }

}
