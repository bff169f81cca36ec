/*
 * Reports how often a player who raised against a flop continuation bet, in a pot where they
 * three-bet or faced a three-bet preflop, raised again on the flop. ProcessPlayerHand tries the
 * check-raise branch first and the plain-raise branch second. Each qualifying hand increments the
 * denominator, and a flop string starting "XRR" or "RR" also increments the numerator. The
 * counters are shared mutable state updated with Interlocked. Value divides them, and Denominator
 * exposes the count of qualifying hands.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTotalRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The Length > 2 check ensures at least three flop actions are recorded for the "XRR"
            // comparison. Shorter check-raise strings fall through to the else-if test.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet) && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Player is faced with CBet Flop
                Interlocked.Increment(ref _denominator);
                // The numerator counts flop actions beginning "XRR" (check-raise, then raise).
                if (playerhand.FlopActionsString.StartsWith("XRR"))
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
                // Here the same three-bet filter applies, but to a player who did not check the
                // flop and has at least two recorded flop actions.
                Interlocked.Increment(ref _denominator);

                // For instance, "RRF" counts as a success and "RF" does not, though both add to
                // the denominator.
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
                return "Raise/Raise v CBet (3betPot)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Raise/Raise v CBet (3betPot)";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "vsCBetFlopRaiseRaise3betPot_pc";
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
                return "Raise/Raise v CBet (3betPot)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Raise/Raise v CBet (3betPot)";
            }
        }

        public override object Value
        {
            // 3 re-raises in 6 counted hands give 0.5M. With none counted, the result is
            // decimal.MinValue rather than a division by zero.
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
            // Returns a new zeroed stat, not a copy of the current tallies.
            return new StatTotalRaiseRaiseVsFlopCBet3BetPot();
        }

    }
}
