/*
 * Measures how often a player goes on to bet the river after the flop action string begins with a
 * bet and the turn string begins with a check. ProcessPlayerHand classifies each hand by the first
 * character of the three action strings and bumps two counters. The remaining properties describe
 * the stat and turn those counters into a ratio.
 */
using SelvoLio.HM3;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    // BetRiverAfterFlopBetTurnCheck Stat
    public class StatBetRiverAfterFlopBetTurnCheck : StatBase
    {
        /// <summary>
        /// Hands with a flop bet and a turn check whose river string began with either a bet or a
        /// check.
        /// </summary>
        private int opportunities;

        /// <summary>
        /// The subset of opportunities whose river string began with "B".
        /// </summary>
        private int riverBets;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the first character of each string is checked, so a flop string such as "BC"
            // still counts as a flop bet.
            if (!playerhand.FlopActionsString.StartsWith("B") || !playerhand.TurnActionsString.StartsWith("X"))
            {
                return;
            }
            // A river string starting with anything other than "B" or "X", including an empty one,
            // leaves both counters unchanged, so such hands are not opportunities.
            if (!playerhand.RiverActionsString.StartsWith("B"))
            {
                if (!playerhand.RiverActionsString.StartsWith("X"))
                {
                    return;
                }
                // A river check counts as a chance to bet that was not taken.
                opportunities++;
                return;
            }
            // On a river bet both counters move together, which keeps riverBets no greater than
            // opportunities.
            opportunities++;
            riverBets++;
        }

        public override string Header
        {
            get
            {
                return "B start + XB end %";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "bet-bet-check percentage river after flop bet turn check";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Bet River After Flop Bet Turn Check";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.River;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0008-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage of the time Bet River after Flop Bet, Turn Check";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return string.Concat(new object[]
                {
                    "Counts where Flop Bet, Turn Check : ",
                    opportunities,
                    "\rThat also Bet the River : ",
                    riverBets
                });
            }
        }

        public override object Value
        {
            get
            {
                // The multiplier 1.0 gives riverBets over opportunities, so 2 bets in 8
                // opportunities give 0.25. decimal.MinValue marks the case with no data.
                return opportunities > 0 ? (decimal)riverBets * new decimal(10, 0, 0, false, 1) / (decimal)opportunities : new decimal(-1, -1, -1, true, 0);
            }
        }

        public override object Denominator
        {
            get
            {
                return opportunities;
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

        public override object Clone()
        {
            return new StatBetRiverAfterFlopBetTurnCheck();
        }
    }
}
