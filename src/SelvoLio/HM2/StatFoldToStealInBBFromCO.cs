/*
 * Measures how often the big blind folds to a steal whose first raiser sat in the cutoff. It
 * follows the same pattern as the button and small-blind versions, and only the position compared
 * in the third filter differs. ProcessPlayerHand raises nbCO for each qualifying hand and foldedCO
 * when that hand also folded. Value divides the two, and the getters return fixed labels.
 */
using SelvoLio.HM3;
using LeakBuster;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatFoldToStealInBBFromCO : StatBase
    {
        /// <summary>
        /// Numerator: cutoff steals that the big blind folded to.
        /// </summary>
        private int foldedCO;
        /// <summary>
        /// Denominator: every big-blind hand facing a steal opened from the cutoff.
        /// </summary>
        private int nbCO;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind) return;
            if (!playerhand.FacingSteal) return;
            // Swapping this enum value is the only change needed to target another raiser seat.
            // The cast is to short because the property is a short.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) return;
            // Counted before the fold check, so calls and raises against the steal still count
            // toward the denominator.
            System.Threading.Interlocked.Increment(ref nbCO);

            // The early return means only folded steals reach the numerator increment.
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref foldedCO);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromCO";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from CO; Fold to steal from cutoff in BB";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromCO";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSteal;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same "0" sort key as the other steal stats, so sort order among them is not
                // set by this key.
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from CO";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This text puts nbCO in the "faced steals" slot and foldedCO in the "fold to"
                // slot.
                return "Number of faced steals: " + nbCO.ToString() + ", and fold to: " + foldedCO.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For 0 steals, decimal.MinValue is returned in place of a ratio. For example, 9
                // folds over 12 steals gives 9 * 1.0 / 12 = 0.75. The decimal cast keeps the
                // fractional part.
                return nbCO == 0 ? decimal.MinValue : (decimal)foldedCO * 1.0M / nbCO;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Exposes nbCO, the number of steals the ratio is based on.
                return nbCO;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a blank stat; existing counts are not carried into the clone.
            return new StatFoldToStealInBBFromCO();
        }
    }
}
