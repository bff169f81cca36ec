/*
 * Holds the big blind size of the most recently processed hand as a string. It is reported with no
 * aggregation and a null denominator.
 */
using System;
using System.Collections.Generic;

namespace SelvoLio.HM3
{
    public class StatBigBlind: StatBase
    {
        private string _value;
        /// <summary>
        /// A new list is built on every read, so changing the returned list does not affect later
        /// reads.
        /// </summary>
        public override List<string> StatIncludeOnlyInReports { get {return new List<String> { "BRSiTESBx3", "uP4sHpwOOr", "P3QBEaK3Ii" };} }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Each hand overwrites the previous value, so across many hands only the last one
            // processed is kept.
            _value = playerhand.HandBigBlindSize.ToString();

        }

        public override String Header { get { return "BB Size"; } }
        public override String SearchTerms { get { return "BB Blind Size Big Big Blind Size "; } }
        public override String UserStatname { get { return "BB Size"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "00232"; } }
        public override String HeaderMouseOverText { get { return "BB Size"; } }
        public override String MouseOverText { get { return ""; } }
        public override Object Value { get { return _value; } }
        public override Object Denominator { get { return null; } }
        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Decimal; } }
        public override Object Clone() { return new StatBigBlind(); }
        public StatBigBlind()
        {
            // Starts as an empty string, so Value is "" rather than null before any hand is
            // processed.
            _value = "";
        }
    }
}
