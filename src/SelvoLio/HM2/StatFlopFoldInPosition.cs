/*
 * Measures how often a player who is in position on the flop and faces a bet folds.
 * ProcessPlayerHand filters on position and facing a bet, counts each such hand, and separately
 * counts the ones that folded. Value gives the fold share and MouseOverText shows both raw counts.
 * Clone returns an instance with both counts at zero.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatFlopFoldInPosition : StatBase
    {

        private int denominator;
        private int numerator;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Either condition failing ends the call, so only in-position hands that face a flop
            // bet reach the counters.
            if (playerhand.InPositionOnFlop == false || playerhand.FlopFacingBet == false)
            {
                return;
            }

            // Counted before the fold check, so every qualifying hand enters the denominator
            // whether or not it folded.
            System.Threading.Interlocked.Increment(ref this.denominator);
            // Hands that faced the bet but did not fold stop here and count only toward the
            // denominator.
            if (playerhand.FlopFacingBetFold == false)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.numerator);

            return;
        }

        public override string Header
        {
            get {
                return HMConstants.FlopFoldInPosition;
            }
        }

        public override string SearchTerms
        {
            get {
                return HMConstants.SearchTermsInPositionOnFlop;
            }
        }

        public override string UserStatname
        {
            get {
                return HMConstants.FlopFoldInPosition;
            }
        }

        public override StatCategories Category
        {
            get {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            get {
                return HMConstants.Zero;
            }
        }

        public override string HeaderMouseOverText
        {
            get {
                return HMConstants.HudFlopFoldInPosition;
            }
        }

        public override string MouseOverText
        {
            get {
                return HMConstants.HudInPositionOnFlopBetDenominator + this.denominator.ToString() + HMConstants.HudInPositionOnFlopFoldToBet + this.numerator.ToString();
            }
        }

        public override Object Value
        {
            get {
                // Example: 5 folds out of 20 qualifying hands returns 0.25m; with no qualifying
                // hands, decimal.MinValue is returned instead of dividing by zero.
                return this.denominator > 0 ? (decimal)this.numerator * 1.0m / (decimal)this.denominator : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            get {
                return denominator;
            }
        }

        public override StatAggregators Aggregator
        {
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get {
                return StatDataTypes.Percentage;
            }
        }
        public override object Clone()
        {
            // The copy starts at zero rather than holding this instance's counts.
            return new StatFlopFoldInPosition();
        }
    }
}
