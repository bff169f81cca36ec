/*
 * Counts, for a player in middle position, how often their preflop raise into an unraised pot then
 * faced a three-bet, and reports that as a fraction. ProcessPlayerHand is called once per hand and
 * bumps two counters. Value, Denominator and MouseOverText read those counters back, while the
 * remaining properties return fixed labels and classification enums.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatMPOverallRaise3Bet : StatBase
    {
        int _denominator;
        int _statPlayed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold for the hand to count at all: the pot was unraised
            // when the player acted, DidPfr is set, and they sat in middle position. Any other
            // hand leaves both counters untouched.
            if (!playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr || playerhand.Position != PositionType.MiddlePosition)
                return;

            Interlocked.Increment(ref _denominator);

            if (!playerhand.FacingPreFlopThreeBet)
                return;
            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267094); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267148); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267268) + _denominator + EncodedStrings.Get(267320) + _statPlayed; }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _denominator > 0 ? (decimal)_statPlayed * 1.0M / (decimal)_denominator : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _denominator; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267394); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatMPOverallRaise3Bet();
        }
    }
}
