/*
 * Gives the Omaha version of the hand-group column. ProcessPlayerHand copies the hand's Omaha
 * group label, and Value returns it as unaggregated text with no denominator. A separate Omaha
 * comparer sorts the column.
 */
using System.Collections.Generic;

namespace SelvoLio.HM3
{
    public class StatHandGroupOmaha : StatBase
    {
        private string m_HandGroupOmaha = "";

        public override List<string> StatIncludeOnlyInReports
        {
            get
            {
                // Follows the same pattern as the non-Omaha group stat, but names the Omaha
                // variants of the two reports. A fresh list is returned on each read.
                return new List<string>() { "Leakbuster Games Omaha", "Graphics v2 Games Omaha" };    // Temp fix - these stats are causing errors in new reports - just exclude them
            }
        }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            m_HandGroupOmaha = playerhand.HandGroupOmaha;
        }

        public override string Header { get { return "Hand Group Omaha"; } }
        /// <summary>
        /// Shares the search term and the mouse-over text with StatHandGroup, so only Header,
        /// UserStatname and the sort comparer tell the two stats apart.
        /// </summary>
        public override string SearchTerms { get { return "handgroup"; } }
        public override string UserStatname { get { return "Hand Group Omaha"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "The 'hand group' the game belongs to, based on a unique combination of game/stakes/ante/bb/sb"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value { get { return m_HandGroupOmaha; } }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override StatSortComparers SortComparer { get { return StatSortComparers.HandGroupOmaha; } }

        public override object Clone()
        {
            return new StatHandGroupOmaha();
        }
    }
}
