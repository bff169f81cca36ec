/*
 * Sums NumberOfPlayers over every processed hand and counts those hands, so that Value can report
 * the average table size as a decimal. Both counters are updated with plain arithmetic, and Clone
 * yields an instance with both at zero. The stat is marked for averaging, with a Count data type
 * and no separate denominator.
 */
namespace SelvoLio.HM3
{
    /// <summary>
    /// Averages the table size over the processed hands.
    /// </summary>
    public class StatNumberOfPlayers : StatBase
    {
        /// <summary>
        /// Total of NumberOfPlayers across hands; the numerator in Value.
        /// </summary>
        private int m_players;
        /// <summary>
        /// Number of hands processed; the divisor in Value and the guard against dividing by zero.
        /// </summary>
        private int m_hands;

        /// <summary>
        /// Plain additions with no Interlocked, so concurrent calls can lose a hand.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            m_players += playerhand.NumberOfPlayers;
            m_hands++;
        }

        public override string Header
        {
            get
            {
                return "Players";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "number of players,players,player count,count players,players count,playercount,count,players table size,number of players at table,opponents,players per game,par,avg players per table";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "num_players";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "02";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Number of players at Table";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }
        public override object Value
        {
            // decimal.MinValue (no sample) until a hand has been processed.
            get
            {
                // The int sum is cast to decimal before dividing, so the fraction survives: 17
                // players over 3 hands gives 5.666…, not 5.
                return m_hands > 0 ? (decimal)m_players / m_hands : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return null;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }	
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Count;
            }
        }
        public override object Clone()
        {	
            // New instance with both counters at zero, not a copy of the current sums.
            return new StatNumberOfPlayers();
        }
        public StatNumberOfPlayers()
        {
            m_players=0;
            m_hands=0;
        }

    } // class StatNumberOfPlayers
} // namespace
