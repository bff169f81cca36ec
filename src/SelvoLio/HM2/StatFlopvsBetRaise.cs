using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopvsBetRaise : StatBase
    {
        /// <summary>
        /// Opportunities this player had to raise
        /// </summary>
        private int m_OpportunitiesToRaiseFlopFacingBet = 0;

        /// <summary>
        /// Number of times this player chose to raise
        /// </summary>
        private int m_TimesRaisedOnFlopFacingBet = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // looking at flop facing bet
            if (playerhand.FlopFacingBet == false)
            {
                return;
            }

            // When the player checked, the needed raise is their second flop raise, otherwise
            // their first. If stack sizes made that raise impossible, the hand is skipped, so an
            // all-in bet does not count as a missed raise.
            if ((playerhand.CheckFlop && playerhand.NoFlopSecondRaisePossibleDueToStackSizes == true) || 
                (!playerhand.CheckFlop && playerhand.NoFlopFirstRaisePossibleDueToStackSizes == true))
            {
                return;
            }

            // Counted only after both filters, so the opportunity count excludes hands where
            // raising could not happen.
            Interlocked.Increment(ref m_OpportunitiesToRaiseFlopFacingBet);

            if (playerhand.FlopFacingBetRaise == false)
            {
                return;
            }
            // Only reached when the player faced a bet, could raise and did raise.
            Interlocked.Increment(ref m_TimesRaisedOnFlopFacingBet);
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "BvB"; // BvB
            }
        }

        /// <summary>
        /// Default search criteria
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// User statistic name
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "Flop Raise vs Bet"; // Flop Raise vs Bet
            }
        }

        /// <summary>
        /// Category of statistic
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.Flop;
            }
        }

        /// <summary>
        /// Sortable in properties window
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                return "22";
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Raise vs Bet"; // Flop Raise vs Bet
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "Opportunities to Raise = " + m_OpportunitiesToRaiseFlopFacingBet.ToString() + "\nTimes Raised on Flop Call = " + m_TimesRaisedOnFlopFacingBet.ToString();
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {

                // Returns the fraction: 2 raises out of 8 opportunities gives 0.25. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero, so this
                // value means there is no data.
                return m_OpportunitiesToRaiseFlopFacingBet > 0 ? ((decimal)m_TimesRaisedOnFlopFacingBet * 1.0M) / (decimal)m_OpportunitiesToRaiseFlopFacingBet : decimal.MinValue;
            }
        }

        /// <summary>
        /// Denominator
        /// </summary>
        public override object Denominator
        {
            get
            {
                // The sample size behind the value, after the stack-size filter.
                return m_OpportunitiesToRaiseFlopFacingBet;
            }
        }

        /// <summary>
        /// Aggregation type for data
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        /// <summary>
        /// Data Type
        /// </summary>
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone starts with both counters at zero and does not copy the tallies.
            return new StatFlopvsBetRaise();
        }
    }
}
