/*
 * Measures how often a player in the cutoff, button or small blind, having made a steal, raises
 * again preflop when a four-bet was possible. ProcessPlayerHand filters on position, steal
 * situation and CouldFourBet, then counts an opportunity. It counts a raise only when the preflop
 * action string starts with "RR". The raise count is bumped only after the opportunity count, so
 * the ratio stays within 0 to 1.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaisevsResteal : StatBase
    {
        /// <summary>
        /// Despite the name, this field holds every qualifying opportunity; it is the denominator.
        /// </summary>
        int _stealsFacedPFold;
        /// <summary>
        /// Despite the name, this field holds the hands counted as raising back; it is the
        /// numerator.
        /// </summary>
        int _stealsFacedPCall;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any other position, any steal situation other than StealPossibleAndMade, or no
            // chance to four-bet rejects the hand before either counter moves.
            if ((playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind) ||
                playerhand.StealSituation != StealSituationType.StealPossibleAndMade ||
                !playerhand.CouldFourBet)
            {
                return;
            }

            // The increment is atomic, so concurrent calls on one instance do not lose counts.
            System.Threading.Interlocked.Increment(ref _stealsFacedPFold);

            // Preflop action starting with "RR" (steal, then raise again) is the only pattern counted as raising back.
            if (!playerhand.PreflopActionsString.StartsWith("RR"))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _stealsFacedPCall);
        }

        public override string Header
        {
            get
            {
                return "ReR";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs. Blind Steal";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Hands where player could raise vs. blind steal: " + _stealsFacedPFold +
                       "; hands where player did raise vs. blind steal: " + _stealsFacedPCall;
            }
        }
        public override object Value
        {
            get
            {
                // For example, 3 raises out of 12 opportunities gives 0.25m. With no
                // opportunities, decimal.MinValue is returned.
                return _stealsFacedPFold > 0 ? ((decimal)_stealsFacedPCall*1.0m/_stealsFacedPFold) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _stealsFacedPFold;
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.Steal;
            }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "ReR";
            }
        }
        public override object Clone()
        {
            // The clone starts with both counters at zero.
            return new StatRaisevsResteal();
        }
    }
}
