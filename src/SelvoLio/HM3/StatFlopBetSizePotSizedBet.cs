/*
 * Computes what share of the player's flop bets were close to the full pot, by comparing
 * FlopBetAmountInCents with PotSizeAfterPreFlopInCents. Every hand with BetFlop set raises _Flops.
 * Bets above 85% and at most 105% of that pot also raise _PotSizedFlops. Value is the ratio of the
 * two counters.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetSizePotSizedBet : StatBase
    {
        #region Fields
        /// <summary>
        /// All flop bets seen; the denominator of Value.
        /// </summary>
        private int _Flops;
        /// <summary>
        /// Flop bets inside the pot-sized band.
        /// </summary>
        private int _PotSizedFlops;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a flop bet are ignored entirely.
            if (!playerhand.BetFlop) return;

            System.Threading.Interlocked.Increment(ref _Flops);
            // With a 1000-cent pot, bets from 851 to 1050 qualify; 850 belongs to the
            // three-quarters band and 1051 to the overbet band, so adjacent bands share their
            // edges without overlap.
            if (playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreFlopInCents * 0.85 && playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreFlopInCents * 1.05)
            {
                System.Threading.Interlocked.Increment(ref _PotSizedFlops);
            }
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop Pot Size";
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
                return $"{nameof(StatFlopBetSizePotSizedBet)}";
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
                return $"Percentage of time player bet roughly equal to or more than pot size when player bet.";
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
                // E.g. 3 pot-sized bets out of 12 flop bets give 0.25; with no flop bets,
                // Decimal.MinValue is returned.
                return _Flops > 0 ? (Decimal)_PotSizedFlops * 1.0m / (Decimal)_Flops : Decimal.MinValue;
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
            // The clone starts with zero counts.
            return new StatFlopBetSizePotSizedBet();
        }
        #endregion
    }
}
