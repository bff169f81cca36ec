using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// How often a player folds on Flop facing Bet
    /// </summary>
    public class StatFlopvsBetFold : StatBase
    {
        /// <summary>
        /// Opportunities this player had to fold in this situation
        /// </summary>
        private int m_OpportunitiesToFoldFlopFacingBet = 0;

        /// <summary>
        /// How often this player folded in this situation
        /// </summary>
        private int m_TimesFoldedOnFlopFacingBet = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player never faced a flop bet are not counted at all, so they add to
            // neither the opportunities nor the folds.
            if (playerhand.FlopFacingBet == false)
            {
                return;
            }

            // The opportunity is counted before the fold check, so every counted fold is also a
            // counted opportunity and the ratio stays between 0 and 1.
            Interlocked.Increment(ref m_OpportunitiesToFoldFlopFacingBet);

            if (playerhand.FlopFacingBetFold == false)
            {
                return;
            }
            // Only reached when the player both faced a bet and folded to it.
            Interlocked.Increment(ref m_TimesFoldedOnFlopFacingBet);
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "BvF"; // BvF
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
                return "Flop Fold vs Bet"; // Flop Fold vs Bet 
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
                return "21";
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Fold vs Bet"; // Flop Fold vs Bet
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "Opportunities to Fold = " + m_OpportunitiesToFoldFlopFacingBet.ToString() + "\nFolded On Flop Fold vs Bet = " + m_TimesFoldedOnFlopFacingBet.ToString();
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {

                // Returns the fraction, not a percentage: 3 folds out of 12 opportunities gives
                // 0.25. With no opportunities it returns decimal.MinValue instead of dividing by
                // zero, so callers must treat that value as having no data.
                return m_OpportunitiesToFoldFlopFacingBet > 0 ? ((decimal)m_TimesFoldedOnFlopFacingBet * 1.0M) / (decimal)m_OpportunitiesToFoldFlopFacingBet : decimal.MinValue;
            }
        }

        /// <summary>
        /// Denominator
        /// </summary>
        public override object Denominator
        {
            get
            {
                // Returned as a boxed int, the sample size behind the value.
                return m_OpportunitiesToFoldFlopFacingBet;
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
            return new StatFlopvsBetFold();
        }
    }
}
