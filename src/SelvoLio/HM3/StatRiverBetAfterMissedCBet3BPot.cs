/*
 * Tallies how often the player bets the river after the opponent checked instead of continuing a
 * continuation bet, in pots where FirstThreeBetPositionType is nonzero. Two situations qualify: a
 * checked river cbet with the player in position, and a checked turn cbet with the player out of
 * position. ProcessPlayerHand updates the two counters for each hand. Value and Denominator read
 * those counters, and the other properties return fixed labels and grouping data. Clone gives a
 * fresh instance with zeroed counters, so totals are never carried over.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedCBet3BPot : StatBase
    {
        /// <summary>
        /// Number of qualifying hands, used as the denominator. Each rise in oopCBetStillThere
        /// comes with a rise here in the same block, so this count is never below it.
        /// </summary>
        private int oopCBet3BPots;
        private int oopCBetStillThere;

        /// <summary>
        /// The two blocks are checked on their own rather than as else-if, so a hand with both
        /// flags set is counted once by each block. Interlocked.Increment keeps the counts whole if
        /// several threads pass hands to the same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                if (playerhand.FirstThreeBetPositionType != 0)
                {
                    Interlocked.Increment(ref this.oopCBet3BPots);
                    // The river bet is tested only after the hand has been added to the
                    // denominator, which keeps the numerator a subset of it.
                    if (playerhand.BetRiver)
                    {
                        Interlocked.Increment(ref this.oopCBetStillThere);
                    }
                }
            }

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
                return "RBa3BPot";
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
                return "River Bet After Missed Cbet 3B Pot";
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
                return "River Bet after opponent4 checks Cbet1 or Cbet2 on one barreled 3B pot";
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
                // Multiplying by 1.0M first makes this a decimal division, so int truncation
                // cannot turn every ratio below 1 into 0. For example, 3 river bets in 8
                // qualifying hands gives 0.375. With no qualifying hands it returns
                // decimal.MinValue and never divides by zero.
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
            // Builds a new instance with zeroed counters instead of copying the current totals.
            return new StatRiverBetAfterMissedCBet3BPot();
        }
    }
}
