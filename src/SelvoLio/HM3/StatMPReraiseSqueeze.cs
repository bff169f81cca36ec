/*
 * Two middle-position stats measure, for a player facing a squeeze preflop, the share of hands
 * whose preflop action string starts with a prefix fetched from EncodedStrings. One class handles
 * hands flagged FacingSqueezeAsCaller and the other hands flagged FacingSqueezeAsRaiser. Both
 * filter a hand, count it as eligible, then run the prefix test to decide whether it also counts
 * as played. The two classes share category, sort key, aggregation and percentage display, and
 * differ only in the flag they check and the string keys they fetch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatMPReraiseSqueezeAsCaller : StatBase
    {
        int _denominator;
        int _statPlayed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped unless the player faced the squeeze as caller. It is also skipped
            // when the player went all in preflop with an action string equal to one fetched
            // value, when they were not in middle position, or when stack sizes ruled out a
            // four-bet. In all these cases the hand never enters the denominator.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == EncodedStrings.Get(4494)) || playerhand.Position != PositionType.MiddlePosition || playerhand.No4BetPossibleDueToStackSizes)
                return;

            // Interlocked increments keep the counts exact when several threads feed hands in.
            Interlocked.Increment(ref _denominator);

            // Only hands already counted as eligible reach this prefix test, which keeps
            // _statPlayed at or below _denominator.
            if (!playerhand.PreFlopActionsString.StartsWith(EncodedStrings.Get(117580)))
                return;

            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268216); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268282); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268384); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(110650); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268450); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(262538) + _denominator + EncodedStrings.Get(268610) + _statPlayed; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatMPReraiseSqueezeAsCaller();
        }
    }

    public class StatMPReraiseSqueezeAsRaiser : StatBase
    {
        int _denominator;
        int _statPlayed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Mirrors the caller variant's filter but requires FacingSqueezeAsRaiser, and compares
            // the all-in action string against a different fetched value.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == EncodedStrings.Get(4500)) || playerhand.Position != PositionType.MiddlePosition|| playerhand.No4BetPossibleDueToStackSizes)
                return;
            Interlocked.Increment(ref _denominator);

            // The prefix for a played hand also comes from a different key than the caller
            // variant's.
            if (!playerhand.PreFlopActionsString.StartsWith(EncodedStrings.Get(118050)) )
                return;

            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268680); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268746); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268848); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(110650); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(268914); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(263022) + _denominator + EncodedStrings.Get(269074) + _statPlayed; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a new instance with zeroed counters instead of copying the tallies.
            return new StatMPReraiseSqueezeAsRaiser();
        }
    }

}
