/*
 * Measures big-blind folds against button steals, narrowed to hands whose first raiser matches the
 * current player known to PokerManager. ProcessPlayerHand applies the same seat and steal filters
 * as the plain button stat. It then adds a lookup that builds a name-and-site key from the raiser,
 * and only hands passing every test reach the counters. The hero test checks the first raiser, not
 * the big-blind player. Value, Denominator and MouseOverText read nbBTNHero and foldedBTNHero.
 */
using SelvoLio.HM3;
using LeakBuster;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatFoldToStealInBBFromBTNHero : StatBase
    {
        /// <summary>
        /// Denominator: matched hands that survived every filter, including the current-player
        /// lookup.
        /// </summary>
        private int nbBTNHero;
        /// <summary>
        /// Numerator: those matched hands where FacingStealFolded is true.
        /// </summary>
        private int foldedBTNHero;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The first three filters match StatFoldToStealInBBFromBTN, so this stat's hands are a
            // subset of that stat's hands.
            if (playerhand.Position != PositionType.BigBlind) return;
            if (!playerhand.FacingSteal) return;
            // The seat check runs before the name lookup, so non-button raisers skip the string
            // build and search.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.Button) return;
            // The raiser is matched by building the text FirstRaiserPlayerName + "_" + site
            // and searching CurrentPlayer for it. A name stored in any other format never
            // matches, so the hand is not counted.
            if (!PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString())) return;

            // Reached only when the lookup found the raiser's name-and-site key in CurrentPlayer.
            System.Threading.Interlocked.Increment(ref nbBTNHero);

            // Hands that did not fold stop here and leave only the denominator raised.
            if (!playerhand.FacingStealFolded) return;
            System.Threading.Interlocked.Increment(ref foldedBTNHero);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromBTNHero";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Identical to the plain button stat's search text. Only Header, UserStatname and
                // the hover texts tell the two apart.
                return "Fold to steal in BB from BTN; Fold to steal from button in BB";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToStealInBBFromBTNHero";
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
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The word Hero is appended to the plain stat's hover header.
                return "Fold to steal in BB from BTNHero";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This text puts nbBTNHero in the "faced steals" slot and foldedBTNHero in the
                // "fold to" slot.
                return "Number of faced steals from button identified as hero: " + nbBTNHero.ToString() + ", and fold to: " + foldedBTNHero.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no matched hands, decimal.MinValue marks the value as empty. For example, 2
                // folds over 4 matched steals gives 2 * 1.0 / 4 = 0.5. Without the decimal cast,
                // integer division would truncate that to 0.
                return nbBTNHero == 0 ? decimal.MinValue : (decimal)foldedBTNHero * 1.0M / nbBTNHero;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The matched-hand count, usually smaller than the plain button stat's, because
                // the lookup adds a filter.
                return nbBTNHero;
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
            // A new instance with zero counts; the state is not copied.
            return new StatFoldToStealInBBFromBTNHero();
        }
    }
}
