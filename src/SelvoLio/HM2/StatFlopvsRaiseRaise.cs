using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// How often a player raises on Flop facing Raise
    /// </summary>
    public class StatFlopvsRaiseRaise : StatBase
    {
        /// <summary>
        /// Opportunities this player had to raise in this situation
        /// </summary>
        private int m_OpportunitiesToRaiseFlopFacingRaise = 0;

        /// <summary>
        /// How often this player raised in this situation
        /// </summary>
        private int m_TimesRaisedOnFlopFacingRaise = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the bet-versus-raise stat, only the second-raise stack flag is checked here,
            // whether or not the player checked first. Hands where a re-raise was impossible are
            // kept out of the opportunities.
            if (playerhand.FlopFacingRaise == false || 
                playerhand.NoFlopSecondRaisePossibleDueToStackSizes == true)  // don't evaluate if no raise was possible after our initiated action
            {
                return;
            }

            // Counted only after both filters, so the count holds only hands where a re-raise was
            // possible.
            Interlocked.Increment(ref m_OpportunitiesToRaiseFlopFacingRaise);

            if (playerhand.FlopFacingRaiseRaise == false)
            {
                return;
            }
            // Only reached when the player faced a raise, could re-raise and did.
            Interlocked.Increment(ref m_TimesRaisedOnFlopFacingRaise);
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "RvR"; // RvR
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
                return "Flop Raise vs Raise"; // Flop Raise vs Raise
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
                return "23";
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Raise vs Raise"; // Flop Raise vs Raise
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "Opportunities to Raise = " + m_OpportunitiesToRaiseFlopFacingRaise.ToString() + "\nTimes Raised on Flop Raise vs Raise = " + m_TimesRaisedOnFlopFacingRaise.ToString();
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {

                // Returns the fraction: 1 re-raise out of 5 opportunities gives 0.2. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero, so that
                // value means there is no data.
                return m_OpportunitiesToRaiseFlopFacingRaise > 0 ? ((decimal)m_TimesRaisedOnFlopFacingRaise * 1.0M) / (decimal)m_OpportunitiesToRaiseFlopFacingRaise : decimal.MinValue;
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
                return m_OpportunitiesToRaiseFlopFacingRaise;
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
            return new StatFlopvsRaiseRaise();
        }
    }
}
