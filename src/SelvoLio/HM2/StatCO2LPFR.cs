/*
 * Counts cutoff hands where the player faced two or more limpers and stack sizes still allowed a
 * preflop raise, and how many of those hands had a preflop action string starting with one fixed
 * prefix. ProcessPlayerHand updates the two counters once per hand. Value, Denominator and
 * MouseOverText then read them. The increments use Interlocked, so concurrent calls on one
 * instance do not lose counts, although the reads are plain field loads. Clone gives a new
 * instance with both counters at zero; it does not copy the tallies.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatCO2LPFR : StatBase
    {
        /// <summary>
        /// Opportunity count. A hand reaches the success counter only after being counted here, so
        /// _handsPFR2LimpersAtCO can never exceed this value.
        /// </summary>
        int _handsFacing2LimpersAtCO = 0;
        int _handsPFR2LimpersAtCO = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any one of three conditions rejects the hand before either counter moves: the seat
            // is not the cutoff, the player faced something other than two or more limpers, or
            // stack sizes ruled out a preflop raise.
            if (playerhand.Position != PositionType.Cutoff || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers || playerhand.NoPFRPossibleDueToStackSizes))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsFacing2LimpersAtCO);
            // The prefix test runs only on hands already counted as opportunities. A hand whose
            // action string does not start with the prefix stays in the denominator and adds
            // nothing to the numerator.
            if (!playerhand.PreflopActionsString.StartsWith(Crypto.Crypto.U8G9dPAPRkg(4500)))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsPFR2LimpersAtCO);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157292);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157336);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157530);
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
                return Crypto.Crypto.U8G9dPAPRkg(157578);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(157592);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Builds the text with the opportunity count first and the success count second,
                // with fixed text pieces in between. For example, 40 opportunities and 10
                // successes appear in that order.
                return Crypto.Crypto.U8G9dPAPRkg(157726) + _handsFacing2LimpersAtCO.ToString() + Crypto.Crypto.U8G9dPAPRkg(157786) + _handsPFR2LimpersAtCO.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Success fraction: 10 successes over 40 opportunities gives 0.25, since dividing
                // by 1.0M leaves the value unchanged. With zero opportunities the getter returns
                // decimal.MinValue as a marker instead of dividing by zero.
                return _handsFacing2LimpersAtCO > 0 ? ((decimal)_handsPFR2LimpersAtCO / 1.0M / (decimal)_handsFacing2LimpersAtCO) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the raw opportunity count as a boxed int, not a decimal.
                return _handsFacing2LimpersAtCO;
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
            // Returns a fresh instance with zeroed counters; nothing counted on this object
            // carries over.
            return new StatCO2LPFR();
        }
    }
}
