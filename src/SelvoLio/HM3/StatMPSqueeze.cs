/*
 * Two middle-position squeeze stats are split by where the first raiser sat: StatMPSqzVsEPRaiser
 * counts hands where the first raise came from early position, and StatMPSqzVsMPRaiser hands where
 * it came from middle position. For each, ProcessPlayerHand applies three guard checks and counts
 * the hand as an opportunity when CouldSqueeze is set. It counts the hand again as played when
 * DidSqueeze is set. Value turns the two counters into a fraction, and both classes fetch
 * category, search terms and sort key from the same EncodedStrings keys.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatMPSqzVsEPRaiser : StatBase
    {
        int _statPlayed;
        int _denominator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Guards run in order and each returns early. A hand outside middle position, with the
            // first raiser elsewhere, or without a squeeze chance leaves both counters unchanged.
            if (playerhand.Position != PositionType.MiddlePosition)
                return;
            if (playerhand.FirstRaiserPositionType != PositionType.EarlyPosition)
                return;
            if (!playerhand.CouldSqueeze)
                return;

            // Incremented atomically so parallel calls to ProcessPlayerHand do not lose counts.
            // The DidSqueeze test below is reached only for hands counted here.
            Interlocked.Increment(ref _denominator);

            if (!playerhand.DidSqueeze)
                return;

            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269144); }
        }

        public override string SearchTerms
        {
            // Same EncodedStrings key as StatMPSqzVsMPRaiser, so both stats share one search
            // string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(103724); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269186); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(99382); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269258); }
        }

        public override string MouseOverText
        {
            // The tooltip text places the opportunity count before the squeeze count, each after
            // its own fetched label.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269480) + _denominator + EncodedStrings.Get(269596) + _statPlayed; }
        }

        public override object Value
        {
            // With 5 squeezes out of 20 opportunities this returns 0.25. With no opportunities it
            // returns decimal.MinValue as a marker instead of a quotient.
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
            // Creates an empty instance rather than copying counts, so a clone tallies from zero.
            return new StatMPSqzVsEPRaiser();
        }
    }


    public class StatMPSqzVsMPRaiser : StatBase
    {
        int _statPlayed;
        int _denominator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.MiddlePosition)
                return;
            // This check is the only difference from StatMPSqzVsEPRaiser: the first raiser must be
            // in middle position, the same position type as the player.
            if (playerhand.FirstRaiserPositionType != PositionType.MiddlePosition)
                return;
            if (!playerhand.CouldSqueeze)
                return;

            Interlocked.Increment(ref _denominator);

            if (!playerhand.DidSqueeze)
                return;

            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269720); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(103724); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269762); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(99382); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(269838); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(270062) + _denominator + EncodedStrings.Get(270178) + _statPlayed; }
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
            // A fresh instance with both counters at zero.
            return new StatMPSqzVsMPRaiser();
        }
    }

}
