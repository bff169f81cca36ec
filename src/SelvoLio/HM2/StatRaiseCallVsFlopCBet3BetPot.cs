/*
 * Tallies how often a player who faced a flop continuation bet in a pot where they 3-bet, or faced
 * a 3-bet, preflop, and who then bet or raised the flop, had flop actions that open with a check.
 * Each hand passed to ProcessPlayerHand either leaves both counters alone or raises the
 * denominator and possibly the numerator. The counters change only through Interlocked, so hands
 * may be fed from several threads at once. Value turns the counts into a decimal ratio.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseCallVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Number of qualifying hands. It is Value's divisor and is incremented before the
        /// numerator for each hand that passes the filter.
        /// </summary>
        private int _numFacingFlopCBet;
        /// <summary>
        /// Subset of qualifying hands whose flop actions begin with a check. It is only raised
        /// inside the same branch, so it never exceeds _numFacingFlopCBet.
        /// </summary>
        private int _numFlopCheckRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every test must hold: a continuation bet faced, a 3-bet by or against the player
            // preflop, a flop bet or raise, and a flop action string longer than one character.
            // Failing any of them drops the hand without touching a counter.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet) && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _numFacingFlopCBet);

                // A qualifying hand whose flop actions start with the check constant counts in the
                // numerator. A qualifying hand that starts any other way only adds to the
                // denominator.
                if (playerhand.FlopActionsString.StartsWith(HM2NLConstants.PokerActionCheck))
                    Interlocked.Increment(ref _numFlopCheckRaised);
            }
        }

        public override string Header
        {
            get
            {
                return "CBet3BetPot";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "3Bet CBet Raise";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Raise >= Min and certainly > half continuation bet vs Flop continuation Bet when Hero 3-Bet Preflop";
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
                return "Flop Check Raise vs CBet3BetPot";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop raises a CBet in 3-Bet Pots";
            }
        }

        public override object Value
        {
            get
            {
                // The 1.0m factor makes the division decimal. For example, 1 of 3 gives about
                // 0.333 where int division would give 0. With no qualifying hands,
                // decimal.MinValue is returned instead of dividing by zero.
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
            // The new instance starts with both counters at zero, so counts gathered so far are
            // not carried into the clone.
            return new StatRaiseCallVsFlopCBet3BetPot();
        }
    }
}
