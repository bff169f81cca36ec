/*
 * Measures how often the button player folds when the cutoff opens with a raise and nobody has
 * limped. ProcessPlayerHand keeps only that situation, raises a facing counter, and raises a fold
 * counter when the preflop action string starts with a given prefix. Both counters are updated
 * atomically. Value, Denominator and MouseOverText read the counters, and the other properties
 * return constant labels and settings. Clone yields an instance with empty counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNFoldVsCOSteal : StatBase
    {
        /// <summary>
        /// Numerator, counting folds to the cutoff's open. It is only ever raised in a call that
        /// has already raised _FacingSteal.
        /// </summary>
        private int _FoldingSteal;

        /// <summary>
        /// Denominator, counting button hands that faced an unlimped cutoff open.
        /// </summary>
        private int _FacingSteal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All four conditions must hold: the player is on the button, faces a raiser, no
            // limper came first (NoPositionType is cast to short to match the property's type),
            // and the first raiser sat in the cutoff.
            if (playerhand.Position != PositionType.Button || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser || playerhand.FirstLimperPositionType != (short)PositionType.NoPositionType || playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff)
            {
                return;
            }
            // The atomic increment prevents lost counts under concurrent processing.
            Interlocked.Increment(ref this._FacingSteal);
            // A fold is a prefix match on the action string, using the string for key 4488.
            bool folded = playerhand.PreflopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
            if (folded)
            {
                Interlocked.Increment(ref this._FoldingSteal);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Labels here and below come from U8G9dPAPRkg by a numeric key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114730);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114774);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114850);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSteal;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112284);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114894);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text that lists the faced count before the fold count.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112430),
                    this._FacingSteal.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(115030),
                    this._FoldingSteal.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike the other stats in these files, zero hands yields 0 rather than
                // decimal.MinValue, so an empty sample reads the same as never folding. Otherwise,
                // for example, 5 folds out of 8 gives 0.625.
                return (this._FacingSteal <= 0) ? new decimal(0) : ((decimal)this._FoldingSteal * 1.0m / (decimal)this._FacingSteal);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the sample size as a boxed int.
                return this._FacingSteal;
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
            return new StatBTNFoldVsCOSteal();
        }
    }
}
