/*
 * Counts, for one player, how often they bet after the hand flags that an opponent checked a flop
 * or turn continuation-bet spot in a 3-bet pot while the player was out of position.
 * ProcessPlayerHand is fed one hand at a time and bumps two counters atomically. Value turns those
 * counters into a ratio, and Denominator exposes the opportunity count. A single hand can add up
 * to two opportunities, one for the flop spot and one for the turn spot. A bet is only counted
 * together with its opportunity, so betCount never exceeds opportunityCount.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalBetAfterMissedCBet3BPotOOP : StatBase
    {
        /// <summary>
        /// Number of flagged spots seen across all hands. Value divides by it, and Denominator
        /// reports it.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Bets made in those spots. It is only incremented right after opportunityCount, so it
        /// stays between 0 and opportunityCount.
        /// </summary>
        private int betCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with no first 3-bet position type add nothing to either counter.
            if (playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
                return;

            // A flagged flop spot is scored by BetTurn, not by a flop bet.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
            {
                Interlocked.Increment(ref this.opportunityCount);
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this.betCount);
            }

            // This check runs whatever the flop block did. If a hand has both spots flagged,
            // BetTurn false and BetRiver true, it adds 2 opportunities and 1 bet.
            if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
                return;

            Interlocked.Increment(ref this.opportunityCount);
            if (!playerhand.BetRiver)
                return;
            Interlocked.Increment(ref this.betCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357004);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(198834);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357086);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(199202);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357160);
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
                // Multiplying by the decimal 10 with scale 1, which is 1.0, makes the arithmetic
                // decimal, so the result is a fraction. For example, 3 bets over 8 opportunities
                // gives 0.375.
                if (opportunityCount > 0)
                    return (decimal)this.betCount * new decimal(10, 0, 0, false, (byte)1) / (decimal)this.opportunityCount;
                // With zero opportunities this returns decimal.MinValue (all 96 bits set, negative
                // sign) instead of dividing by zero.
                return new decimal(-1, -1, -1, true, (byte)0);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (object)this.opportunityCount;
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

        /// <summary>
        /// Returns a new instance with both counters at zero, so counts gathered so far are not
        /// copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return (object)new StatTotalBetAfterMissedCBet3BPotOOP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalBetAfterMissedCBet3BPotOOP()
        {
        }
    }
}
