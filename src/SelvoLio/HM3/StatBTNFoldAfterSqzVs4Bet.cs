/*
 * Measures how often a player on the button who squeezed preflop then folds to a four-bet. It only
 * counts hands where the player actually responded to that four-bet. ProcessPlayerHand filters
 * each HM3PlayerHand through two early returns and then increments count and, on a fold, folded.
 * Value divides the two, and Denominator and MouseOverText expose the raw numbers. Clone yields a
 * zeroed instance rather than a copy of the counters.
 */
using System;
using System.Threading;


namespace SelvoLio.HM3
{
    public class StatBTNFoldAfterSqzVs4Bet : StatBase
    {
        /// <summary>
        /// Counts qualifying hands that folded to the four-bet. It is never larger than count,
        /// because it is only incremented after count.
        /// </summary>
        private int folded = 0;
        private int count = 0;
        /// <summary>
        /// The first guard keeps only button hands where CouldSqueeze and DidSqueeze are both true.
        /// Both flags are required, so a squeeze opportunity that was not taken is skipped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.CouldSqueeze == false || playerhand.DidSqueeze ==false) return;

            // A hand with none of the three four-bet responses (call, fold, raise) is dropped.
            // This ties the denominator to hands where the player acted against a four-bet, not
            // merely to every squeeze.
            if(playerhand.CalledPreFlopFourBet == false && playerhand.FoldedToPreFlopFourBet ==false && playerhand.RaisedPreFlopFourBet == false) return;

            // The increment is atomic, so concurrent callers on one instance cannot lose counts.
            System.Threading.Interlocked.Increment(ref count);

            // Only FoldedToPreFlopFourBet feeds the numerator. Calls and raises count toward the
            // total alone.
            if (playerhand.FoldedToPreFlopFourBet) System.Threading.Interlocked.Increment(ref folded);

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
                return "BTN Fold to 4B";
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Unlike Header and UserStatname, the search term is only the short "sqz".
                return "sqz";
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold to 4B after Sqz %";
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "10-2";
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Fold to 4B after Sqz";
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows both raw counters. For example, count 10 and folded 4 read "total 10 Fold
                // 4".
                return $"Count of hands after squeeze where fold or 4 bet is possible: total {count} Fold {folded}" ;
            }
        }
        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // When no hand has qualified this returns decimal.MinValue rather than dividing by
                // zero, which would throw for decimal.
                if (count  > 0)
                {
                    // Worked example: folded 4 and count 10 give 0.4. The decimal cast stops
                    // integer division from truncating this to 0.
                    return (decimal)folded * 1.0M / count;
                }
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the count of hands that passed both guards, the same value that divides
                // Value.
                return count;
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
        /// A fresh instance with both counters at 0. Clone does not copy the collected numbers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBTNFoldAfterSqzVs4Bet();
        }
        #endregion


        #endregion
    }
}
