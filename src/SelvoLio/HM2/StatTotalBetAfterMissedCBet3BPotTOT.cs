/*
 * Extends the 3-bet-pot bet-after-checked-continuation-bet count to both positions. It combines
 * three in-position spots (flop, turn, river) with the two out-of-position spots that the OOP-only
 * stat also uses. ProcessPlayerHand checks each of the five flags on its own, so one hand can add
 * from zero up to five opportunities. Each bet increment sits inside its own opportunity block or
 * follows its own opportunity increment, so betCount never exceeds opportunityCount. Value and
 * Denominator read the two counters the same way as the OOP version.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalBetAfterMissedCBet3BPotTOT : StatBase
    {
        /// <summary>
        /// Total flagged spots over all hands, counting up to five per hand.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Bets matched to those spots. It only grows right after its paired opportunity increment.
        /// </summary>
        private int betCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with no first 3-bet position type are dropped before any flag is read.
            if (playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
                return;

            // In-position spots are scored by a bet on the same street: flop with BetFlop, turn
            // with BetTurn, river with BetRiver.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this.opportunityCount);
                if (playerhand.BetFlop)
                    Interlocked.Increment(ref this.betCount);
            }

            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this.opportunityCount);
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this.betCount);
            }

            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this.opportunityCount);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref this.betCount);
            }

            // Out-of-position spots are scored one street later: a flagged flop spot checks
            // BetTurn, and a flagged turn spot checks BetRiver.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
            {
                Interlocked.Increment(ref this.opportunityCount);
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this.betCount);
            }

            // This is the last block, written as early returns. A hand with the in-position flop
            // spot and the out-of-position turn spot flagged, BetFlop true and BetRiver false,
            // ends with 2 opportunities and 1 bet.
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357358);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357424);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357490);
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
                // The decimal 1.0 multiplier keeps the ratio a fraction. For example, 5 bets over
                // 20 opportunities gives 0.25.
                if (opportunityCount > 0)
                    return (decimal)this.betCount * new decimal(10, 0, 0, false, (byte)1) / (decimal)this.opportunityCount;
                // With no opportunities this returns decimal.MinValue instead of dividing by zero.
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
        /// Returns a fresh instance with zeroed counters, not a copy of this one's counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return (object)new StatTotalBetAfterMissedCBet3BPotTOT();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalBetAfterMissedCBet3BPotTOT()
        {
        }
    }
}
