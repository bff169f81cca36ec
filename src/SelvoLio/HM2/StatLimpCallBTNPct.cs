/*
 * Measures how often a player on the button calls after limping preflop, as a percentage limp
 * stat. ProcessPlayerHand counts a button hand as an opportunity when the player limp-called,
 * limp-folded or limp-raised, and counts a call only for limp-call. It updates both counters with
 * Interlocked, so concurrent calls are safe for the counts. Value divides calls by opportunities,
 * and Denominator exposes the opportunity count alongside the Average aggregator.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatLimpCallBTNPct : StatBase
    {
        
        /// <summary>
        /// Button hands where the player limped and then called, folded or raised.
        /// </summary>
        private int limpOpportunities;
        
        
        /// <summary>
        /// The subset of those hands where the player called. It never exceeds limpOpportunities.
        /// </summary>
        private int limpCalls;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Leaves unless the hand has one of the three limp outcomes and the position is
            // Button. Other positions add nothing to either counter.
            if (((!playerhand.PreflopLimpCall) && (!playerhand.PreflopLimpFold) && (!playerhand.PreflopLimpRaise)) || (playerhand.Position != PositionType.Button)) return;
            // Counted before the call check, so a limp-fold or limp-raise raises the denominator
            // only.
            Interlocked.Increment(ref limpOpportunities);
            // Only a limp-call goes on to increase the numerator.
            if (!playerhand.PreflopLimpCall) return;
                        Interlocked.Increment(ref limpCalls);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248108);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248138);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248268);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248298);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248312);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Joins two fixed strings with the opportunity count first and the call count
                // second.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248454) + limpOpportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(248500) + limpCalls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A decimal ratio, for example 3 calls in 8 opportunities gives 0.375. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero.
                if (limpOpportunities > 0) return (decimal)limpCalls * 1.0m / limpOpportunities; else return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxed opportunity count supplied with the ratio for the Average aggregator.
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
            // Returns a new instance with both counters at zero; counts are not copied.
            return new StatLimpCallBTNPct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLimpCallBTNPct()
        {
        }

    }

}
