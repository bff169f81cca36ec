using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// How often a player calls on Flop facing Raise
    /// </summary>
    public class StatFlopvsRaiseCall : StatBase
    {
        /// <summary>
        /// Opportunities this player had to call in this situation
        /// </summary>
        private int m_OpportunitiesToCallFlopFacingRaise = 0;

        /// <summary>
        /// How often this player called in this situation
        /// </summary>
        private int m_TimesCalledOnFlopFacingRaise = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the player never faced a flop raise are left out of both counters.
            if (playerhand.FlopFacingRaise == false)
            {
                return;
            }

            // Every hand facing a raise is an opportunity to call, with no stack-size filter,
            // because calling is always possible.
            Interlocked.Increment(ref m_OpportunitiesToCallFlopFacingRaise);

            if (playerhand.FlopFacingRaiseCall == false)
            {
                return;
            }
            // Only reached when the player faced a raise and called it.
            Interlocked.Increment(ref m_TimesCalledOnFlopFacingRaise);
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "RvC"; // RvC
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
                return "Flop Call vs Raise"; // Flop Call vs Raise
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
                return "19";
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Call vs Raise"; // Flop Call vs Raise
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "Opportunities to call = " + m_OpportunitiesToCallFlopFacingRaise.ToString() + "\nTimes Called on Flop Call vs Raise = " + m_TimesCalledOnFlopFacingRaise.ToString();
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {

                // Returns the fraction: 5 calls out of 10 opportunities gives 0.5. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero, so that
                // value must be read as no data.
                return m_OpportunitiesToCallFlopFacingRaise > 0 ? ((decimal)m_TimesCalledOnFlopFacingRaise * 1.0M) / (decimal)m_OpportunitiesToCallFlopFacingRaise : decimal.MinValue;
            }
        }

        /// <summary>
        /// Denominator
        /// </summary>
        public override object Denominator
        {
            get
            {
                // Boxed int sample size; it uses the same opportunity rule as the
                // fold-versus-raise stat.
                return m_OpportunitiesToCallFlopFacingRaise;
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
            return new StatFlopvsRaiseCall();
        }
    }
}
