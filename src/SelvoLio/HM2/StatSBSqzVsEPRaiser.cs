/*
 * Counts how often a small-blind player squeezes when the first raiser sat in early position. Each
 * hand passes a position check, a first-raiser check and a could-squeeze check before it counts as
 * a try. It counts as made only when DidSqueeze is also true. The reporting properties then derive
 * the rate from those two counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSBSqzVsEPRaiser : StatBase
    {
        private int tries = 0;
        private int made = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The enum value is cast to short to match FirstRaiserPositionType. Only hands where
            // an early-position player raised first continue.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.FirstRaiserPositionType != (short)PositionType.EarlyPosition) { return; }
            // Requiring CouldSqueeze keeps hands with no squeeze opportunity out of both counts.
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
                return "SB SQZ vs EP Raiser";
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
                return "SB squeeze vs EP Raiser";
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
                return "SB 3bets an EP raise with multiple players in the pot";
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
                // Example: 4 squeezes out of 16 chances gives 0.25m. decimal.MinValue is returned
                // when tries is zero.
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
        /// Produces an empty instance rather than copying the counters.
        /// </summary>
        public override object Clone()
        {
            return new StatSBSqzVsEPRaiser();
        }
    }
}
