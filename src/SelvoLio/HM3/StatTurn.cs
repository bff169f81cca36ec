/*
 * Seven turn statistics turn per-hand flags and amounts from HM3PlayerHand into private integer
 * counters, then report a ratio through their StatBase overrides. Hands are passed one at a time
 * to ProcessPlayerHand. It first decides whether the hand is an occasion and then whether it also
 * counts as a hit. Value later divides hits by occasions and returns a MinValue sentinel when
 * nothing has been counted. The four bet-size classes share one occasion rule, a turn bet, and use
 * disjoint bands of PotSizeAfterFlopInCents, so one hand raises the hit counter of at most one of
 * them. Counters rise through Interlocked so several threads can feed one instance, and Clone
 * returns an instance whose counters start at zero.
 */
using System;
using LeakBusterCommon;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Share of turn bets sized from just under to just over the pot: a bet is a hit when it is
    /// above 0.85 and at most 1.05 times PotSizeAfterFlopInCents.
    /// </summary>
    public class StatTurnBetSizePotSizedBet : StatBase
    {
        /// <summary>
        /// Occasions are hands with BetTurn set, whatever the bet size; nothing in this class
        /// lowers or resets the counter.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hits are raised only after _count in the same call, so _countbet can never exceed _count
        /// and Value stays between 0 and 1.
        /// </summary>
        private int _countbet;

        /// <summary>
        /// Each call runs in the same order: reject non-occasions, count the occasion, then test
        /// the size band. Counts build up across calls for the life of the instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a turn bet leave both counters untouched, so they affect neither the
            // numerator nor the denominator.
            if (!playerhand.BetTurn)
                return;

            // Interlocked makes the increment atomic, so concurrent calls on the same instance
            // cannot lose counts the way a plain ++ could.
            Interlocked.Increment(ref _count);

            // The lower bound is exclusive and the upper bound inclusive, and 0.85 is also the
            // three-quarter band's upper bound, so a boundary bet lands in one band only. With a
            // 1000-cent pot, a 900 bet is a hit (900 > 850 and 900 <= 1050). A 850 bet fails here
            // and is a hit for the three-quarter band. A 1100 bet is an occasion but a hit in none
            // of the four bands.
            if (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents*0.85 &&
                playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents*1.05)
                Interlocked.Increment(ref _countbet);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTS PS"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTSPS,BTS-PS,BTSPotSized,BTS~90%"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Bet TURN~90%Pot"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        /// <summary>
        /// The sort key is the counter's field name written as a string literal, so renaming _count
        /// would not change what this returns.
        /// </summary>
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often do you take a shot at the pot or get all in at the turn?"; } }
        /// <summary>
        /// Shows the raw occasion count, the same number Denominator returns.
        /// </summary>
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Possible occasions: " + _count.ToString(); } }
        /// <summary>
        /// Multiplying by 1.0M converts to decimal before the division, so 3 hits in 12 occasions
        /// gives 0.25 rather than the integer result 0. With no occasions it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countbet * 1.0M / (decimal)_count) : decimal.MinValue; } }
        
        /// <summary>
        /// The occasion count, boxed as an int, which is the same divisor Value uses.
        /// </summary>
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Clone builds a new object rather than copying fields, so it yields an empty stat of the
        /// same kind, not a copy of the counts gathered so far.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetSizePotSizedBet();
        }

        #endregion cloning

    }

    /// <summary>
    /// Share of turn bets near three quarters of the pot: above 0.7 and at most 0.85 times
    /// PotSizeAfterFlopInCents.
    /// </summary>
    public class StatTurnBetSizeThreeQuartersPot : StatBase
    {
        /// <summary>
        /// Occasions: hands with BetTurn set, exactly as in the pot-sized class.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hits within this band; only raised after _count in the same call.
        /// </summary>
        private int _countbet;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a turn bet are ignored entirely.
            if (!playerhand.BetTurn)
                return;

            // Counted atomically so concurrent calls on one instance do not drop occasions.
            Interlocked.Increment(ref _count);

            // With a 2000-cent pot, bets above 1400 and up to 1700 are hits. A 1400 bet falls to
            // the two-thirds band, whose upper bound is inclusive, and a 1701 bet falls to the
            // pot-sized band.
            if (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents*0.7 &&
                playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents*0.85)
                Interlocked.Increment(ref _countbet);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTS~75% PS"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTSThreeQ,BTSThreeQuarterPot,BTS~75%,BTSPotSize"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Bet TURN~75%Pot"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often do you bet 3/4 pot or so at the turn?"; } }
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Possible occasions: " + _count.ToString(); } }
        /// <summary>
        /// Same decimal ratio as the other bet-size stats: 6 hits in 20 occasions gives 0.3, and no
        /// occasions gives decimal.MinValue.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countbet * 1.0M / (decimal)_count) : decimal.MinValue; } }
        
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Returns a fresh instance with both counters at zero rather than a copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetSizeThreeQuartersPot();
        }

        #endregion cloning

    }

    /// <summary>
    /// Share of turn bets near two thirds of the pot: above 0.6 and at most 0.7 times
    /// PotSizeAfterFlopInCents.
    /// </summary>
    public class StatTurnBetSizeTwoThirdsPot : StatBase
    {
        /// <summary>
        /// Occasions: hands with BetTurn set, the same test the other bet-size stats use.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hits within this band, never more than _count.
        /// </summary>
        private int _countbet;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a turn bet leave both counters unchanged.
            if (!playerhand.BetTurn)
                return;

            // Atomic increment keeps the occasion count exact when hands are processed in
            // parallel.
            Interlocked.Increment(ref _count);

            // With a 1000-cent pot, a 650 bet is a hit. A 700 bet is also a hit here because the
            // upper bound is inclusive, and it is not one for the three-quarter band because that
            // band's lower bound is exclusive. A 600 bet is a hit in none of the four bands.
            if (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents*0.6 &&
                playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents*0.7)
                Interlocked.Increment(ref _countbet);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTS~2/3 P"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTSTwoThirds,BTS2/3,BTS~70%"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Bet TURN~2/3Pot"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often do you bet 2/3 pot or so at the turn?"; } }
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Possible occasions: " + _count.ToString(); } }
        /// <summary>
        /// Decimal ratio of hits to occasions, or decimal.MinValue when _count is zero.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countbet * 1.0M / (decimal)_count) : decimal.MinValue; } }
        
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// New empty instance; gathered counts are not carried over.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetSizeTwoThirdsPot();
        }

        #endregion cloning

    }

    /// <summary>
    /// Share of turn bets below 0.45 times PotSizeAfterFlopInCents; this band has no lower bound.
    /// </summary>
    public class StatTurnBetSizeUnderHalfPot : StatBase
    {
        /// <summary>
        /// Occasions: hands with BetTurn set.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hits: turn bets under the 0.45 threshold.
        /// </summary>
        private int _countbet;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Without a turn bet the hand is neither an occasion nor a hit.
            if (!playerhand.BetTurn)
                return;

            // Atomic increment for the occasion.
            Interlocked.Increment(ref _count);

            // The strict less-than excludes a bet of exactly 0.45 of the pot. With a 1000-cent
            // pot, a 400 bet is a hit and a 450 bet is not.
            if (playerhand.TurnBetAmountInCents < playerhand.PotSizeAfterFlopInCents*0.45)
                Interlocked.Increment(ref _countbet);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTS~<1/2P"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "BTSUnderHalfPot,BTS<1/2,BTS~<45%"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Bet TURN~<1/2Pot"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often do you hit the turn with a bet of 50% or less of the pot?"; } }
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Possible occasions: " + _count.ToString(); } }
        /// <summary>
        /// Decimal ratio, for example 2 hits in 5 occasions gives 0.4, with decimal.MinValue as the
        /// no-data sentinel.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countbet * 1.0M / (decimal)_count) : decimal.MinValue; } }
        
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Fresh instance with zeroed counters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetSizeUnderHalfPot();
        }

        #endregion cloning

    }

    /// <summary>
    /// Share of turn bets in hands where one of two opponent-checked situations from HM3PlayerHand
    /// applies, with either position.
    /// </summary>
    public class StatTurnBetVsMissedCBet : StatBase
    {
        /// <summary>
        /// Occasions: hands with either opponent flag set.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hits: occasions in which BetTurn is also set.
        /// </summary>
        private int _countbet;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped only when both flags are false. Either flag alone makes it an
            // occasion, and a hand with both set is still counted once.
            if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition &&
                !playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
                return;

            // Counted atomically before the bet test, so every hit is also an occasion.
            Interlocked.Increment(ref _count);

            // Any turn bet is a hit, whatever its size. This is the same BetTurn flag the bet-size
            // stats use as their occasion test.
            if (playerhand.BetTurn)
                Interlocked.Increment(ref _countbet);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "TurnvsMCB"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "TurnvsMissCBet,vsMissedCBT,Turn/MissedCB,TurnbetvsMCB"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "TURN Bet vs Missed CBet"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.vsMissedCbet; } }
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "How often do you bet the turn when your flop continuation bet was called?"; } }
        /// <summary>
        /// Unlike the bet-size stats, no occasion count is shown here; it is only available through
        /// Denominator.
        /// </summary>
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ""; } }
        /// <summary>
        /// For example 4 turn bets in 10 occasions gives 0.4; with no occasions, decimal.MinValue.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countbet * 1.0M / (decimal)_count) : decimal.MinValue; } }
        
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Returns a new empty instance rather than a copy of the counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetVsMissedCBet();
        }

        #endregion cloning

    }

    /// <summary>
    /// Share of calls on the turn, taken from hands that pass a flop and turn gate and then start
    /// their turn sequence with one of three letters.
    /// </summary>
    public class StatTurnCallAfterMissedFlopCBetIP : StatBase
    {
        /// <summary>
        /// Occasions: gated hands whose TurnActionsString starts with "F", "C" or "R".
        /// </summary>
        private int _count;
        /// <summary>
        /// Calls: gated hands whose TurnActionsString starts with "C".
        /// </summary>
        private int _countcall;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All four conditions must hold. FlopActionsString must be exactly one character long,
            // so a flop string that is empty or holds more than one action is rejected even when
            // CheckFlop is set. The hand must also face a bet on the turn.
            if (!playerhand.FlopContinuationBetPossible ||
                !playerhand.CheckFlop ||
                playerhand.FlopActionsString.Length != 1 ||
                !playerhand.TurnFacingBet)
                return;

            // Only turn sequences starting with "F", "C" or "R" enter the denominator. Other
            // sequences pass the gate above but count nowhere.
            if (playerhand.TurnActionsString.StartsWith("F") || playerhand.TurnActionsString.StartsWith("C") || playerhand.TurnActionsString.StartsWith("R"))
                Interlocked.Increment(ref _count);

            // "C" also matched the test above, so every hand counted here is already in _count.
            // The value cannot exceed 1.
            if (playerhand.TurnActionsString.StartsWith("C"))
                Interlocked.Increment(ref _countcall);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "C8MoF"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "turncallafterfc8miss,FCgiveup,TurnCallAfterMissFC"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Turn Call after gave up on the FC"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Turn; } }
        /// <summary>
        /// The sort key names the occasion counter, which counts only F/C/R-led turn sequences.
        /// </summary>
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_count"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When you check your flop cbet and bet out of position, how often do you call?"; } }
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ""; } }
        /// <summary>
        /// Returns decimal.MinValue when there are no occasions. For example, 2 "C" hands out of 8
        /// occasions gives 0.25.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count > 0 ? (_countcall*1.0M/(decimal)_count) : decimal.MinValue; } }
        
        /// <summary>
        /// The divisor Value uses: only turn sequences led by "F", "C" or "R", not every hand that
        /// passed the gate.
        /// </summary>
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _count; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Fresh instance; _count and _countcall both start at zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnCallAfterMissedFlopCBetIP();
        }

        #endregion cloning

    }

    /// <summary>
    /// Call share among three mutually exclusive responses on the turn: fold, call or raise, each
    /// read from its own HM3PlayerHand flag.
    /// </summary>
    public class StatTurnCallCheckRaise : StatBase
    {
        /// <summary>
        /// Folds; this counter and the two below together form the denominator.
        /// </summary>
        private int _countfold;
        private int _countcall;
        private int _countraise;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The checks run in a fixed order and each returns early, so a hand is counted at most
            // once. If several flags were set, fold wins over call and call over raise.
            if (playerhand.TurnFoldVsCheckRaise)
            {
                Interlocked.Increment(ref _countfold);
                return;
            }
            if (playerhand.TurnCallVsCheckRaise)
            {
                Interlocked.Increment(ref _countcall);
                return;
            }
            // A hand with none of the three flags changes no counter.
            if (!playerhand.TurnRaiseVsCheckRaise)
                return;

            // Raises count toward the denominator only.
            Interlocked.Increment(ref _countraise);
        }

        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Call C/R"; } }
        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "CALLCHECKRAISE,CALL_CHECK_RAISE,CallCR,CC/R"; } }
        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Call vs Check-Raise"; } }
        public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Turn; } }
        /// <summary>
        /// Unlike the other stats here, the sort key names the numerator field, _countcall, rather
        /// than the occasion total.
        /// </summary>
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "_countcall"; } }
        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "If you are out of position and your check is raised, how often do you call?"; } }
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ""; } }
        /// <summary>
        /// Value is computed in double and returns double.MinValue with no data, so the boxed
        /// result here is a double where the other stats in this file box a decimal. Dividing by
        /// 1.0 first avoids integer division: 3 folds, 5 calls and 2 raises give 5 / 10 = 0.5.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (_countfold + _countcall + _countraise) > 0 ? _countcall / 1.0 / (_countfold + _countcall + _countraise) : double.MinValue; } }
        
        /// <summary>
        /// The sum of the three counters, the same total Value divides by.
        /// </summary>
        public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _countfold + _countcall + _countraise; } }

        public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        #region cloning

        /// <summary>
        /// Clone builds a new instance with all three counters at zero; it does not copy gathered
        /// counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnCallCheckRaise();
        }

        #endregion cloning

    }

}
