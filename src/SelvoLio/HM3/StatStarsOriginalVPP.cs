namespace SelvoLio.HM3
{
    #region

    using System.Threading;

    #endregion

    /// <summary>
    ///     StatStarsOriginalVPP Class. Stat 'StatStarsOriginalVPP' for LeakBuster.
    /// </summary>
    public class StatStarsOriginalVPP : StatBase
    {
        #region Fields

        /// <summary>
        /// Whole-number stars summed across hands. It is a double only so
        /// Interlocked.CompareExchange can update it.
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
            // Rebuilds the table's total rake from the per-player share. Example: 0.50 times 6
            // players is 3.0, which earns 2 stars.
            decimal actualrake = playerhand.AccurateRakeAmount * playerhand.NumberOfPlayers;
            // Hands below every threshold earn 0 stars but still pass through the add loop.
            int stars = 0;
            // The tiers are checked from highest to lowest, so the first match wins. Reordering
            // them changes the results.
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

            double initialValue;
            double newValue;
            // Lock-free add, retried if another thread changed the total between the read and the
            // swap.
            do
            {
                initialValue = this.m_VPPScore;
                newValue = initialValue + stars;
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
                return "VPP";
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
                return "VPP";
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
                return $"VPP is the Original term introduced by Empty2k12.com.";
            }
        }

        /// <summary>
        ///     Gets the Mouse Over (ToolTip) text.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return $"VPP total = {this.m_VPPScore}";
            }
        }

        /// <summary>
        ///     Gets the Value of this Stat.
        /// </summary>
        public override object Value
        {
            get
            {
                // Returned as a boxed double, unlike the decimal used by the 5x stat.
                return this.m_VPPScore;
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
                // Count, not Decimal, because stars are whole numbers per hand.
                return StatDataTypes.Count;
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
            return new StatStarsOriginalVPP();
        }

        #endregion
    }
}
