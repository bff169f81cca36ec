/*
 * Shows the hand's group label as a text column, with no aggregation, no denominator and its own
 * sort comparer. ProcessPlayerHand copies the label from the hand, and Value returns that copy
 * unchanged.
 */
using System.Collections.Generic;

namespace SelvoLio.HM3
{
    public class StatHandGroup : StatBase
    {
        private string m_handgroup = "";

        /// <summary>
        /// Builds a new list of two report names on each read, so editing or adding a name here
        /// changes which reports this stat is tied to.
        /// </summary>
        public override List<string> StatIncludeOnlyInReports
        {
            get
            {
                return new List<string>() { "Leakbuster Games", "Graphics v2 Games" };    // Temp fix - these stats are causing errors in new reports - just exclude them
            }
        }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            m_handgroup = playerhand.HandGroup;
        }

        public override string Header { get { return "HandGroup"; } }
        public override string SearchTerms { get { return "handgroup"; } }
        public override string UserStatname { get { return "HandGroup"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "The 'hand group' the game belongs to, based on a unique combination of game/stakes/ante/bb/sb"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value { get { return m_handgroup; } }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override StatSortComparers SortComparer { get { return StatSortComparers.HandGroup; } }

        public override object Clone()
        {
            // Returns a blank instance rather than copying m_handgroup, so each clone stays empty
            // until it processes its own hand.
            return new StatHandGroup();
        }
    }
}
