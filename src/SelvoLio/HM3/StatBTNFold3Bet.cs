/*
 * Tracks how often a player on the button folds when facing a preflop three-bet, as a share of all
 * button hands where that three-bet happened. ProcessPlayerHand is fed one HM3PlayerHand at a time
 * and may bump two counters. Value, Denominator and MouseOverText read those counters back for
 * display. The counters are the only state. Nothing in the class resets them, and Clone returns a
 * fresh instance that starts from zero instead of copying the counts.
 */
using System;
using System.Threading;


namespace SelvoLio.HM3
{
    public class StatBTNFold3Bet : StatBase
    {
        /// <summary>
        /// Counts button hands that faced a preflop three-bet and divides Value. It is never
        /// smaller than Folded, because Folded is only incremented after this counter.
        /// </summary>
        private int TotalHands = 0;
        private int Folded = 0;
        /// <summary>
        /// Any hand that is not on the button, or where FacingPreFlopThreeBet is false, returns at
        /// once and leaves both counters unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.FacingPreFlopThreeBet == false) return;

            // Interlocked.Increment keeps the count exact when several threads feed hands to the
            // same instance at once, where a plain ++ could lose updates.
            System.Threading.Interlocked.Increment(ref TotalHands);

            // Only hands that passed the filter above can reach this check. A
            // FoldedToPreFlopThreeBet flag on any other hand is never seen.
            if (playerhand.FoldedToPreFlopThreeBet) System.Threading.Interlocked.Increment(ref Folded);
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
                return "BTN Fold vs 3B";
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold vs 3B";
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold vs 3B %";
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "2";
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold vs 3B";
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts rather than the ratio. For example, 12 qualifying hands
                // with 3 folds read "=12 Fold to 3B= 3".
                return $"Count of folds when first action is 3B={TotalHands} Fold to 3B= {Folded}";
            }
        }
        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no qualifying hands this returns decimal.MinValue, which no real ratio can
                // equal. The guard also avoids a decimal division by zero, which would throw
                // DivideByZeroException.
                if (TotalHands  > 0)
                {
                    // The decimal cast keeps the fraction. Folded 3 over TotalHands 12 gives 0.25,
                    // where int division would give 0. The result always lies between 0 and 1.
                    return (decimal)Folded * 1.0M / TotalHands;
                }
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same count that divides Value, boxed as an int.
                return TotalHands;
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
        /// Returns a new instance whose counters start at 0. The counts collected so far are not
        /// carried over.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBTNFold3Bet();
        }
        #endregion


        #endregion
    }
}
