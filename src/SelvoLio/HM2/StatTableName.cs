/*
 * Records the table name of the most recently processed hand as a text stat with no aggregation
 * and no denominator.
 */
using SelvoLio.HM3;
using System.Data.SQLite;

namespace SelvoLio.HM2
{
    public class StatTableName : StatBase
    {
        private string _TableName;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each call overwrites the previous name, so the value reflects the last hand
            // processed rather than a summary.
            _TableName = playerhand.TableName;
        }

        public override string Header => "TNa";

        public override string HeaderMouseOverText => "Table name";

        public override string MouseOverText => "";

        public override object Value => _TableName;

        public override StatCategories Category => StatCategories.General;

        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;

        public override object Denominator => null;

        public override string SearchTerms => "Table Name";

        public StatTableName()
            : base()
        {
            _TableName = "";
        }

        /// <summary>
        /// The clone starts with an empty name rather than this instance's value.
        /// </summary>
        public override object Clone()
        {
            return new StatTableName();
        }

    }
}
