/*
 * Maps each processed hand's month to one of four quarter labels from the string table. It exposes
 * the label of the most recently processed hand as a text value. ProcessPlayerHand overwrites the
 * single quarter field on every call, so Value reflects only the last hand seen and is never a
 * total. The other properties set how the stat is shown and sorted, using the quarter comparer
 * rather than plain text order.
 */
namespace SelvoLio.HM3
{
    public class StatHandQuarter : StatBase
    {
        private string quarter;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The checks run in ascending order and each one returns early, so a month reaches a
            // later test only after failing the earlier ones; for example, month 5 fails the first
            // test and stops at the second.
            if (playerhand.HandDateTime.Month <= 3) //q1
            {
                quarter = StringTable.Get(246854);
                return;
            }

            if (playerhand.HandDateTime.Month <= 6)//q2
            {
                quarter = StringTable.Get(246876);
                return;
            }

            if (playerhand.HandDateTime.Month <= 9)//q3
            {
                quarter = StringTable.Get(246898);
                return;
            }

            if (playerhand.HandDateTime.Month > 12) { return; }

            //q4
            quarter = StringTable.Get(246920);

            return;
        }

        public override string Header
        {
            get { return StringTable.Get(246942); }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(246960); }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(246942); }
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
            get { return StringTable.Get(246942); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return quarter; }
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
        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Quarter;
            }
        }
        /// <summary>
        /// Returns a fresh instance with an empty label; the current label is not carried over to
        /// the clone.
        /// </summary>
        public override object Clone()
        {
            return new StatHandQuarter();
        }
        /// <summary>
        /// Starting from an empty string keeps Value non-null when it is read before any hand has
        /// been processed.
        /// </summary>
        public StatHandQuarter()
        {
            //this is called whenever a new instance of a stat is instantiated. Do any initializations here.
            quarter =  "";
        }
    }
}
