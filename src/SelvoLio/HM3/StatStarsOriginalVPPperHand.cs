namespace SelvoLio.HM3
{
    #region

    using System;
    using System.Threading;

    #endregion

    /// <summary>
    ///     StatStarsOriginalVPPperHand Class. Stat 'StatStarsOriginalVPPperHand' for LeakBuster.
    /// </summary>
    public class StatStarsOriginalVPPperHand : StatBase
    {
        #region Fields

        /// <summary>
        /// Star total, weighted by m_HandsPlayed for the per-hand average.
        /// </summary>
        private double m_StarsTotal = 0;

        /// <summary>
        /// Every processed hand counts, including those earning 0 stars.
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
            int stars = 0;
            // Total table rake is the per-player rake times the player count. Example: 0.25 times
            // 9 is 2.25, which gives 1 star at 7 or more players and 2 stars below 7.
            decimal actualrake = playerhand.AccurateRakeAmount * playerhand.NumberOfPlayers;

            // The tier order matters, because the first satisfied branch sets the stars. This
            // table must stay identical to the one in StatStarsOriginalVPP so the two stats agree.
            if (actualrake >= 5.0m)
            {
                stars = 3;
            }
            else if (actualrake >= 3.0m)
            {
                stars = 2;
            }
            else if (actualrake >= 2.0m && playerhand.NumberOfPlayers < 7)
            {
                stars = 2;
            }
            else if (actualrake >= 1.0m)
            {
                stars = 1;
            }
            else if (actualrake >= 0.04m && playerhand.HandBigBlindSize <= 2.0m)
            {
                stars = 1;
            }
            else if (actualrake >= 0.04m && playerhand.NumberOfPlayers == 2)
            {
                stars = 1;
            }

            // The hand is counted before its stars are added, so a concurrent reader may briefly
            // see the count ahead of the total.
            Interlocked.Increment(ref this.m_HandsPlayed);
            double initialValue;
            double newValue;
            do
            {
                initialValue = this.m_StarsTotal;
                newValue = initialValue + stars;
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
                return "VPP/H";
            }
        }

        /// <summary>
        ///     Gets the Search Terms used for caching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "VPP, Stars, Rake, Per Hand";
            }
        }

        /// <summary>
        ///     Gets the User facing stat name.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "VPP Per Hand";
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
                return $"VPP is the Original Terminology introduced by Empty2k12.com. While he is not responsible for the development of the VPP Calculation logic, he is the name associated with it. Typically, you would never compare VPP/H numbers across Stake Levels and Number of Player Tables.";
            }
        }

        /// <summary>
        ///     Gets the Mouse Over (ToolTip) text.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return $"VPP/H Total = {this.m_StarsTotal} across {this.m_HandsPlayed}";
            }
        }

        /// <summary>
        ///     Gets the Value of this Stat.
        /// </summary>
        public override object Value
        {
            get
            {
                // Example: 30 stars over 100 hands gives 0.3. Zero hands returns double.MinValue
                // rather than 0, so consumers must treat that value as empty.
                return this.m_HandsPlayed > 0 ? (this.m_StarsTotal * 1.0 / this.m_HandsPlayed) : double.MinValue;
            }
        }

        /// <summary>
        ///     Gets the Denominator value of this Stat. This is used to find the Average or Percent.
        /// </summary>
        public override object Denominator
        {
            get
            {
                // The hand count is the weight used by the Average aggregator.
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
            return new StatStarsOriginalVPPperHand();
        }

        #endregion
    }
}
