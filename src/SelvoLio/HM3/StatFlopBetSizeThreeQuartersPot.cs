/*
 * Computes what share of the player's flop bets were about three quarters of the pot, by comparing
 * FlopBetAmountInCents with PotSizeAfterPreFlopInCents. Every hand with BetFlop set raises _Flops.
 * Bets above 70% and at most 85% of that pot also raise _ThreeQuartersPotFlops. Value is the
 * ratio, and Denominator reports the total bet count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetSizeThreeQuartersPot : StatBase
    {
        #region Fields
        /// <summary>
        /// All flop bets seen; the denominator of Value.
        /// </summary>
        private int _Flops;
        /// <summary>
        /// Flop bets inside the three-quarters band.
        /// </summary>
        private int _ThreeQuartersPotFlops;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands where the player bet the flop are counted.
            if (!playerhand.BetFlop) return;

            System.Threading.Interlocked.Increment(ref _Flops);
            // Bounds are compared as doubles; with a 1000-cent pot, bets from 701 to 850 count,
            // and bets at or below 700 fall outside this band.
            if (playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreFlopInCents * 0.7 && playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreFlopInCents * 0.85)
            {
                System.Threading.Interlocked.Increment(ref _ThreeQuartersPotFlops);
            }
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop 3/4 Pot";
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
                return $"{nameof(StatFlopBetSizeThreeQuartersPot)}";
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
                return $"Percentage of time player bet roughly three quarters of pot size when player bet.";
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
                // E.g. 6 three-quarter bets out of 24 flop bets give 0.25; with no flop bets,
                // Decimal.MinValue is returned instead of dividing by zero.
                return _Flops > 0 ? (Decimal)_ThreeQuartersPotFlops * 1.0m / (Decimal)_Flops : Decimal.MinValue;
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
            // Returns a new instance with zeroed counters rather than copying the tallies.
            return new StatFlopBetSizeThreeQuartersPot();
        }
        #endregion
    }
}
