/*
 * Tracks the share of hands in which a player raised against a flop continuation bet in a pot
 * where they four-bet or faced a four-bet preflop, then folded. Each hand goes through
 * ProcessPlayerHand, which picks the check-raise branch first and the plain-raise branch
 * otherwise. It increments the denominator for a qualifying hand and the numerator for a fold
 * pattern. Value turns the two Interlocked-updated counters into a ratio, and Denominator exposes
 * the sample size behind it.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTotalRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop filter here is DidFourBet or FacingPreFlopFourBet. A hand passes
            // whichever side made the four-bet.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Player is faced with CBet Flop
                Interlocked.Increment(ref _denominator);
                // Only an "XRF" start (check-raise, then fold) adds to the numerator.
                if (playerhand.FlopActionsString.StartsWith("XRF"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
            else if (!playerhand.CheckFlop
            && playerhand.FacingFlopContinuationBet
            && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet)
            && playerhand.BetOrRaisedFlop
            && playerhand.FlopActionsString.Length > 1)
            {
                // Reached only when the hand failed the check-raise branch, the player did not
                // check the flop, and at least two flop actions are recorded. An action string
                // beginning "RC" raises only the denominator, while one beginning "RF" raises both
                // counters.
                Interlocked.Increment(ref _denominator);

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
                return "Raise/Fold v CBet (4betPot)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise/Fold v CBet (4betPot)";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "vsCBetFlopRaiseFold4betPot_pc";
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
                return "Raise/Fold v CBet (4betPot)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise/Fold v CBet (4betPot)";
            }
        }

        public override object Value
        {
            // Example: 2 matching folds in 8 counted hands give 2 / 8 = 0.25M. If no hand has been
            // counted, decimal.MinValue marks the missing value instead of a division by zero.
            get { return (_denominator > 0) ? ((decimal)_numerator * 1.0M / (decimal)_denominator) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the raw hand count, not a ratio, as an int boxed into object.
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
            // Returns an empty counter rather than copying _numerator and _denominator.
            return new StatTotalRaiseFoldVsFlopCBet4BetPot();
        }

    }
}
