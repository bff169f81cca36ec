/*
 * Measures how often the player bets when an opponent checks instead of continuation-betting, with
 * the player in position, in hands where a first three-bet position is recorded. Flop, turn and
 * river are tested independently, so one hand can add up to three opportunities and three bets.
 * ProcessPlayerHand fills the two counters, Value divides them, and Denominator exposes the
 * opportunity total. MouseOverText is empty for this stat, and Clone starts a new, zeroed tally.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatTotalBetAfterMissedCBet3BPotIP : StatBase
    {
        /// <summary>
        /// Street-level opportunities summed over all hands, not a hand count. A hand that
        /// qualifies on flop and turn adds 2.
        /// </summary>
        private int totalMissedCBetOpportunitiesIP;

        /// <summary>
        /// Bets made on those qualifying streets; never more than the opportunity count.
        /// </summary>
        private int totalMissedCBetIP;

        /// <summary>
        /// Each street needs three things: the player saw it, the opponent's continuation-bet check
        /// with the player in position is flagged for it, and FirstThreebetPositionType is not
        /// NoPositionType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Flop test. Its result does not gate the turn or river tests below.
            if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
            {
                // Interlocked keeps increments atomic when hands are processed concurrently.
                Interlocked.Increment(ref this.totalMissedCBetOpportunitiesIP);
                if (playerhand.BetFlop)
                {
                    Interlocked.Increment(ref this.totalMissedCBetIP);
                }
            }
            // Turn test, independent of whether the flop qualified.
            if (playerhand.SawTurn && playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref this.totalMissedCBetOpportunitiesIP);
                if (playerhand.BetTurn)
                {
                    Interlocked.Increment(ref this.totalMissedCBetIP);
                }
            }
            // The river test is inverted into an early return. That is the same as the if-blocks
            // above, because nothing follows it in the method.
            if (!playerhand.SawRiver || !playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition || playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
            {
                return;
            }
            // Example: a hand qualifying on flop and river where the player bets only the river
            // adds 2 opportunities and 1 bet.
            Interlocked.Increment(ref this.totalMissedCBetOpportunitiesIP);
            if (!playerhand.BetRiver)
            {
                return;
            }
            Interlocked.Increment(ref this.totalMissedCBetIP);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "?bafter3bpotvsMissedCbetIP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "cb";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return " Total Bet% After Missed Cbet (3b Pot) IP ";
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
                return "63202";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Total Bet% After Missed Cbet by Hero OOP after 3b pot IP";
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
                // Example: 3 bets over 10 street opportunities gives 0.3. With no opportunities,
                // decimal.MinValue is returned and nothing is divided.
                return (this.totalMissedCBetOpportunitiesIP > 0) ? ((decimal)this.totalMissedCBetIP * 1.0m / (decimal)this.totalMissedCBetOpportunitiesIP) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The street-level opportunity total, boxed as an int.
                return this.totalMissedCBetOpportunitiesIP;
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
        public override object Clone()
        {
            // The clone starts from zero on both counters; this instance's totals are not copied.
            return new StatTotalBetAfterMissedCBet3BPotIP();
        }
    }
}
