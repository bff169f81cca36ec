/*
 * Counts how often the player in the big blind, facing exactly one limper and with stacks that
 * allow a preflop raise, has a preflop action string that starts with a given resource string.
 * ProcessPlayerHand raises the denominator for every hand passing the three filters and raises the
 * numerator only when the prefix matches. Value gives numerator over denominator, or
 * Decimal.MinValue when there are no chances. Both counters use Interlocked.Increment, and Clone
 * starts a fresh instance.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;
    public class StatBB1LPFR : StatBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The three filters run in order and any failure returns before either counter
            // changes.
            if (playerhand.Position != PositionType.BigBlind) return;
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;
            // Hands where stack sizes rule out a preflop raise are not counted as chances at all.
            if (playerhand.NoPfrPossibleDueToStackSizes) return;

            // The denominator is raised before the prefix check, so every hand passing the filters
            // counts as a chance whether or not it matches.
            System.Threading.Interlocked.Increment(ref this.m_denom);
            // Only the start of the action string is compared; later actions in the string do not
            // matter.
            if (!playerhand.PreFlopActionsString.StartsWith(StringResources.Get(4500))) return;
            System.Threading.Interlocked.Increment(ref this.m_numer);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96732);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96766);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96970);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsOneLimper;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(97014);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(97028);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Denominator first, then numerator, each after a resource string.
                return StringResources.Get(97154) + this.m_denom.ToString() + StringResources.Get(97214) + this.m_numer.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Decimal(10, 0, 0, false, 1) is 1.0, so the result is the plain ratio. Example: 3
                // matches in 12 chances give 3 * 1.0 / 12 = 0.25. Decimal.MinValue is returned
                // while there are no chances.
                return this.m_denom > 0 ? (decimal)this.m_numer * new Decimal(10, 0, 0, false, (byte)1) / (decimal)this.m_denom : Decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The chance count, the same number Value divides by.
                return this.m_denom;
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
            // Fresh instance with both counters at zero.
            return new StatBB1LPFR();
        }
        /// <summary>
        /// Hands passing all three filters.
        /// </summary>
        int m_denom;
        /// <summary>
        /// Counted hands whose preflop actions begin with the resource string; never larger than
        /// m_denom.
        /// </summary>
        int m_numer;
    }
}
