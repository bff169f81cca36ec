/*
 * Computes how often the player bets the turn across two kinds of hands, both of which need a
 * recorded first 3-bet position. The first kind has
 * OpponentCheckedTurnContinuationBetAndPlayerIsInPosition set; the second has
 * OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition set. ProcessPlayerHand tests the
 * first kind, then the second, and adds one opportunity for a match, plus one success when BetTurn
 * is true. Value is successes over opportunities, Denominator is the opportunity count, and Clone
 * yields a fresh zeroed instance.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetAfterMissedTurnCBet3BPotTotal : StatBase
    {
        /// <summary>
        /// Hands that entered either branch of ProcessPlayerHand. At most one is added per hand,
        /// because the first branch returns before the second is tested.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// Opportunity hands in which the player bet the turn, whichever branch admitted them.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // First branch: the in-position turn flag plus a 3-bet position, compared through the
            // short cast of NoPositionType.
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
            {
                System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
                if (!playerhand.BetTurn)
                {
                    return;
                }
                System.Threading.Interlocked.Increment(ref this._PsuccessCounter);
                // This return stops a hand that also meets the second branch's condition from
                // being counted twice. Without it, such a hand would add two opportunities and up
                // to two successes.
                return;
            }
            // Reached only when the first branch did not match. The hand is skipped unless the
            // out-of-position flop flag is set and a 3-bet position is recorded.
            if (!playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition || playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
            {
                return;
            }
            // Atomic increment, as in the first branch, so concurrent calls keep both counters
            // consistent.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            if (!playerhand.BetTurn)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this._PsuccessCounter);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T- Bet - vs Check after missed c-Bet 3bet";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T-BET-IP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "TurnBetAfterMissedTurnContinuationBet3BetPot";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsMissedCbet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "1";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Number of hands where villain checks back the turn after having missed the flop continuation bet the turn and hero is in position on the turn as a % of all rivers in 3-bet pots when hero bets the turn";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // No opportunities yields decimal.MinValue rather than a division by zero.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: one hand per branch, the first with a turn bet and the second without,
                // gives 1 / 2 = 0.5m.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same count Value divides by, boxed as an int.
                return this._PopportunityCounter;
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
            // The new instance starts from zero and does not copy the counters.
            return new StatTurnBetAfterMissedTurnCBet3BPotTotal();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetAfterMissedTurnCBet3BPotTotal()
        {
        }
    }
}
