namespace SelvoLio.HM3
{
    /// <summary>
    /// Reports the table size of a hand as text; each processed hand overwrites the previous value,
    /// so only the last hand processed is kept.
    /// </summary>
    public class StatNumberOfPlayers : StatBase
    {
        private string m_value;

        /// <summary>
        /// Plain assignment with no Interlocked, so with concurrent calls whichever write lands
        /// last wins.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            m_value = playerhand.NumberOfPlayers.ToString();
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
            // An empty string until a hand has been processed, because the constructor sets it
            // that way.
            get
            {
                return m_value;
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
        /// <summary>
        /// The copy starts empty, with no value carried over.
        /// </summary>
        public override object Clone()
        {	
            return new StatNumberOfPlayers();
        }
        public StatNumberOfPlayers()
        {
            m_value="";
        }

    } // class StatNumberOfPlayers
} // namespace
