/*
 * Measures how often the big blind folds to a steal opened from the small blind. For each hand,
 * ProcessPlayerHand confirms the big-blind seat, the steal and the small-blind first raiser, then
 * increments nbSB. If the steal was folded to, it also increments foldSB. Value reports foldSB as
 * a fraction of nbSB, MouseOverText shows both raw counts, and Clone resets everything by building
 * a new object.
 */
using SelvoLio.HM3;
using LeakBuster;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatFoldToStealInBBFromSB : StatBase
    {
        /// <summary>
        /// Numerator: small-blind steals that ended with FacingStealFolded true.
        /// </summary>
        private int foldSB;
        /// <summary>
        /// Denominator: big-blind hands facing a steal whose first raiser was the small blind.
        /// </summary>
        private int nbSB;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind) return;
            if (!playerhand.FacingSteal) return;
            // Here the raiser must be the small blind, so these hands never overlap the cutoff or
            // button versions, which test other values of the same field.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.SmallBlind) return;
            // Interlocked keeps the count correct under concurrent processing.
            System.Threading.Interlocked.Increment(ref nbSB);

            // Non-folding responses end here after adding only to nbSB.
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref foldSB);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromSB";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from SB; Fold to steal from smallblind in BB";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromSB";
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
                // Shares the "0" key with the other steal stats.
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to steal in BB from SB";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This text puts nbSB in the "faced steals" slot and foldSB in the "fold to" slot.
                return "Number of faced steals: " + nbSB.ToString() + ", and fold to: " + foldSB.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when no steals were counted. For example, 1 fold over 4
                // steals gives 1 * 1.0 / 4 = 0.25. Integer division would give 0, so the cast is
                // needed.
                return nbSB == 0 ? decimal.MinValue : (decimal)foldSB * 1.0M / nbSB;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The count Value is divided by; 0 means there is no data.
                return nbSB;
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
            // A new stat starting from zero counts.
            return new StatFoldToStealInBBFromSB();
        }
    }
}
