/*
 * Computes what share of the player's flop bets were about half the pot, by comparing
 * FlopBetAmountInCents with PotSizeAfterPreFlopInCents. Every hand with BetFlop set raises _Flops.
 * Hands whose bet is above 45% and at most 60% of that pot also raise _HalfPotFlops. Value is the
 * ratio of the two, and the sibling bet-size stats use neighbouring bands over the same
 * denominator.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetSizeHalfPot : StatBase
    {
        #region Fields
        /// <summary>
        /// Every flop bet seen; the denominator of Value.
        /// </summary>
        private int _Flops;
        /// <summary>
        /// Flop bets that fell inside the half-pot band.
        /// </summary>
        private int _HalfPotFlops;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a flop bet are not counted anywhere, so the stat describes sizing
            // only.
            if (!playerhand.BetFlop) return;

            System.Threading.Interlocked.Increment(ref _Flops);
            // The int is multiplied by a double, so the bounds are compared as doubles; e.g. with
            // a pot of 1000 cents, bets of 451 to 600 count, 450 does not, and bets from 601 to
            // 700 fall in no sibling band.
            if (playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreFlopInCents * 0.45 && playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreFlopInCents * 0.6)
            {
                System.Threading.Interlocked.Increment(ref _HalfPotFlops);
            }
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop Half Pot";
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
                return $"{nameof(StatFlopBetSizeHalfPot)}";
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
                return $"Percentage of time player bet roughly half of pot size when player bet.";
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
                // E.g. 2 half-pot bets out of 8 flop bets give 0.25; with no flop bets,
                // Decimal.MinValue is returned.
                return _Flops > 0 ? (Decimal)_HalfPotFlops * 1.0m / (Decimal)_Flops : Decimal.MinValue;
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
            // The copy starts empty; counts are not carried over.
            return new StatFlopBetSizeHalfPot();
        }
        #endregion
    }
}
