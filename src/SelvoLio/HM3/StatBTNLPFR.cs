/*
 * Measures how often a player on the button raises preflop when one or more limpers are already in
 * the pot. ProcessPlayerHand admits only button hands facing OneLimper or TwoOrMoreLimpers, and
 * skips any hand where NoPfrPossibleDueToStackSizes says a raise was impossible. Each admitted
 * hand adds to totalOpportunity, and those whose action string begins with "R" also add to raised.
 * Value is their ratio, with Denominator and MouseOverText exposing the raw counts. Clone returns
 * a zeroed instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNLPFR : StatBase
    {
        /// <summary>
        /// Counts button hands facing limpers where a raise was possible. It is the denominator of
        /// Value.
        /// </summary>
        private int totalOpportunity =0;
        /// <summary>
        /// Counts the subset of those hands whose action string starts with "R". It is bounded by
        /// totalOpportunity.
        /// </summary>
        private int raised = 0;
        /// <summary>
        /// A hand is dropped if it is not on the button, if stack sizes ruled out a preflop raise,
        /// or if the facing action is anything other than the two limper cases. Hands where raising
        /// was not possible therefore do not inflate the denominator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button || playerhand.NoPfrPossibleDueToStackSizes || (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)) return;

            // The increment is atomic, so several threads can feed one instance without losing
            // counts.
            System.Threading.Interlocked.Increment(ref totalOpportunity);

            // A raise is detected only when the first recorded preflop action is "R".
            if (!playerhand.PreFlopActionsString.StartsWith("R")) return;

            System.Threading.Interlocked.Increment(ref raised);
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
                return "BTN LPFR";
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN, lpfr, steal";
            }
        }

        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "BTN Limped pot raise %";
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsLimpers;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "6-10";
            }
        }


        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Big Blind plus Limper folded to and BTN Raised preflop";
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows both counts, for example "=25 Raised= 5".
                return $"Opportunity count ={totalOpportunity} Raised= {raised}";
            }
        }
        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // When no opportunity has been seen this returns decimal.MinValue instead of
                // dividing by zero, which decimal division would throw on.
                if (totalOpportunity  > 0)
                {
                    // Worked example: raised 5 and totalOpportunity 25 give 0.2. The decimal cast
                    // stops the int division from truncating this to 0.
                    return (decimal)raised * 1.0M / totalOpportunity;
                }
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the totalOpportunity value that divides Value, boxed as an int.
                return totalOpportunity;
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
            return new StatBTNLPFR();
        }
        #endregion


        #endregion
    }
}
