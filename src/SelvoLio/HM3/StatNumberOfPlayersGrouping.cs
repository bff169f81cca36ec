/*
 * Turns the table size of a processed hand into one of three text labels: Heads-up, Short-handed
 * or Full-handed. Each call overwrites the stored label, so Value reflects only the most recent
 * hand. The stat is plain text with no aggregation, and it names a dedicated sort comparer instead
 * of relying on the text itself for ordering.
 */
namespace SelvoLio.HM3
{
    public class StatNumberOfPlayersGrouping : StatBase
    {
        /// <summary>
        /// Label of the last processed hand only; an empty string until the first hand arrives.
        /// </summary>
        private string m_value;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This check must come before the <= 6 test, because 2 would also match there. Traced
            // through: 2 gives Heads-up, 1 or 6 gives Short-handed, 7 gives Full-handed.
            if (playerhand.NumberOfPlayers == 2)
            {
                m_value = "Heads-up";
                return;
            }
            if (playerhand.NumberOfPlayers <= 6)
            {
                m_value = "Short-handed";
                return;
            }
            m_value = "Full-handed";
        }

        public override string Header
        {
            get
            {
                return "Players";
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
            get
            {
                // An empty string if no hand has been processed yet.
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
        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.None;
            }
        }	
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Text;
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "heads-up,number of players,players,player count,count players,players count,playercount,count,players table size,number of players at table,opponents,players per game,par,avg players per table";
            }
        }
        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.NumberOfPlayersGrouping;
            }
        }
        public override object Clone()
        {	
            // New instance whose label is back to the empty string.
            return new StatNumberOfPlayersGrouping();
        }
        public StatNumberOfPlayersGrouping()
        {
            // Starts empty rather than null, so Value never returns null.
            m_value="";
        }

    } // class StatNumberOfPlayersGrouping
} // namespace
