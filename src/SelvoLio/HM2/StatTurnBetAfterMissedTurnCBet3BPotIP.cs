/*
 * Computes, for each player, how often the player bets the turn out of the hands where
 * OpponentCheckedTurnContinuationBetAndPlayerIsInPosition is set and a first 3-bet position is
 * recorded. ProcessPlayerHand is called once per hand and bumps two counters: opportunities when
 * both conditions hold, and successes when BetTurn is also true. A success is only counted after
 * the opportunity for the same hand, so successes never exceed opportunities. Value divides the
 * two as a decimal fraction, and Denominator exposes the opportunity count. Clone yields a fresh
 * instance with zeroed counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetAfterMissedTurnCBet3BPotIP : StatBase
    {
        /// <summary>
        /// Hands that met both entry conditions of ProcessPlayerHand; this is the divisor of Value
        /// and the result of Denominator.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// The opportunity hands in which the player also bet the turn.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The enum is cast to short to match the property's type. A hand that lacks the
            // in-position flag or has no 3-bet position changes neither counter.
            if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition || playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
            {
                return;
            }
            // Interlocked.Increment makes each add atomic, so concurrent calls on one instance do
            // not lose counts.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            // An opportunity without a turn bet stays only in the divisor, which lowers Value.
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
                return "T- Bet - vs Check after missed c-Bet I&gt; 3bet";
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
                return "TurnBetAfterMissedFlopContinuationBetInPosition3BetPot";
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
                return "Number of hands where villain checks back the turn after having missed the flop continuation bet and hero is in position on turn as a % of all turns in 3-bet pots when hero bets the river";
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
                // With no opportunities the getter returns decimal.MinValue instead of dividing by
                // zero.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 3 turn bets out of 12 opportunities give 3 / 12 = 0.25m. The 1.0m
                // factor keeps the arithmetic in decimal.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returned as a boxed int, while Value returns a boxed decimal.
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
            // Returns a new instance whose counters start at zero; counts gathered so far are not
            // carried over.
            return new StatTurnBetAfterMissedTurnCBet3BPotIP();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetAfterMissedTurnCBet3BPotIP()
        {
        }
    }
}
