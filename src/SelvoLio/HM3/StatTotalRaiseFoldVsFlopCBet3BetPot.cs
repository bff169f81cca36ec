/*
 * Measures how often a player who raised against a flop continuation bet, in a pot where they
 * three-bet or faced a three-bet preflop, then folded, and reports that share through Value.
 * ProcessPlayerHand sends each hand to at most one of two branches, check-raise or plain raise. A
 * qualifying hand adds one to the denominator, and one to the numerator as well if its flop
 * actions match the fold pattern. Both counters change through Interlocked, so hands may be fed
 * from several threads, while every descriptive property returns a constant.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTotalRaiseFoldVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Count of hands that met either branch's conditions; Denominator returns it and Value
        /// divides by it.
        /// </summary>
        private int _denominator = 0;
        private int _numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Length > 2 ensures the flop action string has at least three characters for the
            // "XRF" test. A check-raise hand with two or fewer recorded actions skips this branch
            // and is counted only if it meets the else-if conditions.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Player is faced with CBet Flop
                Interlocked.Increment(ref _denominator);
                // The flop action prefix decides the numerator: "XRF" (check-raise, then fold)
                // here, "RF" (raise, then fold) below.
                if (playerhand.FlopActionsString.StartsWith("XRF"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
            else if (!playerhand.CheckFlop
            && playerhand.FacingFlopContinuationBet
            && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet)
            && playerhand.BetOrRaisedFlop
            && playerhand.FlopActionsString.Length > 1)
            {
                // Because the if comes first, a hand matching both condition sets is counted once,
                // here or above, never twice.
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
                return "Raise/Fold v CBet (3betPot)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise/Fold v CBet (3betPot)";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "vsCBetFlopRaiseFold3betPot_pc";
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
                return "Raise/Fold v CBet (3betPot)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise/Fold v CBet (3betPot)";
            }
        }

        public override object Value
        {
            // Returns a fraction rather than a multiple of 100: 3 folds out of 12 counted hands
            // gives 0.25M. With no counted hands it returns decimal.MinValue instead of dividing
            // by zero.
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
            // Builds a new instance with both counters at zero; the counts gathered so far are not
            // carried over.
            return new StatTotalRaiseFoldVsFlopCBet3BetPot();
        }

    }
}
