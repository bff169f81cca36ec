namespace SelvoLio.HM3
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    ///     StatStdDevBigBetPer100 Class. Stat 'StatStdDevBigBetPer100' for LeakBuster.
    /// </summary>
    public class StatStdDevBigBetPer100 : StatBase
    {
        /// <summary>
        /// One big-bet result per hand. The whole history is kept to compute the spread.
        /// </summary>
        private List<decimal> m_Buyins;

        /// <summary>
        /// Running sum of per-hand big-bet results, used for the mean.
        /// </summary>
        private double m_NetWon;

        private int m_HandCount;

        private int m_Denominator;

        public StatStdDevBigBetPer100()
        {
            this.m_Buyins = new List<decimal>();
        }

        /// <summary>
        ///     Processes the Player Hand for this Stat.
        /// </summary>
        /// <param name="playerhand">
        ///     The Player Hand to Process.
        /// </param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // m_HandCount must match m_Buyins.Count, because the mean and the variance divisor use
            // different ones.
            Interlocked.Increment(ref this.m_HandCount);
            // A big bet is 2 big blinds. Example: losing 8 at a 1 big blind is -8 / 2 / 1 = -4 big
            // bets.
            double hourlyrate = (double)playerhand.NetAmountWon / 2 / (double)playerhand.HandBigBlindSize;
            double initialValue;
            double newValue;
            // Lock-free add, retried if another thread changed the sum between the read and the
            // swap.
            do
            {
                initialValue = this.m_NetWon;
                newValue = initialValue + hourlyrate;
            }
            while (initialValue != Interlocked.CompareExchange(ref this.m_NetWon, newValue, initialValue));

            lock (this.m_Buyins)
            {
                this.m_Buyins.Add((decimal)hourlyrate);
            }
        }

        /// <summary>
        ///     Gets the Header Label for this Stat.
        /// </summary>
        public override string Header
        {
            get
            {
                return "StdDev bb/100";
            }
        }

        /// <summary>
        ///     Gets the Search Terms used for caching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "bb/100, StdDev-bb/100"; //// add Serach Terms for the stat here for Caching
            }
        }

        /// <summary>
        ///     Gets the User facing stat name.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "StdDev - bb/100"; //// This is how the Stat will be refered to when listed in the Tree View
            }
        }

        /// <summary>
        ///     Gets the Stat's Category for display and analysis.
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }

        /// <summary>
        ///     Gets a Numerical First Sort Key, ex: "0001" or "0010" for sorting columns in reports and lists.
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                return "1050"; //// This is used to sort the column when in list format in the report
            }
        }

        /// <summary>
        ///     Gets the Header Mouse over (Tooltip) Text.
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return $"Hourly Rate StdDev : ";
            }
        }

        /// <summary>
        ///     Gets the Mouse Over (ToolTip) text.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return $"Hourly Rate StdDev : {this.CalcStdDev()}";
            }
        }

        /// <summary>
        ///     Gets the Value of this Stat.
        /// </summary>
        public override object Value
        {
            get
            {
                return this.CalcStdDev();
            }
        }

        /// <summary>
        ///     Gets the Denominator value of this Stat. This is used to find the Average or Percent.
        /// </summary>
        public override object Denominator
        {
            get
            {
                // A constant denominator of 1 gives each group equal weight in averaging.
                return 1;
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

        /// <summary>
        ///     Clones this object to a new object.
        /// </summary>
        /// <returns>
        ///     A clone of this object.
        /// </returns>
        public override object Clone()
        {
            return new StatStdDevBigBetPer100();
        }

        /// <summary>
        /// Same population standard deviation as StatStdDevBigBet, scaled to 100 hands. An empty
        /// list gives NaN.
        /// </summary>
        public double CalcStdDev()
        {
            double avg = this.m_HandCount > 0 ? this.m_NetWon / this.m_HandCount : 0;
            double avgsqrd = 0;
            foreach (decimal buyin in this.m_Buyins)
            {
                double value = (double)buyin;
                avgsqrd += Math.Pow(value - avg, 2);
            }

            // Multiplying by 10 is sqrt(100), which scales the per-hand deviation to a 100-hand
            // sample, assuming independent hands. Example: a per-hand value of 2.5 becomes 25 per
            // 100.
            double stddev = Math.Sqrt(avgsqrd / this.m_Buyins.Count) * 10;
            return stddev;
        }
    }
}
