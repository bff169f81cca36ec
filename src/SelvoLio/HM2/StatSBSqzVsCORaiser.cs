/*
 * Counts how often a small-blind player squeezes when the first raiser sat in the cutoff.
 * ProcessPlayerHand keeps only small-blind hands with that first raiser, and among those only the
 * hands where a squeeze was possible. It adds each such hand to tries and adds it to made when
 * DidSqueeze is true. Value, Denominator and MouseOverText read the two counters afterwards.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSBSqzVsCORaiser : StatBase
    {
        private int tries = 0;
        private int made = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // FirstRaiserPositionType is compared with the enum value cast to short. Hands whose
            // first raiser held any other position are dropped before any counting.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.FirstRaiserPositionType != (short)PositionType.Cutoff) { return; }
            // Hands where no squeeze was possible never enter the denominator, so the rate
            // reflects real opportunities.
            if (!playerhand.CouldSqueeze) return;
            System.Threading.Interlocked.Increment(ref tries);

            if (!playerhand.DidSqueeze) { return; }
            System.Threading.Interlocked.Increment(ref made);
            return;
        }

        public override string Header
        {
            get
            {
                return "SB SQZ vs CO Raiser";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "sb,vpip,raiser,raise,caller,call,action,";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "SB squeeze vs a Cutoff Raiser";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "8";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB 3bets a Cutoff raise with multiple players in the pot";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Squeezed " + made.ToString() + " hands out of " + tries.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 1 squeeze out of 10 chances gives 0.1m. With zero chances,
                // decimal.MinValue is returned instead of dividing.
                return tries > 0 ? made * 1.0m / tries : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return tries;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Returns a new instance with empty counters; the accumulated counts stay with the
        /// original.
        /// </summary>
        public override object Clone()
        {
            return new StatSBSqzVsCORaiser();
        }
    }
}
