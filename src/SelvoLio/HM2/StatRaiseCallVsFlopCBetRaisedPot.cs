/*
 * Counts, for pots raised preflop but not 3-bet or 4-bet, how often a player facing a flop
 * continuation bet who bet or raised the flop had flop actions starting with a check. Hands where
 * the player 3-bet, 4-bet, or faced either are excluded. Those are the hands the 3-bet and 4-bet
 * pot classes filter for. The two counters are incremented atomically, and Value reports their
 * decimal ratio.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRaiseCallVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Hands passing the raised-pot filter. It is the divisor for Value and the figure reported
        /// by Denominator.
        /// </summary>
        private int _numFacingFlopCBet;
        /// <summary>
        /// Hands within that filter whose flop actions begin with a check. It can never exceed
        /// _numFacingFlopCBet.
        /// </summary>
        private int _numFlopCheckRaised;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The preflop test passes in any of these cases: the player was the preflop raiser,
            // faced a raiser with or without callers, or has a preflop action string longer than
            // one character. So a player with neither PFR nor a raise faced still qualifies if
            // their preflop string has two characters. The trailing negations then drop every
            // 3-bet and 4-bet pot, whichever side the player was on.
            if ((playerhand.FacingFlopContinuationBet) && (playerhand.DidPFR || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreflopActionsString.Length > 1) && (playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1 && !playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreflopFourBet))
            {
                Interlocked.Increment(ref _numFacingFlopCBet);

                // As in the 3-bet and 4-bet pot classes, a leading check action is what moves a
                // qualifying hand into the numerator.
                if (playerhand.FlopActionsString.StartsWith(HM2NLConstants.PokerActionCheck))
                    Interlocked.Increment(ref _numFlopCheckRaised);
            }
        }

        public override string Header
        {
            get
            {
                return "CBetRaisedPot";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise CBet Pfr";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Raise >= Min and certainly > half continuation bet vs Flop continuation Bet when Hero raised Preflop";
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
                return "2";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Check Raise vs CBet";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop raises a CBet in raised Pots";
            }
        }

        public override object Value
        {
            get
            {
                // 1.0m forces decimal arithmetic, so 3 of 12 gives 0.25 instead of integer 0.
                // decimal.MinValue is returned when no hand has qualified.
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
            // A new instance with empty counters; the current tallies are not copied.
            return new StatRaiseCallVsFlopCBetRaisedPot();
        }
    }
}
