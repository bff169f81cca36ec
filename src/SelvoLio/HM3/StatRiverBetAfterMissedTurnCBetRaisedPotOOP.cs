/*
 * Tracks the player's river-bet rate when out of position after the opponent checked a turn
 * continuation bet, in hands whose FirstThreeBetPositionType is 0. It pairs with the 3B-pot
 * out-of-position stat, which takes the nonzero cases. ProcessPlayerHand updates the qualifying
 * and river-bet counters, and Value divides them. Denominator exposes the qualifying count, and
 * Clone yields a fresh stat with zero counts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedTurnCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands, the denominator of Value.
        /// </summary>
        private int oopCBetRaisedPots;
        /// <summary>
        /// River bets among qualifying hands. It is raised only inside the block that has just
        /// raised oopCBetRaisedPots.
        /// </summary>
        private int oopCBetRaisedPotStillThere;

        /// <summary>
        /// Both conditions are needed: the out-of-position checked-turn-cbet flag and
        /// FirstThreeBetPositionType == 0. Hands meeting only the first are counted by the 3B-pot
        /// stat instead. Interlocked.Increment keeps the counts right across threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
            {
                if (playerhand.FirstThreeBetPositionType == 0)
                {
                    Interlocked.Increment(ref this.oopCBetRaisedPots);
                    if (playerhand.BetRiver)
                    {
                        Interlocked.Increment(ref this.oopCBetRaisedPotStillThere);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RBTCBRPOOP";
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
                return "River Bet After Missed Turn Cbet Raised Pot OOP";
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
                return "River Bet after opponent3 checks Cbet1 on a raised pot where you were out of position";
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
                // For example, 3 bets in 12 hands gives 0.25 because the 1.0M factor makes the
                // division decimal. An empty denominator returns decimal.MinValue.
                return this.oopCBetRaisedPots > 0 ? 1.0M * this.oopCBetRaisedPotStillThere / this.oopCBetRaisedPots : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.oopCBetRaisedPots;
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
            // Creates a new instance whose counters begin at zero.
            return new StatRiverBetAfterMissedTurnCBetRaisedPotOOP();
        }
    }
}
