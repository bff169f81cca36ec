/*
 * Gives the river-bet rate for the player in position after the opponent checked a river
 * continuation bet, only in hands whose FirstThreeBetPositionType is 0. It mirrors the 3B-pot
 * in-position stat with the pot test reversed. Each processed hand can raise the qualifying count
 * and, if BetRiver is set, the bet count. Value divides them, Denominator returns the qualifying
 * count, and the rest is fixed metadata.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetAfterMissedRiverCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands, the denominator of Value.
        /// </summary>
        private int ipCBetRaisedPots;
        /// <summary>
        /// River bets among the qualifying hands, always counted after ipCBetRaisedPots so it stays
        /// no greater than it.
        /// </summary>
        private int ipCBetRaisedPotStillThere;

        /// <summary>
        /// A hand must meet both the in-position checked-river-cbet flag and
        /// FirstThreeBetPositionType == 0. Hands with any other value of FirstThreeBetPositionType
        /// are ignored here. The increments are atomic, so instances can be fed from several
        /// threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                if (playerhand.FirstThreeBetPositionType == 0)
                {
                    Interlocked.Increment(ref this.ipCBetRaisedPots);
                    if (playerhand.BetRiver)
                    {
                        Interlocked.Increment(ref this.ipCBetRaisedPotStillThere);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RBaRCBRPIP";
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
                return "River Bet After Missed River Cbet Raised Pot IP";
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
                return "River Bet after opponent3 checks Cbet on a raised pot where you were in position";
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
                // Decimal division avoids int truncation. For example, 7 bets in 10 hands gives
                // 0.7. With zero qualifying hands the result is decimal.MinValue instead of a
                // division by zero.
                return this.ipCBetRaisedPots > 0 ? 1.0M * this.ipCBetRaisedPotStillThere / this.ipCBetRaisedPots : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ipCBetRaisedPots;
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
            // New instance, counters starting at zero.
            return new StatRiverBetAfterMissedRiverCBetRaisedPotIP();
        }
    }
}
