/*
 * Measures how often the button player, having called before a squeeze came in, then folds to that
 * squeeze. ProcessPlayerHand screens each hand, decides whether it was a fold from the start of
 * the preflop action string, and adds to two counters with atomic increments. Value turns the
 * counters into a fraction, and MouseOverText shows them raw. The other properties are constant
 * labels and settings. Clone returns a zeroed instance of the type, not a copy of its counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNFoldToSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Counts button hands that faced a squeeze as the caller, and is the upper bound for
        /// _FoldSbSqueezeAsCaller.
        /// </summary>
        private int _FacingSqueezed;

        private int _FoldSbSqueezeAsCaller;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Skipped hands are those with no squeeze faced as caller, those off the button, and
            // preflop all-ins whose whole action string equals the string for key 4494. The test
            // is full equality, so an all-in with any other action string is still counted.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) || playerhand.Position != PositionType.Button)
            {
                return;
            }
            // This is counted before the fold check, so every counted fold is also in the
            // denominator.
            Interlocked.Increment(ref this._FacingSqueezed);
            // A fold is a prefix match on the action string, so only the leading actions decide
            // it. StartsWith(string) without a comparison argument follows the current culture's
            // rules.
            bool folded = playerhand.PreflopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113834));
            if (folded)
            {
                Interlocked.Increment(ref this._FoldSbSqueezeAsCaller);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Labels here and below are fetched through U8G9dPAPRkg by a numeric key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113842);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113904);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113990);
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
                // Uses the same sort key, 110650, as StatBTNFoldToSqueezeAsRaiser.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114052);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text in the order label, hands facing the squeeze, label, folds.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110820),
                    this._FacingSqueezed.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114208),
                    this._FoldSbSqueezeAsCaller.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With zero hands this returns decimal.MinValue instead of dividing by zero.
                // Otherwise, for example, 4 folds out of 10 gives 0.4.
                return (this._FacingSqueezed <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)this._FoldSbSqueezeAsCaller * 1.0m / (decimal)this._FacingSqueezed);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the count of hands that faced the squeeze, as a boxed int, for use as
                // the sample size.
                return this._FacingSqueezed;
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
            return new StatBTNFoldToSqueezeAsCaller();
        }
    }
}
