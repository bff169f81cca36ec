/*
 * Counts how often the player, out of position, bets the river after the opponent checked a turn
 * continuation bet, in pots with a nonzero FirstThreeBetPositionType. It is the out-of-position
 * half of the combined 3B-pot stat. ProcessPlayerHand raises the qualifying count and, when
 * BetRiver is set, the bet count. Value and Denominator read those two fields, and Clone resets
 * them by building a new object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedTurnCBet3BPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying out-of-position hands in 3B pots, the denominator of Value.
        /// </summary>
        private int oopCBet3BPots;
        /// <summary>
        /// Qualifying hands where the player bet the river, raised only after oopCBet3BPots, so it
        /// never exceeds it.
        /// </summary>
        private int oopCBetStillThere;

        /// <summary>
        /// The trigger is a checked turn cbet, but the outcome counted is a bet on the river, so
        /// the turn check alone is enough to enter the denominator. Atomic increments guard against
        /// lost updates from parallel callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
            {
                if (playerhand.FirstThreeBetPositionType != 0)
                {
                    Interlocked.Increment(ref this.oopCBet3BPots);
                    if (playerhand.BetRiver)
                    {
                        Interlocked.Increment(ref this.oopCBetStillThere);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RBTCB3BP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River Bet After Missed Turn Cbet 3B Pot";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsMissedCbet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "1189HITK29";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River Bet after opponent3 checks Cbet on a one barreled 3B pot where you were out of position";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The decimal factor keeps the fraction. For example, 5 bets in 20 hands gives
                // 0.25. If no hand qualified it returns decimal.MinValue rather than dividing by
                // zero.
                return this.oopCBet3BPots > 0 ? 1.0M * this.oopCBetStillThere / this.oopCBet3BPots : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.oopCBet3BPots;
            }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a zeroed instance of the same stat rather than a copy.
            return new StatRiverBetAfterMissedTurnCBet3BPotOOP();
        }
    }
}
