/*
 * Measures how often a player on the button who called preflop folds when a squeeze follows. It is
 * the share of FacingSqueezeAsCaller hands whose preflop action string begins with a call and then
 * a fold. ProcessPlayerHand updates two counters per qualifying hand, and Value, Denominator and
 * MouseOverText read them back. Header, SearchTerms, Category and NumericalSortKey1 return the
 * same text and values as StatBTNFoldToSqueezeAsRaiser. UserStatname and HeaderMouseOverText are
 * what tell the two stats apart. Clone returns a zeroed instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNFoldToSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Counts qualifying button hands that faced a squeeze after calling. It is the denominator
        /// of Value.
        /// </summary>
        private int Faces = 0;

        /// <summary>
        /// Counts qualifying hands whose action string starts with "CF". It never exceeds Faces.
        /// </summary>
        private int Folded = 0;
        /// <summary>
        /// The || chain short-circuits from left to right. A hand is rejected if it did not face a
        /// squeeze as caller, if it is not on the button, or if it went all-in preflop with an
        /// action string exactly equal to "c/". The == test is exact and case-sensitive, so only
        /// that precise string is excluded. "C/" or any longer string still counts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.FacingSqueezeAsCaller == false || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "c/") || playerhand.Position != PositionType.Button) return;

            // The increment is atomic, so concurrent calls on one instance keep Faces exact.
            System.Threading.Interlocked.Increment(ref Faces);



            // The fold test looks for the fold that follows the player's call, so the preflop
            // action string starts with "CF" (HM3 letters: C call, F fold).
            if (playerhand.PreFlopActionsString.StartsWith("CF")) System.Threading.Interlocked.Increment(ref Folded);
           
               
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
                return "BTN Fold to Sqz as Caller %";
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
                return "BTN Fold to Sqz as Caller";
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
                // With no qualifying hands this returns decimal.MinValue rather than attempting a
                // decimal division by zero, which throws.
                if (Faces  > 0)
                {
                    // Worked example: Folded 2 and Faces 8 give 0.25 as a decimal fraction, not a
                    // truncated 0.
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
                // Returns the same Faces value that divides Value, boxed as an int.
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
        /// Returns a new instance with Faces and Folded at 0. The counts already gathered are not
        /// copied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBTNFoldToSqueezeAsCaller();
        }
        #endregion


        #endregion
    }
}
