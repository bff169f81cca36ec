/*
 * Works out the player's river-bet rate after an opponent's missed continuation bet, restricted to
 * hands where FirstThreeBetPositionType is 0. It is the same pair of triggers as the 3B-pot
 * variant with the opposite pot test: a checked river cbet while in position, or a checked turn
 * cbet while out of position. Each call to ProcessPlayerHand can raise the qualifying count and
 * the river-bet count. Value turns the two counts into a fraction, Denominator reports the
 * qualifying count, and Clone starts over at zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Qualifying hands, shared by both trigger blocks below. Value divides by this count.
        /// </summary>
        private int oopCBetRaisedPots;
        /// <summary>
        /// Qualifying hands in which the player also bet the river. It is raised only inside a
        /// block that has already raised oopCBetRaisedPots.
        /// </summary>
        private int oopCBetRaisedPotStillThere;

        /// <summary>
        /// A FirstThreeBetPositionType of exactly 0 selects these hands, and any other value is
        /// left to the 3B-pot stats. The two triggers are tested on their own, so a hand that meets
        /// both adds to the counts twice. Increments are atomic so that parallel callers do not
        /// lose counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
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
                return "RBaCBetRP";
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
                return "River Bet After Missed Cbet Raised Pot";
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
                return "River Bet after opponent4 checks Cbet1 or Cbet2 on a raised pot";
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
                // Decimal ratio of bets to qualifying hands. For example, 2 of 5 gives 0.4. If
                // nothing qualified it returns decimal.MinValue, which keeps the division from
                // running on zero.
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
            // Returns a blank copy: same type, counters at zero.
            return new StatRiverBetAfterMissedCBetRaisedPot();
        }
    }
}
