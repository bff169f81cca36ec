/*
 * Counts how often a player who raised against a flop continuation bet raised again on the flop,
 * with no condition on how the pot was built preflop. Each call to ProcessPlayerHand goes through
 * either the check-raise branch or the direct-raise branch, and at most one of them. The call adds
 * to the Interlocked denominator for a qualifying hand, and to the numerator as well when the flop
 * actions start with the re-raise pattern. Value reports the ratio of the two counters.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTotalRaiseRaiseVsFlopCBet : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Because there is no preflop filter, hands from three-bet pots are counted here as
            // well as in the 3betPot variant.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Player is faced with CBet Flop
                Interlocked.Increment(ref _denominator);
                // A success is a raise, then a raise: "XRR" here, "RR" below.
                if (playerhand.FlopActionsString.StartsWith("XRR"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
            else if (!playerhand.CheckFlop
            && playerhand.FacingFlopContinuationBet
            && playerhand.BetOrRaisedFlop
            && playerhand.FlopActionsString.Length > 1)
            {
                // Reached only when the check-raise branch did not match, the player did not check
                // the flop, and the action string has at least two characters.
                Interlocked.Increment(ref _denominator);

                // "RR" adds to both counters, while "RF" or "RC" adds to the denominator only.
                if (playerhand.FlopActionsString.StartsWith("RR"))
                {
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header
        {
            get
            {
                return "Raise/Raise v CBet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise/Raise v CBet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "vsCBetFlopRaiseRaise_pc";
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
            // This stat returns "3" where the raise/fold stats return "2". The value is a string,
            // so any ordering by it compares text.
            get { return "3"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                // Returns the UserStatname text rather than the Header text, and MouseOverText
                // does the same.
                return "vsCBetFlopRaiseRaise_pc";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "vsCBetFlopRaiseRaise_pc";
            }
        }

        public override object Value
        {
            // Example: 1 re-raise in 4 counted hands gives 0.25M. An empty sample returns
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
            return new StatTotalRaiseRaiseVsFlopCBet();
        }

    }
}
