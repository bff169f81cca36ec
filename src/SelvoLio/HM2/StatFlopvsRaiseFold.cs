using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// How often a player folds on Flop facing Raise
    /// </summary>
    public class StatFlopvsRaiseFold : StatBase
    {
        /// <summary>
        /// Opportunities this player had to fold in this situation
        /// </summary>
        private int m_OpportunitiesToFoldFlopFacingRaise = 0;

        /// <summary>
        /// How often this player folded in this situation
        /// </summary>
        private int m_TimesFoldedOnFlopFacingRaise = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without a flop raise to face are not counted, so this stat and the
            // call-versus-raise stat share the same denominator rule.
            if (playerhand.FlopFacingRaise == false)
            {
                return;
            }

            // The opportunity is counted before the fold check, so folds can never exceed
            // opportunities.
            Interlocked.Increment(ref m_OpportunitiesToFoldFlopFacingRaise);

            if (playerhand.FlopFacingRaiseFold == false)
            {
                return;
            }
            // Only reached when the player faced a raise and folded.
            Interlocked.Increment(ref m_TimesFoldedOnFlopFacingRaise);
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "RvF"; // RvF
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
                return "Flop Fold vs Raise"; // Flop Fold vs Raise 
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
                return "20";
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Fold vs Raise"; // Flop Fold vs Raise
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "Opportunities to Fold = " + m_OpportunitiesToFoldFlopFacingRaise.ToString() + "\nFolded On Flop Fold vs Raise = " + m_TimesFoldedOnFlopFacingRaise.ToString();
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {

                // Returns the fraction: 1 fold out of 4 opportunities gives 0.25. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero, so this
                // value means there is no data.
                return m_OpportunitiesToFoldFlopFacingRaise > 0 ? ((decimal)m_TimesFoldedOnFlopFacingRaise * 1.0M) / (decimal)m_OpportunitiesToFoldFlopFacingRaise : decimal.MinValue;
            }
        }

        /// <summary>
        /// Denominator
        /// </summary>
        public override object Denominator
        {
            get
            {
                // Boxed int sample size; with no opportunities it is 0 while the value is
                // decimal.MinValue.
                return m_OpportunitiesToFoldFlopFacingRaise;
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
            return new StatFlopvsRaiseFold();
        }
    }
}
