/*
 * Measures how often a player who checked the flop in a raised pot without a three-bet or four-bet
 * raised the continuation bet that followed. ProcessPlayerHand counts fold, call and raise
 * responses in qualifying hands, and separately counts raises, skipping stack-limited hands in
 * both. Value divides raises by responses. Its preflop test is the exact complement of the
 * four-bet OOP variant's, so a hand is never counted by both.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseVsFlopCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Fold, call or raise responses to the continuation bet in qualifying hands that are not
        /// stack-limited; it is the divisor in Value.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Raises of the continuation bet in those same hands.
        /// </summary>
        private int _playercbetraises;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Requires no four-bet flag, at most two preflop action characters and an empty
            // FirstThreeBetPlayerName. Because both four-bet flags must already be false, the last
            // group passes only on the empty-name test, and a null name does not equal
            // string.Empty.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1
                && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet && playerhand.PreFlopActionsString.Length <= 2
                &&
                (playerhand.FirstThreeBetPlayerName == string.Empty || playerhand.FacingPreFlopFourBet ||
                 playerhand.DidFourBet))
            {
                // A qualifying hand without any of these three responses is not counted at all.
                if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet ||
                    playerhand.RaisedFlopContinuationBet)
                {
                    // Stack-limited hands are skipped so they do not lower the ratio.
                    if (!playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                    {
                        Interlocked.Increment(ref _playercbets);
                    }
                }
                // The raise count applies the same stack-size test, so the numerator only
                // includes hands that the denominator counted.
                if (playerhand.RaisedFlopContinuationBet && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    Interlocked.Increment(ref _playercbetraises);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with zeroed counters; accumulated counts are not copied.
            return new StatCheckRaiseVsFlopCBetRaisedPotOOP();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151592); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151662); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151790); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(134196); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151878); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151790); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // E.g. 6 counted responses with 3 raises gives 0.5; zero counted responses returns
                // decimal.MinValue rather than dividing by zero.
                return (_playercbets > 0) ? (((decimal)_playercbetraises * 1.0m) / _playercbets) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _playercbets; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
    }
}
