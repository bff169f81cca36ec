/*
 * Measures how often an early-position player voluntarily puts money in the pot when facing two or
 * more limpers. ProcessPlayerHand checks only position and the limper condition, then always
 * increments the total. It increments the VPIP count only when the hand's DidVPIP flag is true.
 * There is no stack-size check, so every early-position hand in this spot enters the denominator.
 * Value, Denominator and MouseOverText read the two counters, and Clone starts a new empty
 * tracker.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// This represents the percentage of time a player voluntarily puts money in the pot (VPIP) in early position,
    /// facing two or more limpers.
    /// </summary>
    public class StatEA2LVPIP : StatBase
    {
        /// <summary>
        /// Counts early-position hands facing two or more limpers. It is the divisor used by Value.
        /// </summary>
        private int _totalPlayerHandsAnalyzedCount = 0;
        /// <summary>
        /// Counts qualifying hands where DidVPIP was set. It is always raised after the total, so
        /// it never exceeds it.
        /// </summary>
        private int _numPlayerVPIP = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is skipped before any counting unless the player is in early position and
            // faces two or more limpers.
            if (playerhand.Position != PositionType.EarlyPosition
                || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }

            // Counting the hand before the DidVPIP check means hands where the player did not put
            // money in still enlarge the denominator.
            System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

            if (!playerhand.DidVPIP)
            {
                return;
            }

            // Interlocked makes the increment atomic, so increments are not lost when calls on
            // this instance overlap across threads.
            System.Threading.Interlocked.Increment(ref _numPlayerVPIP);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Display texts come from EncryptedStrings by fixed numeric id.
                return EncryptedStrings.Get(183076);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(183120);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(183412);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsTwoPlusLimpers;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(183462);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(183476);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The tooltip shares its leading text id with StatEA2LPFR, but its middle text id
                // is its own.
                return EncryptedStrings.Get(182912) + _totalPlayerHandsAnalyzedCount.ToString()
                + EncryptedStrings.Get(183656) + _numPlayerVPIP.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Dividing by 1.0m does not change the result, so this is VPIP count over total.
                // For example, 6 of 24 gives 6 / 1.0m / 24 = 0.25. A zero total returns
                // decimal.MinValue instead of raising a divide-by-zero exception.
                return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerVPIP / 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed int total, the same value Value divides by.
                return _totalPlayerHandsAnalyzedCount;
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
            // Gives a new instance whose counters start at zero; accumulated counts are not
            // carried over.
            return new StatEA2LVPIP();
        }
    }
}
