/*
 * Measures how often an early-position player raises when two or more limpers have entered before
 * them. ProcessPlayerHand filters each hand by position, limper count and whether stack sizes
 * allow a raise. Passing hands increment the total. The raise count also rises when the hand's
 * preflop action string starts with a fixed marker string. Value turns the two counters into a
 * fraction, Denominator returns the total, MouseOverText shows both counts, and the remaining
 * properties return fixed labels and settings.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// This represents the percentage of time a player raises preflop in early position,
    /// facing two or more limpers.
    /// </summary>
    public class StatEA2LPFR : StatBase
    {
        /// <summary>
        /// Counts hands that pass all three filter conditions. It is the divisor in Value and the
        /// number reported by Denominator.
        /// </summary>
        private int _totalPlayerHandsAnalyzedCount = 0;
        /// <summary>
        /// Counts qualifying hands whose action string starts with the marker. Because it is raised
        /// only after the total, it can never be larger than the total.
        /// </summary>
        private int _numPlayerPFR = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Three conditions must all hold: early position, two or more limpers facing the
            // player, and a raise not ruled out by stack sizes. A rejected hand leaves both
            // counters unchanged.
            if (playerhand.Position != PositionType.EarlyPosition
                || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers
                || playerhand.NoPFRPossibleDueToStackSizes)
            {
                return;
            }

            // Interlocked makes the increment atomic, so concurrent calls on one instance do not
            // drop counts.
            System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

            // Only a marker at the very start of the action string counts as a raise here.
            if (!playerhand.PreflopActionsString.StartsWith(EncryptedStrings.Get(4500))) //meaning the player didn't raise
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _numPlayerPFR);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each display property returns text fetched from EncryptedStrings by its own
                // fixed id.
                return EncryptedStrings.Get(182408);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182450);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182688);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Places this stat in the two-or-more-limpers category, alongside StatEA2LVPIP.
                return StatCategories.vsTwoPlusLimpers;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182736);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(182750);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The tooltip reads fixed text, then the qualifying-hand count, then more fixed
                // text, then the raise count.
                return EncryptedStrings.Get(182912) + _totalPlayerHandsAnalyzedCount.ToString()
                    + EncryptedStrings.Get(182988) + _numPlayerPFR.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Dividing by 1.0m leaves the value unchanged, so the result is numerator over
                // total. For example, 2 raises in 8 hands gives 2 / 1.0m / 8 = 0.25. With a zero
                // total it returns decimal.MinValue instead of dividing by zero.
                return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerPFR / 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed int total that Value divides by.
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
            // Produces a new instance with both counters at zero instead of a copy of the current
            // counts.
            return new StatEA2LPFR();
        }
    }
}
