/*
 * Measures the same flop pattern as the 3-bet version, restricted to pots where the player 4-bet,
 * or faced a 4-bet, preflop. A hand counts when the player faced a flop continuation bet and bet
 * or raised the flop. It also needs more than one character of flop actions. Those with a leading
 * check form the numerator. Counters are updated with Interlocked for concurrent processing, and
 * Value divides them as decimals.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseCallVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Number of hands passing the 4-bet-pot filter. It serves as both Value's divisor and
        /// Denominator.
        /// </summary>
        private int _numFacingFlopCBet;
        /// <summary>
        /// Hands in that filter whose flop actions begin with a check. It is incremented only after
        /// the denominator, so the ratio stays within 0 to 1.
        /// </summary>
        private int _numFlopCheckRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // DidFourBet or FacingPreflopFourBet limits this to 4-bet pots. The remaining tests
            // mirror the 3-bet version: a continuation bet faced, a flop bet or raise, and a flop
            // action string of at least two characters.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet) && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _numFacingFlopCBet);

                // Only the leading flop action is examined. A string that opens with the check
                // constant adds to the numerator, and any other opening adds nothing beyond the
                // denominator.
                if (playerhand.FlopActionsString.StartsWith(HM2NLConstants.PokerActionCheck))
                    Interlocked.Increment(ref _numFlopCheckRaised);
            }
        }

        public override string Header
        {
            get
            {
                return "CBet4BetPot";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "4Bet CBet Raise";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Raise >= Min and certainly > half continuation bet vs Flop continuation Bet when Hero 4-Bet Preflop";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "4";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop Check Raise vs CBet4BetPot";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop raises a CBet in 4-Bet Pots";
            }
        }
        public override object Value
        {
            get
            {
                // Decimal division through 1.0m keeps the fraction. For example, 2 of 5 yields 0.4
                // rather than 0. decimal.MinValue marks the empty case where no hand qualified.
                return _numFacingFlopCBet > 0 ?
                    1.0m * _numFlopCheckRaised / _numFacingFlopCBet :
                    decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _numFacingFlopCBet;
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

        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters. Accumulated counts stay with the
            // original object.
            return new StatRaiseCallVsFlopCBet4BetPot();
        }
    }
}
