/*
 * Measures how often an early-position player voluntarily puts money in the pot when facing
 * exactly one limper. Each hand passed to ProcessPlayerHand that matches the position and limper
 * condition raises the total count. The VPIP count rises as well when the hand's DidVPIP flag is
 * set. Unlike the raise stat for the same spot, no stack-size condition is applied, so every hand
 * in this spot counts toward the total. Value divides the two counters, Denominator exposes the
 * total, and MouseOverText shows both.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// This represents the percentage of time a player voluntarily puts money in the pot (VPIP) in early position,
    /// facing a single limper.
    /// </summary>
    public class StatEA1LVPIP : StatBase
    {
        /// <summary>
        /// Counts hands in early position facing one limper. It is the divisor for Value and is
        /// returned by Denominator.
        /// </summary>
        private int _totalPlayerHandsAnalyzedCount = 0;
        /// <summary>
        /// Counts qualifying hands where DidVPIP was true. It is only incremented after the total,
        /// so it stays at or below _totalPlayerHandsAnalyzedCount.
        /// </summary>
        private int _numPlayerVPIP = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the position and the one-limper condition are checked here. Hands outside this
            // spot are skipped before either counter changes.
            if (playerhand.Position != PositionType.EarlyPosition
                || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
            {
                return;
            }

            // The total is incremented before the VPIP check, so hands where the player did not
            // put money in still enlarge the denominator.
            System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

            if (!playerhand.DidVPIP)
            {
                return;
            }

            // Interlocked keeps each increment atomic when several threads feed hands into the
            // same instance.
            System.Threading.Interlocked.Increment(ref _numPlayerVPIP);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Display texts are looked up in EncryptedStrings by fixed numeric id.
                return EncryptedStrings.Get(181848);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(181890);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182176);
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
                return EncryptedStrings.Get(182222);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182236);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The leading and middle text ids are the same ones StatEA1LPFR uses, so the two
                // tooltips differ only in the counts shown.
                return EncryptedStrings.Get(181692) + _totalPlayerHandsAnalyzedCount.ToString() 
                + EncryptedStrings.Get(181764) + _numPlayerVPIP.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Gives a fraction, not a percentage. For example, 5 VPIP hands out of 20 gives 5
                // * 1.0m / 20 = 0.25. When nothing has qualified it returns decimal.MinValue, so
                // an empty stat reads differently from 0.
                return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerVPIP * 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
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
            // Gives back a new, empty tracker of the same kind with both counters at zero; it does
            // not copy accumulated counts.
            return new StatEA1LVPIP();
        }
    }
}
