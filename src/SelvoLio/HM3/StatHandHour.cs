/*
 * Labels each hand with its hour of day as text. ProcessPlayerHand formats the hand's timestamp,
 * and Value returns the last label, with no aggregation, no denominator and no sort comparer
 * override.
 */
namespace SelvoLio.HM3
{
    public class StatHandHour : StatBase
    {
        private string m_handhour = "";

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // HH is the two-digit 24-hour field, so 9:15 pm becomes "21 Hrs" and 7:05 am becomes
            // "07 Hrs". The leading zero keeps plain string order the same as hour order.
            m_handhour = string.Format("{0:HH} Hrs", playerhand.HandDateTime);
        }

        public override string Header { get { return "Hour"; } }
        public override string SearchTerms { get { return "handhour"; } }
        public override string UserStatname { get { return "Hour"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "The hour of the day the hand occurred"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value { get { return m_handhour; } }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override object Clone()
        {
            return new StatHandHour();
        }
    }
}
