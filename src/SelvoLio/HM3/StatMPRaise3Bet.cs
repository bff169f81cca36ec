/*
 * Tracks the same ratio as StatMPOverallRaise3Bet, checking identical conditions in a different
 * order, but fetches its own header, tooltip and search strings from EncodedStrings. Each
 * ProcessPlayerHand call may raise the eligible count and, only after that, the three-bet count.
 * The getters derive the displayed fraction from the two counters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatMPRaise3Bet : StatBase
    {
        int _denominator;
        int _statPlayed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.MiddlePosition || !playerhand.FacingUnraisedPotPreFlop || !playerhand.DidPfr)
                return;

            // Counted before the three-bet test, so _statPlayed never exceeds _denominator and
            // Value stays between 0 and 1.
            Interlocked.Increment(ref _denominator);

            if (!playerhand.FacingPreFlopThreeBet)
                return;
            Interlocked.Increment(ref _statPlayed);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267614); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267668); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return EncodedStrings.Get(267808) + _denominator + EncodedStrings.Get(267844) + _statPlayed; }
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
            get { return EncodedStrings.Get(267902); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a fresh instance with both counters at zero. Accumulated counts are not
            // copied, so a clone starts a new tally.
            return new StatMPRaise3Bet();
        }
    }
}
