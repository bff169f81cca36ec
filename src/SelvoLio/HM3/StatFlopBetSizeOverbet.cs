/*
 * Computes what share of the player's flop bets exceeded the pot, by comparing
 * FlopBetAmountInCents with PotSizeAfterPreFlopInCents. Every hand with BetFlop set raises _Flops.
 * Bets above 105% of that pot also raise _OverBetFlops. Value is the ratio and Denominator the
 * total bet count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetSizeOverbet : StatBase
    {
        #region Fields
        /// <summary>
        /// All flop bets seen; the denominator of Value.
        /// </summary>
        private int _Flops;
        /// <summary>
        /// Flop bets above the overbet threshold.
        /// </summary>
        private int _OverBetFlops;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands where the player bet the flop take part.
            if (!playerhand.BetFlop) return;

            System.Threading.Interlocked.Increment(ref _Flops);
            // The comparison is strict and done in double, so with a 1000-cent pot a 1050-cent bet
            // is not an overbet but 1051 is; 1050 falls in the pot-sized band instead, so the two
            // stats do not overlap.
            if (playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreFlopInCents * 1.05)
            {
                System.Threading.Interlocked.Increment(ref _OverBetFlops);
            }
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop Overbet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return $"{nameof(HM3PlayerHand.BetFlop)}";
            }
        }

        public override string UserStatname
        {
            get
            {
                return $"{nameof(StatFlopBetSizeOverbet)}";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.BetSize;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "RandomOrder";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return $"Percentage of time player bet more than pot size when player bet.";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "" + _Flops.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // E.g. 1 overbet in 10 flop bets gives 0.1; with no flop bets, Decimal.MinValue is
                // returned instead of dividing by zero.
                return _Flops > 0 ? (Decimal)_OverBetFlops * 1.0m / (Decimal)_Flops : Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _Flops;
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
                return StatDataTypes.Percentage;
            }
        }

        #endregion

        #region Public Methods
        public override object Clone()
        {
            // Returns an instance with both counters at zero.
            return new StatFlopBetSizeOverbet();
        }
        #endregion
    }
}
