/*
 * Measures how often the button player raises when one or more players have limped in front.
 * ProcessPlayerHand keeps qualifying hands, counts each one, and separately counts those whose
 * preflop action string starts with a raise prefix, using atomic increments. Value gives the raise
 * share, and Denominator and MouseOverText expose the raw counts. The other properties return
 * constant labels, the vsLimpers category, averaging and a percentage type. Clone returns a zeroed
 * instance.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNLPFR : StatBase
    {
        /// <summary>
        /// Denominator, counting button hands facing one limper or more where a raise was possible.
        /// </summary>
        private int _FacingLimpers;

        /// <summary>
        /// Numerator, counting raises over the limpers. It never exceeds _FacingLimpers once a call
        /// completes.
        /// </summary>
        private int _LPFRLimpers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where stack sizes rule out a preflop raise are dropped, so they do not count
            // as missed raises. Hands off the button, or facing anything other than one limper or
            // two or more limpers, are dropped as well.
            if (playerhand.Position != PositionType.Button || playerhand.NoPFRPossibleDueToStackSizes || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
            {
                return;
            }
            // Interlocked keeps counts exact when hands are processed concurrently.
            Interlocked.Increment(ref this._FacingLimpers);
            // A raise is a prefix match using the string for key 4500, the same key
            // StatBTNFoldToSqueezeAsRaiser compares with full equality.
            bool raised = playerhand.PreflopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            if (raised)
            {
                Interlocked.Increment(ref this._LPFRLimpers);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Labels here and below are looked up through U8G9dPAPRkg by a numeric key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115086);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115120);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115322);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsLimpers;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(97014);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115366);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text in the order label, hands facing limpers, label, raises.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115478),
                    this._FacingLimpers.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115532),
                    this._LPFRLimpers.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no qualifying hands this returns decimal.MinValue instead of dividing by
                // zero. Otherwise, for example, 3 raises out of 20 gives 0.15.
                return (this._FacingLimpers <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)this._LPFRLimpers * 1.0m / (decimal)this._FacingLimpers);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the sample size as a boxed int.
                return this._FacingLimpers;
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
            // Returns a new instance with both counters at zero.
            return new StatBTNLPFR();
        }
    }
}
