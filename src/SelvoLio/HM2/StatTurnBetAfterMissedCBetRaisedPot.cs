/*
 * Computes the fraction of qualifying hands in which the player bet the turn. A hand qualifies
 * through either of two opponent-checked flags combined with a no-3-bet condition.
 * ProcessPlayerHand raises the denominator for each qualifying hand and the numerator only for
 * those with BetTurn set, so the numerator can never pass the denominator. Value divides them as a
 * decimal, Denominator exposes the hand count, and Clone returns an empty instance for a fresh
 * aggregation.
 */
using SelvoLio.HM3;
using LeakBusterCommon;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Share of turn bets after the opponent skipped a continuation bet, when
    /// FirstThreebetPositionType is NoPositionType (no 3-bet).
    /// </summary>
    public class StatTurnBetAfterMissedCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Counted per hand, not per action, and only ever incremented.
        /// </summary>
        private int _turn_bet_after_flop_cbet_heads_up_denom = 0;
        private int _turn_bet_after_flop_cbet_heads_up_num = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Either branch qualifies: the in-position test uses the turn continuation-bet flag,
            // while the out-of-position test uses the flop flag. Each branch also requires
            // NoPositionType. One hand adds at most one to the denominator even if both
            // branches hold.
            if ((playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType) || ((playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)))
            {
                Interlocked.Increment(ref _turn_bet_after_flop_cbet_heads_up_denom);
                // Nested inside the qualifying branch, so a turn bet in a non-qualifying hand is
                // not counted at all.
                if (playerhand.BetTurn)
                {
                    Interlocked.Increment(ref _turn_bet_after_flop_cbet_heads_up_num);
                }
            }

            
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "T Bet Mssd CBet RPot"; }
        }


        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn Bet missed flop c-Bet raised pot"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnBetMissedCBetRP"; }

        }

              

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsMissedCbet; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            // Shares the x202 sort key entry with the two out-of-position missed continuation-bet
            // stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x202; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Turn Bet After Flop c-Bet Raised Pot"); }
        }

        public override string MouseOverText
        {
            // Returns an empty string, so unlike the plain turn stats no raw counts are shown on
            // hover.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (""); }

        }


        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                
                // Example: 4 qualifying hands with 1 turn bet give 0.25. No qualifying hands give
                // decimal.MinValue as the no-data value.
                return (_turn_bet_after_flop_cbet_heads_up_denom > 0) ? (decimal)_turn_bet_after_flop_cbet_heads_up_num * 1.0m / (decimal)_turn_bet_after_flop_cbet_heads_up_denom : decimal.MinValue; 
                                
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _turn_bet_after_flop_cbet_heads_up_denom;

            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }// override show decimal places correctly as percentages
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with both counters at zero.
            return new StatTurnBetAfterMissedCBetRaisedPot();
        }
    }
}
