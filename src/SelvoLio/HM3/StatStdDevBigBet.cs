namespace SelvoLio.HM3
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    ///     StatStdDevBigBet Class. Stat 'StatStdDevBigBet' for LeakBuster.
    /// </summary>
    public class StatStdDevBigBet : StatBase
    {
        /// <summary>
        /// One entry per hand in big bets, kept so the spread can be computed from every hand.
        /// Memory grows with the hand count.
        /// </summary>
        private List<decimal> m_Buyins;

        /// <summary>
        /// Running sum of per-hand big-bet results, used for the mean.
        /// </summary>
        private double m_NetWon;

        private int m_HandCount;

        private int m_Denominator;

        public StatStdDevBigBet()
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
            // m_HandCount must stay equal to m_Buyins.Count, because the mean uses one and the
            // variance divisor uses the other.
            Interlocked.Increment(ref this.m_HandCount);
            // Net won divided by 2 big blinds, which is one big bet. Example: winning 10 at a 2
            // big blind is 10 / 2 / 2 = 2.5 big bets. A zero big blind gives infinity or NaN.
            double hourlyrate = (double)playerhand.NetAmountWon / 2 / (double)playerhand.HandBigBlindSize;
            double initialValue;
            double newValue;
            // Lock-free add to the sum, retried if another thread changed it between the read and
            // the swap.
            do
            {
                initialValue = this.m_NetWon;
                newValue = initialValue + hourlyrate;
            }
            while (initialValue != Interlocked.CompareExchange(ref this.m_NetWon, newValue, initialValue));

            // Stored as decimal, converted back to double in CalcStdDev.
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
                return "StdDev";
            }
        }

        /// <summary>
        ///     Gets the Search Terms used for caching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "bb/100, StdDev"; //// add Serach Terms for the stat here for Caching
            }
        }

        /// <summary>
        ///     Gets the User facing stat name.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "StdDev"; //// This is how the Stat will be refered to when listed in the Tree View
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
                return "1040"; //// This is used to sort the column when in list format in the report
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
                // A constant denominator of 1 makes the Average aggregator weight each group
                // equally, whatever its hand count.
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
            return new StatStdDevBigBet();
        }

        /// <summary>
        /// Population standard deviation, which divides by N, not N-1. Example: results of 1 and 3
        /// have a mean of 2, so the deviation is sqrt((1+1)/2) = 1. With no hands the list is empty
        /// and 0/0 gives NaN.
        /// </summary>
        public double CalcStdDev()
        {
            // The mean comes from the running sum rather than the list, so it relies on the count
            // matching the list.
            double avg = this.m_HandCount > 0 ? this.m_NetWon / this.m_HandCount : 0;
            double avgsqrd = 0;
            foreach (decimal buyin in this.m_Buyins)
            {
                double value = (double)buyin;
                avgsqrd += Math.Pow(value - avg, 2);
            }

            double stddev = Math.Sqrt(avgsqrd / this.m_Buyins.Count);
            return stddev;
        }
    }
}
