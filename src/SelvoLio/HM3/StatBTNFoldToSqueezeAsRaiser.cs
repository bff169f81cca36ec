/*
 * Measures how often a player on the button who opened with a raise preflop folds when a squeeze
 * follows. It is the share of FacingSqueezeAsRaiser hands whose preflop action string begins with
 * a raise and then a fold. ProcessPlayerHand updates two counters per qualifying hand, and Value,
 * Denominator and MouseOverText report them. Header, SearchTerms, Category and NumericalSortKey1
 * return the same text and values as StatBTNFoldToSqueezeAsCaller. Only UserStatname and
 * HeaderMouseOverText separate the two. Clone returns a zeroed instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNFoldToSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Counts qualifying button hands that faced a squeeze after raising. It is the denominator
        /// of Value.
        /// </summary>
        private int Faces = 0;

        /// <summary>
        /// Counts qualifying hands whose action string starts with "RF". It is bounded above by
        /// Faces.
        /// </summary>
        private int Folded = 0;
        /// <summary>
        /// The || chain stops at the first true test. A hand is rejected if FacingSqueezeAsRaiser
        /// is false, if it is not on the button, or if it was all-in preflop with an action string
        /// exactly equal to "r/". That equality is exact and case-sensitive, so "R/" or a longer
        /// string is still counted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.FacingSqueezeAsRaiser == false || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "r/") || playerhand.Position != PositionType.Button) return;

            // The increment is atomic, so several threads can feed one instance without losing
            // counts.
            System.Threading.Interlocked.Increment(ref Faces);



            // A fold is detected by the action that follows the opening raise, so the preflop
            // action string starts with "RF" (HM3 letters: R raise, F fold).
            if (playerhand.PreFlopActionsString.StartsWith("RF")) System.Threading.Interlocked.Increment(ref Folded);
           
               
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
                return "BTN Fold to Sqz";
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN, sqz, fold";
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold to Sqz as Raiser %";
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSqueezer;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "6-2";
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold to Sqz as Raiser";
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts, Faces first and then Folded.
                return $"Count when more than 1 player acting allowed to fold={Faces} Fold= {Folded}";
            }
        }
        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no qualifying hands this returns decimal.MinValue rather than dividing by
                // zero, which decimal division would throw on.
                if (Faces  > 0)
                {
                    // Worked example: Folded 3 and Faces 5 give 0.6. The decimal cast keeps the
                    // fractional result.
                    return (decimal)Folded * 1.0M / Faces;
                }
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Faces value that divides Value, boxed as an int.
                return Faces;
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
        /// A fresh instance with both counters at 0. Clone does not copy the counts gathered so
        /// far.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBTNFoldToSqueezeAsRaiser();
        }
        #endregion


        #endregion
    }
}
