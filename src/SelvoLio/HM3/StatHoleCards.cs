/*
 * Copies the hole-card string of each processed hand into a single field and reports it as text.
 * The field is overwritten on every call, so Value belongs to the most recent hand.
 * StatIncludeOnlyInReports limits the stat to two reports named by string-table entries, and
 * sorting uses the dedicated hole-card comparer rather than plain text order.
 */
using System.Collections.Generic;

namespace SelvoLio.HM3
{
    public class StatHoleCards : StatBase
    {

        private string holeCards;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The string is stored as given; if the hand's HoleCards is null, Value returns null
            // until the next hand is processed.
            holeCards = playerhand.HoleCards;
            return;
        }

        public override List<string> StatIncludeOnlyInReports
        {
            // A new list is built on each read, so a caller that changes the returned list does
            // not affect later reads.
            get { return new List<string> { StringTable.Get(247540), StringTable.Get(247572) }; }
        }

        public override string Header
        {
            get { return StringTable.Get(247616); }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(247630); }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(247616); }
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
            get { return StringTable.Get(247706); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return holeCards; }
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
                return StatSortComparers.HoleCards;
            }
        }

        public override object Clone()
        {
            return new StatHoleCards();
        }
        /// <summary>
        /// The empty initial value keeps Value non-null before any hand is processed.
        /// </summary>
        public StatHoleCards()
        {
            //this is called whenever a new instance of a stat is instantiated. Do any initializations here.
            holeCards =  "";
        }
    }
}
