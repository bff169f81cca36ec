/*
 * Measures how often the player bets the river when in position after the opponent checked a river
 * continuation bet, in pots with a nonzero FirstThreeBetPositionType. It is the in-position half
 * of the combined 3B-pot stat, with a single trigger. ProcessPlayerHand raises the denominator for
 * each qualifying hand and the numerator when BetRiver is also set. Value returns the fraction,
 * Denominator the hand count, and Clone a zeroed instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedRiverCBet3BPotIP : StatBase
    {
        /// <summary>
        /// Qualifying in-position hands in 3B pots, the denominator of Value.
        /// </summary>
        private int ipCBet3BPots;
        /// <summary>
        /// River bets within those hands. It never exceeds ipCBet3BPots because it is raised only
        /// after that counter.
        /// </summary>
        private int ipCBetStillThere;

        /// <summary>
        /// The hand must meet the checked-river-cbet-in-position flag and have a nonzero
        /// FirstThreeBetPositionType before it is counted at all. Atomic increments keep the totals
        /// right under concurrent calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                if (playerhand.FirstThreeBetPositionType != 0)
                {
                    Interlocked.Increment(ref this.ipCBet3BPots);
                    if (playerhand.BetRiver)
                    {
                        Interlocked.Increment(ref this.ipCBetStillThere);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RBRCB3BPotIP";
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
                return "River Bet After Missed River Cbet 3B Pot IP";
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
                return "River Bet after opponent3 checks Cbet on a 3B pot where you were in position";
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
                // The 1.0M factor forces decimal division. For example, 1 bet in 4 hands gives
                // 0.25 rather than the int result 0. A zero denominator yields decimal.MinValue.
                return this.ipCBet3BPots > 0 ? 1.0M * this.ipCBetStillThere / this.ipCBet3BPots : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ipCBet3BPots;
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
            // Gives a new instance with both counters at zero, not a copy of this one.
            return new StatRiverBetAfterMissedRiverCBet3BPotIP();
        }
    }
}
