/*
 * Measures how often a player on the button folds after a single open raise from the cutoff.
 * ProcessPlayerHand keeps only button hands facing a raiser, where FirstLimperPositionType equals
 * 0 and FirstRaiserPositionType is Cutoff. Each such hand adds to opportunity, and hands whose
 * action string begins with "F" also add to folded. Value is the ratio of the two. Unlike the
 * other stats here, Value reports 0M when nothing has been counted. Clone returns a zeroed
 * instance.
 */
using System;
using System.Threading;


namespace SelvoLio.HM3
{
    public class StatBTNFoldVsCOSteal : StatBase
    {
        /// <summary>
        /// Counts button hands facing a cutoff raise with no limper recorded. It is the denominator
        /// of Value.
        /// </summary>
        private int opportunity = 0;
        /// <summary>
        /// Counts the subset of those hands whose action string starts with "F". It never exceeds
        /// opportunity.
        /// </summary>
        private int folded = 0;
        /// <summary>
        /// All four conditions must hold to count a hand. Position must be Button, the facing
        /// action must be Raiser, FirstLimperPositionType must be exactly 0, and the first raiser
        /// must sit in the cutoff. Failing any one of them returns before either counter moves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionFacingPlayer !=PreflopActionFacingPlayerType.Raiser || playerhand.FirstLimperPositionType != 0 || playerhand.FirstRaiserPositionType != PositionType.Cutoff) return;

            // The increment is atomic, so concurrent calls on the same instance keep the count
            // exact.
            System.Threading.Interlocked.Increment(ref opportunity);

            // Only hands whose preflop action string starts with "F" (fold) reach the folded
            // counter, so that counter is tied to this prefix test.
            if (!playerhand.PreFlopActionsString.StartsWith("F")) return;

            System.Threading.Interlocked.Increment(ref folded);
        }

        #region Presentation


        #region Instance fields

        
        #endregion


        #region Members

        
        public override string Header
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN fold vs CO Steal";
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN,CO,steal";
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold vs CO Steal %";
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSteal;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "6-8";
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold vs CO Steal";
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows both raw counts, for example "=20 BTN folded= 14".
                return $"Count when CO open raised ={opportunity} BTN folded= {folded}";
            }
        }
        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no opportunities this returns 0M, the same value as a sample that has hands
                // but no folds. The guard also keeps a decimal division by zero from throwing.
                if (opportunity  > 0)
                {
                    // Worked example: folded 14 and opportunity 20 give 0.7. The decimal cast
                    // prevents int division from yielding 0.
                    return (decimal)folded * 1.0M / opportunity;
                }
                return 0M;
            }
        }

        public override object Denominator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same opportunity value that divides Value, boxed as an int.
                return opportunity;
            }
        }
        public override StatAggregators Aggregator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        #endregion Members

        #endregion Presentation


        #region Operators

        #region ICloneable Members

        /// <summary>
        /// Returns a new instance whose counters start at 0. Accumulated counts are not copied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBTNFoldVsCOSteal();
        }
        #endregion


        #endregion
    }
}
