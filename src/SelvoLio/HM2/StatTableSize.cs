/*
 * Labels the game by the seat count of the last processed hand: HU for up to 2 seats, 6Max for 3
 * to 6 seats and FullRing for 7 to 10 seats. The label is exposed as text and sorted with the
 * GameSize comparer.
 */
using SelvoLio.HM3;
using System.Data.SQLite;

namespace SelvoLio.HM2
{
    public class StatTableSize : StatBase
    {
        private string _TableSize;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A size of 0 or 1 also falls into HU. A size above 10 matches no branch and leaves
            // the earlier label, or the initial empty string, in place.
            if (playerhand.TableSize <= 2)
            {
                _TableSize = "HU";
            }
            else if (playerhand.TableSize >= 3 && playerhand.TableSize <= 6)
            {
                _TableSize = "6Max";
            }
            else if (playerhand.TableSize >= 7 && playerhand.TableSize <= 10)
            {
                _TableSize = "FullRing";
            }
        }

        public override string Header => "TSi";

        public override string SearchTerms => "Table Size";

        public override string UserStatname => "TableSize";

        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => "a1";

        public override string HeaderMouseOverText => "Table size";

        public override string MouseOverText => "";

        public override object Value => _TableSize;

        public override object Denominator => null;

        public override StatAggregators Aggregator => StatAggregators.None;

        public override StatDataTypes DataType => StatDataTypes.Text;

        public override StatSortComparers SortComparer => StatSortComparers.GameSize;

        /// <summary>
        /// The clone starts with an empty label and does not copy the current one.
        /// </summary>
        public override object Clone()
        {
            return new StatTableSize();
        }

        public StatTableSize()
            : base()
        {
            _TableSize = "";
        }
    }
}
