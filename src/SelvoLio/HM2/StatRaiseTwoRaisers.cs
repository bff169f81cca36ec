/*
 * Tracks how often a player, preflop and facing two or more raisers, ends up with the DidPFR flag
 * set, and reports that as a fraction. ProcessPlayerHand takes one hand at a time and bumps two
 * counters. Value, Denominator and MouseOverText read those counters back. Both counters start at
 * zero and only grow, and the second is bumped only after the first, so _hands4BetMade never
 * exceeds _handsPlayed.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatRaiseTwoRaisers : StatBase
    {
        /// <summary>
        /// Opportunities: hands facing two or more raisers where the stack sizes still allowed a
        /// four-bet.
        /// </summary>
        int _handsPlayed;
        /// <summary>
        /// The subset of _handsPlayed in which DidPFR was true.
        /// </summary>
        int _hands4BetMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand facing fewer raisers, or where the stacks rule out a four-bet, is not an
            // opportunity and changes neither counter.
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreRaisers ||
                playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }

            // Interlocked makes each increment atomic, so concurrent calls on one instance do not
            // lose counts.
            System.Threading.Interlocked.Increment(ref _handsPlayed);

            if (!playerhand.DidPFR)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _hands4BetMade);
        }

        public override string Header
        {
            get
            {
                return "R2R";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "R2R";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "Raise vs 2+Raiser(Raise 4bet)";
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsTwoPlusRaisers;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return "100107";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs 2+Raiser(Raise 4bet)";
            }
        }
        public override string MouseOverText
        {
            get
            {
                return "Opportunities for Raise vs 2+Raiser(Raise 4bet): " + _handsPlayed +
                    "; made: " + _hands4BetMade;
            }
        }
        public override object Value
        {
            get
            {
                // For example, 2 made out of 8 played gives 0.25m. With no opportunities the
                // getter returns decimal.MinValue instead of dividing by zero.
                return _handsPlayed > 0 ? ((decimal)_hands4BetMade*1.0m/_handsPlayed) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _handsPlayed;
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
        public override object Clone()
        {
            // The new instance starts with both counters at zero; counts are not carried over.
            return new StatRaiseTwoRaisers();
        }
    }
}
