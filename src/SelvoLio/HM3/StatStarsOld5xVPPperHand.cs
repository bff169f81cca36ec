namespace SelvoLio.HM3
{
    #region

    using System;
    using System.Threading;

    #endregion

    /// <summary>
    ///     StatStarsOld5xVPPperHand Class. Stat 'StatStarsOld5xVPPperHand' for LeakBuster.
    /// </summary>
    public class StatStarsOld5xVPPperHand : StatBase
    {
        #region Fields

        /// <summary>
        /// Sum of rake times 5, each hand's value rounded to 2 decimals. Divided by m_HandsPlayed
        /// to give the per-hand value.
        /// </summary>
        private double m_StarsTotal = 0;

        /// <summary>
        /// Counts every processed hand, including hands with zero rake, so those lower the average.
        /// </summary>
        private int m_HandsPlayed = 0;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Processes the Player Hand for this Stat.
        /// </summary>
        /// <param name="playerhand">
        ///     The Player Hand to Process.
        /// </param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            //// note we use Rake from SD INSTEAD of calculating it from the number of players.
            double stars = (double)playerhand.AccurateRakeAmount * 5;
            // The count is bumped before the total is added. A reader between the two steps can
            // briefly see one more hand than the total reflects.
            Interlocked.Increment(ref this.m_HandsPlayed);
            double initialValue;
            double newValue;
            // Lock-free add with a retry when another thread changed the total between the read
            // and the swap.
            do
            {
                initialValue = this.m_StarsTotal;
                newValue = initialValue + Math.Round(stars, 2);
            }
            while (initialValue != Interlocked.CompareExchange(ref this.m_StarsTotal, newValue, initialValue));
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the Header Label for this Stat.
        /// </summary>
        public override string Header
        {
            get
            {
                return "VRR5/H";
            }
        }

        /// <summary>
        ///     Gets the Search Terms used for caching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "Rake, Stars, VPP, Per Hand";
            }
        }

        /// <summary>
        ///     Gets the User facing stat name.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "VRR5 per Hand";
            }
        }

        /// <summary>
        ///     Gets the Stat's Category for display and analysis.
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        /// <summary>
        ///     Gets a Numerical First Sort Key, ex: "0001" or "0010" for sorting columns in reports and lists.
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                return "1000";
            }
        }

        /// <summary>
        ///     Gets the Header Mouse over (Tooltip) Text.
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return $"VRR5 can best be understood as Total Rake (SD) x 5 divided by Hands Played.";
            }
        }

        /// <summary>
        ///     Gets the Mouse Over (ToolTip) text.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return $"Must divide by 5 to get VPP value. Total = {this.m_StarsTotal}";
            }
        }

        /// <summary>
        ///     Gets the Value of this Stat.
        /// </summary>
        public override object Value
        {
            get
            {
                // Example: totals of 12.5 over 50 hands give 0.25. With zero hands the value is a
                // boxed int 0, not a double.
                return this.m_HandsPlayed > 0 ? this.m_StarsTotal / this.m_HandsPlayed : 0;
            }
        }

        /// <summary>
        ///     Gets the Denominator value of this Stat. This is used to find the Average or Percent.
        /// </summary>
        public override object Denominator
        {
            get
            {
                // The hand count is the weight the Average aggregator uses when combining groups.
                return this.m_HandsPlayed;
            }
        }

        /// <summary>
        ///     Gets the 'type' of Aggregation the stat should perform.
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        /// <summary>
        ///     Gets the Category of data represented in this Stat.
        /// </summary>
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Decimal;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Clones this object to a new object.
        /// </summary>
        /// <returns>
        ///     A clone of this object.
        /// </returns>
        public override object Clone()
        {
            // Returns a fresh, zeroed stat, not a copy of the counters.
            return new StatStarsOld5xVPPperHand();
        }

        #endregion
    }
}
