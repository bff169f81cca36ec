/*
 * Measures how often a player in early position calls after limping preflop, as a percentage limp
 * stat. ProcessPlayerHand counts an early-position hand as an opportunity when the player
 * limp-called, limp-folded or limp-raised, and counts a call only for limp-call. Both counters use
 * Interlocked increments, so concurrent hands do not lose counts. Value gives calls over
 * opportunities, and Denominator exposes the opportunity count for the Average aggregator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatLimpCallEPPct : StatBase
    {
        
        /// <summary>
        /// Early-position hands where the player limped and then called, folded or raised.
        /// </summary>
        private int limpOpportunities;
        
        
        /// <summary>
        /// Early-position limp hands ending in a call. It cannot exceed limpOpportunities.
        /// </summary>
        private int limpCalls;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Leaves unless one of the three limp outcomes is set and the position is
            // EarlyPosition. Other positions change neither counter.
            if (((!playerhand.PreflopLimpCall) && (!playerhand.PreflopLimpFold) && (!playerhand.PreflopLimpRaise)) || (playerhand.Position != PositionType.EarlyPosition)) return;
            // Counted before the call check, so limp-fold and limp-raise hands increase only the
            // denominator.
            Interlocked.Increment(ref limpOpportunities);
            // Only a limp-call goes on to the numerator.
            if (!playerhand.PreflopLimpCall) return;
                        Interlocked.Increment(ref limpCalls);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249032);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249060);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249234);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249262);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249276);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds the tooltip from two fixed strings, putting the opportunity count before
                // the call count.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249416) + limpOpportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(249460) + limpCalls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decimal ratio, for example 1 call in 4 opportunities gives 0.25. With zero
                // opportunities it returns decimal.MinValue instead of dividing by zero.
                if (limpOpportunities > 0) return (decimal)limpCalls * 1.0m / limpOpportunities; else return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxed opportunity count that goes with the ratio for the Average aggregator.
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
            // Returns a new zeroed instance; existing counts are not carried over.
            return new StatLimpCallEPPct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLimpCallEPPct()
        {
        }

    }

}
