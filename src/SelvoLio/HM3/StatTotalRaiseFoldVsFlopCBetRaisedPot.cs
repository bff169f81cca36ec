/*
 * Works out the raise-then-fold rate against a flop continuation bet in raised pots that never saw
 * a preflop three-bet or four-bet. ProcessPlayerHand applies the same preflop filter in both its
 * branches. The first branch handles check-raise hands and tests for "XRF", and the second handles
 * non-checking raise hands and tests for "RF". Any qualifying hand adds to the denominator, and a
 * matching prefix also adds to the numerator. Value divides the two, and Clone starts a fresh
 * tally.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTotalRaiseFoldVsFlopCBetRaisedPot : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pot qualifies if the player raised preflop, faced a raiser alone or with
            // callers, or has more than one preflop action recorded. Any of DidThreeBet,
            // FacingPreFlopThreeBet, DidFourBet or FacingPreFlopFourBet being true rejects the
            // hand. So no hand counted by the 3betPot or 4betPot raise/fold stats, which require
            // one of those flags, is counted here.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPfr || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreFlopActionsString.Length > 1) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2 && playerhand.DidThreeBet == false && playerhand.FacingPreFlopThreeBet == false && playerhand.DidFourBet == false && playerhand.FacingPreFlopFourBet == false)
            {
                // Player is faced with CBet Flop
                Interlocked.Increment(ref _denominator);
                // For check-raise hands only an "XRF" start (check-raise, then fold) adds to it.
                if (playerhand.FlopActionsString.StartsWith("XRF"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
            else if (!playerhand.CheckFlop
            && playerhand.FacingFlopContinuationBet
            && (playerhand.DidPfr || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreFlopActionsString.Length > 1)
            && playerhand.BetOrRaisedFlop
            && playerhand.FlopActionsString.Length > 1
            && playerhand.DidThreeBet == false && playerhand.FacingPreFlopThreeBet == false && playerhand.DidFourBet == false && playerhand.FacingPreFlopFourBet == false)
            {
                // This path repeats the full preflop filter, including the three-bet and four-bet
                // exclusions. Without the repetition, a hand that failed the check-raise test
                // could be counted here from a three-bet or four-bet pot.
                Interlocked.Increment(ref _denominator);

                // Example: a flop string "RF" in a single-raised pot adds one to both counters.
                // "RC" adds only to the denominator, and "R" alone fails the Length > 1 test and
                // is not counted at all.
                if (playerhand.FlopActionsString.StartsWith("RF"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            get
            {
                return "Raise/Fold v CBet (Raised Pots)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise/Fold v CBet (Raised Pots)";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "vsCBetFlopRaiseFoldSingleRaisedPot_pc";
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
            get { return "2"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise/Fold v CBet (Raised Pots)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise/Fold v CBet (Raised Pots)";
            }
        }

        public override object Value
        {
            // With 5 folds out of 20 counted hands, the result is 0.25M. Zero counted hands yield
            // decimal.MinValue.
            get { return (_denominator > 0) ? ((decimal)_numerator * 1.0M / (decimal)_denominator) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _denominator; }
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
            // The copy begins at zero counts whatever this instance has gathered.
            return new StatTotalRaiseFoldVsFlopCBetRaisedPot();
        }

    }
}
