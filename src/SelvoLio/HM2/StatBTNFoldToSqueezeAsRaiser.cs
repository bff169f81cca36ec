/*
 * Measures how often the button player, having raised before a squeeze came in, then folds to it.
 * ProcessPlayerHand filters each hand, detects a fold from the prefix of the preflop action
 * string, and raises two shared counters atomically. Value divides the counters, while Denominator
 * and MouseOverText report them directly. The remaining properties give fixed labels, the
 * vsSqueezer category, averaging and a percentage type. Clone starts a new instance from zero.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNFoldToSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Denominator, counting button hands that faced a squeeze after raising. It is raised
        /// before the fold counter within each call.
        /// </summary>
        private int _FacingSqueezedAsRaiser;

        private int _FoldSbSqueezeAsRaiser;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Preflop all-ins whose full action string equals the string for key 4500 are left
            // out, along with hands off the button or with no squeeze faced as raiser. StatBTNLPFR
            // uses the same key as a prefix when it detects a raise.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) || playerhand.Position != PositionType.Button)
            {
                return;
            }
            // Interlocked keeps the increment atomic when several threads process hands at once.
            Interlocked.Increment(ref this._FacingSqueezedAsRaiser);
            // A fold is decided by the start of the action string alone. This is a different key
            // from the all-in test above.
            bool folded = playerhand.PreflopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114282));
            if (folded)
            {
                Interlocked.Increment(ref this._FoldSbSqueezeAsRaiser);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Labels here and below are looked up through U8G9dPAPRkg by a numeric key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114290);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114352);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114438);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same sort key, 110650, as StatBTNFoldToSqueezeAsCaller.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114500);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text in the order label, squeezes faced, label, folds, built from the
                // current counter values.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111324),
                    this._FacingSqueezedAsRaiser.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114656),
                    this._FoldSbSqueezeAsRaiser.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no hands this returns decimal.MinValue instead of dividing by zero.
                // Otherwise, for example, 6 folds out of 8 gives 0.75.
                return (this._FacingSqueezedAsRaiser <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)this._FoldSbSqueezeAsRaiser * 1.0m / (decimal)this._FacingSqueezedAsRaiser);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the sample size as a boxed int.
                return this._FacingSqueezedAsRaiser;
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
            // Returns a new instance with zeroed counters, so the counts gathered here are not
            // copied.
            return new StatBTNFoldToSqueezeAsRaiser();
        }
    }
}
