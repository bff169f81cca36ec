/*
 * Records the weekday of the most recently processed hand as a three-letter text label. It has no
 * aggregation and no denominator. Value returns whatever ProcessPlayerHand last stored, and is
 * empty before the first hand.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatHandDayOfWeek : StatBase
    {
        private string m_dayofweek = "";

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DayOfWeek.ToString() gives the English enum name, so a hand on a Wednesday stores
            // "Wed". Every weekday name has at least six letters, so taking three characters
            // cannot run past the end.
            m_dayofweek = playerhand.HandDateTime.DayOfWeek.ToString().Substring(0, 3);
        }

        public override string Header { get { return "DayOfWk"; } }
        public override string SearchTerms { get { return "handdayofweek"; } }
        public override string UserStatname { get { return "DayOfWk"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "DayOfWk"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value { get { return m_dayofweek; } }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override StatSortComparers SortComparer { get { return StatSortComparers.DayOfWeek; } }

        public override object Clone()
        {
            return new StatHandDayOfWeek();
        }
    }
}
