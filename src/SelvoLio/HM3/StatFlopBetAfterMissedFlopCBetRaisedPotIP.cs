/*
 * Counts, over the hands passed to ProcessPlayerHand, how often the player bet the flop when
 * OpponentCheckedFlopContinuationBetAndPlayerIsInPosition is set and FirstThreeBetPositionType is
 * 0. That makes it the counterpart of the 3-bet version, which takes the non-zero cases. Each
 * qualifying hand raises an opportunity counter, and a flop bet also raises a bet counter. Value
 * is their ratio and Denominator is the opportunity count.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFlopBetAfterMissedFlopCBetRaisedPotIP : StatBase
    {
        #region Fields
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand; this is the denominator of Value.
        /// </summary>
        private int _AfterMissedFlopCBetsRaisedPotIP;
        /// <summary>
        /// Qualifying hands in which the player also bet the flop; it is raised only after the
        /// counter above, so it never exceeds it.
        /// </summary>
        private int _BetAfterMissedFlopCBetsRaisedPotIP;
        #endregion

        #region Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.SawFlop) return;
            if (!playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition) return;
            // Any non-zero FirstThreeBetPositionType means a 3-bet pot and is left to the 3-bet
            // stat, so each spot lands in exactly one of the two.
            if (playerhand.FirstThreeBetPositionType != 0) return;

            //The opponent checked flop continuation bet and player is in position and pot is raised (not 3-bet)

            System.Threading.Interlocked.Increment(ref _AfterMissedFlopCBetsRaisedPotIP);
            // Non-betting hands have already been counted as opportunities, so they pull the ratio
            // down; both increments are atomic through Interlocked.
            if (!playerhand.BetFlop) return;
            System.Threading.Interlocked.Increment(ref _BetAfterMissedFlopCBetsRaisedPotIP);
        }
        #endregion

        #region Properties
        public override string Header
        {
            get
            {
                return $"Flop B vs x-CB IP Raised";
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
                return $"{nameof(StatFlopBetAfterMissedFlopCBetRaisedPotIP)}";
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
                return $"Percentage of times player Bet the Flop on average when the Pot was Raised (Not 3-Bet), Player was In Position, and The Opponent Checked Flop Continuation Bet.";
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
                // Returns a 0-to-1 fraction, e.g. 5 bets in 20 opportunities gives 0.25;
                // Decimal.MinValue marks the case of no opportunities, so there is no division by
                // zero.
                return _AfterMissedFlopCBetsRaisedPotIP > 0 ? (Decimal)_BetAfterMissedFlopCBetsRaisedPotIP * 1.0m / (Decimal)_AfterMissedFlopCBetsRaisedPotIP : Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _AfterMissedFlopCBetsRaisedPotIP;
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
            // A fresh instance with zeroed counters is returned, not a copy of the current
            // tallies.
            return new StatFlopBetAfterMissedFlopCBetRaisedPotIP();
        }
        #endregion
    }
}
