/*
 * Measures how often an early-position player raises when facing a raise plus at least one caller.
 * A hand qualifies only if it is in early position, matches the raiser-plus-callers situation, and
 * has CouldThreeBet set. Among qualifying hands, the raise count rises when the preflop action
 * string starts with a fixed marker string. Value divides the two counters, Denominator returns
 * the total, and the Category property files the stat under Squeeze.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// This represents the percentage of time a player makes a squeeze play in the early position facing a raise plus caller(s).
    /// </summary>
    public class StatEARSCLPFR : StatBase
    {
        /// <summary>
        /// Counts hands that pass all three conditions, including CouldThreeBet. It is the divisor
        /// in Value.
        /// </summary>
        private int _totalPlayerHandsAnalyzedCount = 0;
        /// <summary>
        /// Counts qualifying hands whose action string begins with the marker. It is only
        /// incremented after the total, so it stays at or below it.
        /// </summary>
        private int _numPlayerPFR = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the limper raise stats, this one requires CouldThreeBet to be true rather
            // than checking NoPFRPossibleDueToStackSizes. A hand where that flag is false enters
            // neither counter.
            if (playerhand.Position != PositionType.EarlyPosition
                || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
                || !playerhand.CouldThreeBet)
            {
                return;
            }

            // Interlocked makes the increment atomic, so overlapping calls on one instance keep an
            // exact count.
            System.Threading.Interlocked.Increment(ref _totalPlayerHandsAnalyzedCount);

            // The marker is tested only at the start of the action string.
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
                return EncryptedStrings.Get(183746);
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(183806);
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184148);
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184172);
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return EncryptedStrings.Get(184182);
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The tooltip is fixed text, then the qualifying-hand count, then more fixed text,
                // then the raise count. Its leading text id is shared with StatEARSCLVPIP.
                return EncryptedStrings.Get(184384) + _totalPlayerHandsAnalyzedCount.ToString()
                    + EncryptedStrings.Get(184482) + _numPlayerPFR.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Gives a fraction between 0 and 1. For example, 1 raise in 10 qualifying hands
                // gives 1 * 1.0m / 10 = 0.1. When no hand has qualified it returns
                // decimal.MinValue, which keeps an empty stat apart from a real 0.
                return (_totalPlayerHandsAnalyzedCount > 0) ? (decimal)_numPlayerPFR * 1.0m / _totalPlayerHandsAnalyzedCount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed int total of qualifying hands.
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
            // Returns a new, empty instance; the counts gathered so far are not copied.
            return new StatEARSCLPFR();
        }
    }
}
