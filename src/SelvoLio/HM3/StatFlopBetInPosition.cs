/*
 * Measures how often the player bet rather than checked on flops where InPositionOnFlop is set.
 * Each such hand raises exactly one of two counters, depending on whether it bet or checked. Value
 * is bets over the sum of both, and Denominator reports that sum.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetInPosition : StatBase
    {
        #region Fields
        /// <summary>
        /// Flops played in position where BetFlop was set.
        /// </summary>
        private int _BetFlopInPosition;
        /// <summary>
        /// Flops played in position where the player checked and BetFlop was not set.
        /// </summary>
        private int _CheckFlopInPosition;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.InPositionOnFlop) return;

            // BetFlop is tested first, so a hand with both flags set counts only as a bet; hands
            // with neither flag are skipped and change neither counter.
            if (playerhand.BetFlop)
            {
                System.Threading.Interlocked.Increment(ref _BetFlopInPosition);
            }
            else if (playerhand.CheckFlop)
            {
                System.Threading.Interlocked.Increment(ref _CheckFlopInPosition);
            }
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop Bet IP";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return $"Percentage of times player Bet the Flop on average when the Flop activity Allowed them to Check or Bet (Both In Position).";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "" + _BetFlopInPosition.ToString() + " Hands Bet When In Position, " + _CheckFlopInPosition.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // The denominator is bets plus checks, e.g. 4 bets and 6 checks give 4 / 10 = 0.4;
                // if both are zero, Decimal.MinValue is returned instead of dividing by zero.
                return _BetFlopInPosition + _CheckFlopInPosition > 0 ? (Decimal)_BetFlopInPosition * 1.0m / (Decimal)(_BetFlopInPosition + _CheckFlopInPosition) : Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _BetFlopInPosition + _CheckFlopInPosition;
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Flop;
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

        public override string SearchTerms
        {
            get
            {
                return $"{nameof(HM3PlayerHand.InPositionOnFlop)}";
            }
        }

        #endregion

        #region Public Methods
        public override object Clone()
        {
            // Returns a new instance whose counters start at zero.
            return new StatFlopBetInPosition();
        }
        #endregion
    }
}
