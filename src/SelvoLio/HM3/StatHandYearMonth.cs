/*
 * Builds a year-and-month label for the last processed hand by joining the year, a separator
 * string from the string table and the two-digit month. Each call replaces the previous label, and
 * the stat reports it as unaggregated text.
 */
namespace SelvoLio.HM3
{
    public class StatHandYearMonth : StatBase
    {
        private string yearMonth;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // PadLeft(2, '0') turns month 3 into "03" and leaves month 11 as "11", so labels for
            // the same year have equal length and sort in month order as text.
            yearMonth =  playerhand.HandDateTime.Year.ToString() + StringTable.Get(1174) + playerhand.HandDateTime.Month.ToString().PadLeft(2, '0');
        }

        public override string Header
        {
            get { return StringTable.Get(246704); }
        }
        public override string HeaderMouseOverText
        {
            get { return StringTable.Get(246704); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return yearMonth; }
        }
        public override object Denominator
        {
            get { return null; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Text; }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(247274); }
        }

        public override object Clone()
        {
            return new StatHandYearMonth();
        }
        /// <summary>
        /// The empty initial label keeps Value non-null before the first hand is processed.
        /// </summary>
        public StatHandYearMonth()
        {
            //this is called whenever a new instance of a stat is instantiated. Do any initializations here.
            yearMonth =  "";
        }
    }
}
