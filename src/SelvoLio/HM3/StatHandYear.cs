/*
 * Records the calendar year of the last processed hand as text, overwriting the stored value on
 * each call so Value reports only the most recent hand. The remaining properties give display
 * strings, the general category, no aggregation and a text data type, so the year is shown as a
 * label rather than summed.
 */
namespace SelvoLio.HM3
{
    public class StatHandYear : StatBase
    {
        private string year;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Converts the integer year with ToString, which gives its digits with no padding or
            // separators.
            year =  playerhand.HandDateTime.Year.ToString();
        }

        public override string Header
        {
            get { return StringTable.Get(247214); }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(247226); }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(247214); }
        }

        public override StatCategories Category
        {
            get { return StatCategories.General; }
        }
        public override string NumericalSortKey1
        {
            get { return StringTable.Get(107468); }
        }
        public override string HeaderMouseOverText
        {
            get { return StringTable.Get(247214); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return year; }
        }
        public override object Denominator
        {
            get { return null; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.None; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Text; }
        }

        /// <summary>
        /// Clone produces a new instance whose year is empty, not a copy of this one's value.
        /// </summary>
        public override object Clone()
        {
            return new StatHandYear();
        }
        public StatHandYear()
        {
            //this is called whenever a new instance of a stat is instantiated. Do any initializations here.
            year =  "";
        }
    }
}
