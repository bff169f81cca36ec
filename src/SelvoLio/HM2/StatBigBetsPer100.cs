/*
 * Tracks a player's winnings in big bets, counting two big blinds as one big bet, and scales them
 * to a rate per 100 hands. ProcessPlayerHand counts each hand and adds its result to a running
 * double total. Value combines the total and the hand count into the rate.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    // BigBetsPer100 Stat
    public class StatBigBetsPer100 : StatBase
    {
        /// <summary>
        /// Running sum of NetAmountWon / HandBigBlindSize / 2 over all processed hands.
        /// </summary>
        private double totalBigBets;

        private int hands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every hand counts, whatever its result.
            System.Threading.Interlocked.Increment(ref hands);
            double oldSum;
            double newSum;
            // Interlocked offers no add for double. The loop reads the total, computes the new
            // sum, and retries CompareExchange until no other thread has changed the total in
            // between.
            do
            {
                oldSum = totalBigBets;
                // For example, a net win of 20 at a big blind of 2 is 10 big blinds, which is 5
                // big bets.
                newSum = oldSum + (double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize / 2.0;
            }
            while (oldSum != System.Threading.Interlocked.CompareExchange(ref totalBigBets, newSum, oldSum));
        }

        public override object Clone()
        {
            return new StatBigBetsPer100();
        }

        public override string Header
        {
            get
            {
                return "B100s";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Big Bets Per 100 Hands";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "B100s";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0011-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Number of big bets won per 100 hands";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Hands : " + hands.ToString() + "\rTotal Big Bets : " + totalBigBets.ToString("0.00");
            }
        }

        public override object Value
        {
            get
            {
                // The decimal (1000,0,0,false,1) is 100.0, so 5 big bets over 50 hands give 5 ×
                // 100.0 / 50 = 10.0. With no hands it returns decimal.MinValue.
                return this.hands > 0 ? (decimal)totalBigBets * new decimal(1000, 0, 0, false, 1) / (decimal)hands : new decimal(-1, -1, -1, true, 0);
            }
        }

        public override object Denominator
        {
            get
            {
                return hands;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.ColoredDecimal;
            }
        }

        /// <summary>
        /// Sorting uses decimal comparison, matching the decimal that Value returns in both
        /// branches.
        /// </summary>
        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Decimal;
            }
        }
    }
}
