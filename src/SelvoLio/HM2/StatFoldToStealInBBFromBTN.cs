/*
 * Measures how often the big blind folds when facing a steal whose first raiser sat on the button.
 * ProcessPlayerHand applies three filters in turn. It raises nbBTN for each hand that passes all
 * three, and raises foldedBTN only when that hand also has FacingStealFolded set. Value turns the
 * two counters into a fraction, and the remaining getters supply constant labels. Clone gives an
 * empty copy.
 */
using SelvoLio.HM3;
using LeakBuster;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatFoldToStealInBBFromBTN : StatBase
    {
        /// <summary>
        /// Denominator: big-blind hands facing a steal opened from the button.
        /// </summary>
        private int nbBTN;
        /// <summary>
        /// Numerator: the subset of nbBTN hands with FacingStealFolded true.
        /// </summary>
        private int foldedBTN;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where this player is in the big blind are considered.
            if (playerhand.Position != PositionType.BigBlind) return;
            if (!playerhand.FacingSteal) return;
            // FirstRaiserPositionType is a short, so the enum is cast to compare. Only the first
            // raiser's seat decides the match, whatever happens later.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Button) return;
            // Counting happens before the fold test, so a hand that did not fold still enlarges
            // the denominator.
            System.Threading.Interlocked.Increment(ref nbBTN);

            // Only folded steals get past this point, which keeps foldedBTN no larger than nbBTN
            // when calls run one at a time.
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref foldedBTN);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromBTN";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from BTN; Fold to steal from button in BB";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromBTN";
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
                // All the steal stats in this group return "0" as their sort key.
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from BTN";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This text puts nbBTN in the "faced steals" slot and foldedBTN in the "fold to"
                // slot.
                return "Number of faced steals: " + nbBTN.ToString() + ", and fold to: " + foldedBTN.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A zero denominator gives decimal.MinValue rather than a division error. For
                // example, 7 folds over 10 steals gives 7 * 1.0 / 10 = 0.7, which DataType marks
                // as a percentage.
                return nbBTN == 0 ? decimal.MinValue : (decimal)foldedBTN * 1.0M / nbBTN;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The steal count behind Value, and 0 whenever Value is decimal.MinValue.
                return nbBTN;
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
            // A fresh stat with both counters at zero.
            return new StatFoldToStealInBBFromBTN();
        }
    }
}
