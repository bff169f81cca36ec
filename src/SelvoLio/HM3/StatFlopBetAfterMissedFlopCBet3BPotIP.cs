/*
 * Counts, over the hands passed to ProcessPlayerHand, how often the player bet the flop when the
 * hand's OpponentCheckedFlopContinuationBetAndPlayerIsInPosition flag is set and
 * FirstThreeBetPositionType is non-zero. Each qualifying hand raises an opportunity counter, and a
 * flop bet also raises a second counter. Value divides the second counter by the first, and
 * Denominator reports the sample size. The counters only grow, so an instance accumulates for as
 * long as it lives.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetAfterMissedFlopCBet3BPotIP : StatBase
    {
        #region Fields
        /// <summary>
        /// Number of hands that passed all three filters in ProcessPlayerHand; this is the
        /// denominator of Value.
        /// </summary>
        private int _AfterMissedFlopCBets3BetPotIP;
        /// <summary>
        /// Hands among those opportunities in which the player bet the flop; it is only raised
        /// after the opportunity counter, so it can never exceed it.
        /// </summary>
        private int _BetAfterMissedFlopCBets3BetPotIP;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.SawFlop) return;
            if (!playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition) return;
            // A FirstThreeBetPositionType of 0 is taken as no 3-bet, so only non-zero values get
            // through; the raised-pot stat uses the opposite test, which splits the same spots
            // between the two.
            if (playerhand.FirstThreeBetPositionType == 0) return;

            //The opponent checked flop continuation bet and player is in position and pot is 3-bet

            System.Threading.Interlocked.Increment(ref _AfterMissedFlopCBets3BetPotIP);
            // The opportunity was already counted above, so hands where the player did not bet
            // still lower the percentage; Interlocked makes each increment atomic if hands are
            // processed on several threads.
            if (!playerhand.BetFlop) return;
            System.Threading.Interlocked.Increment(ref _BetAfterMissedFlopCBets3BetPotIP);
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop B vs x-CB IP 3-Bet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return $"{nameof(HM3PlayerHand.SawFlop)} && {nameof(HM3PlayerHand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)} && {nameof(HM3PlayerHand.FirstThreeBetPositionType)} != 0";
            }
        }

        public override string UserStatname
        {
            get
            {
                return $"{nameof(StatFlopBetAfterMissedFlopCBet3BPotIP)}";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsMissedCbet;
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
                return $"Percentage of times player Bet the Flop on average when the Pot was 3-Bet, Player was In Position, and The Opponent Checked Flop Continuation Bet.";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // Gives a fraction rather than a percentage, e.g. 3 bets in 12 opportunities
                // returns 0.25; with no opportunities it returns Decimal.MinValue instead of
                // dividing by zero.
                return _AfterMissedFlopCBets3BetPotIP > 0 ? (Decimal)_BetAfterMissedFlopCBets3BetPotIP * 1.0m / (Decimal)_AfterMissedFlopCBets3BetPotIP : Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _AfterMissedFlopCBets3BetPotIP;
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
            // The new instance starts with both counters at zero; the accumulated counts are not
            // copied.
            return new StatFlopBetAfterMissedFlopCBet3BPotIP();
        }
        #endregion
    }
}
