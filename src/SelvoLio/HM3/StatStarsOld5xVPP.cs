namespace SelvoLio.HM3
{
    #region

    using System;
    using System.Threading;

    #endregion

    /// <summary>
    ///     StatStarsOld5xVPP Class. Stat 'StatStarsOld5xVPP' for LeakBuster.
    /// </summary>
    public class StatStarsOld5xVPP : StatBase
    {
        #region Fields

        /// <summary>
        /// Running total of rake times 5, summed over every processed hand. It is a double so
        /// Interlocked.CompareExchange can update it without a lock.
        /// </summary>
        private double m_VPPScore = 0;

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
            double initialValue;
            double newValue;
            // Lock-free add: re-read the total and retry until no other thread changed it between
            // the read and the swap. A plain += could lose concurrent updates.
            do
            {
                initialValue = this.m_VPPScore;
                newValue = initialValue + Math.Round(stars, 2);
            }
            while (initialValue != Interlocked.CompareExchange(ref this.m_VPPScore, newValue, initialValue));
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
                // The header and the user name are the same short label. The tooltip below tells
                // the user to divide by 5 to get VPP.
                return "VRR5";
            }
        }

        /// <summary>
        ///     Gets the Search Terms used for caching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "VPP, Stars, Rake";
            }
        }

        /// <summary>
        ///     Gets the User facing stat name.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "VRR5";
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
                return $"VRR5 can best be understood as Total Rake (SD) x 5.";
            }
        }

        /// <summary>
        ///     Gets the Mouse Over (ToolTip) text.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return $"Must divide by 5 to get VPP value. Total = {this.m_VPPScore}";
            }
        }

        /// <summary>
        ///     Gets the Value of this Stat.
        /// </summary>
        public override object Value
        {
            get
            {
                // Exposed as decimal to match the Decimal data type below. Zero hands gives 0.
                return (decimal)this.m_VPPScore;
            }
        }

        /// <summary>
        ///     Gets the Denominator value of this Stat. This is used to find the Average or Percent.
        /// </summary>
        public override object Denominator
        {
            get
            {
                //// This is null to indicate it should not influence the average/percent
                return null;
            }
        }

        /// <summary>
        ///     Gets the 'type' of Aggregation the stat should perform.
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Sum;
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
            // Returns a fresh, zeroed stat, not a copy of the running totals.
            return new StatStarsOld5xVPP();
        }

        #endregion
    }
}
