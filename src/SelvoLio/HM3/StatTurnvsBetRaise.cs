/*
 * Computes how often a player raises when facing a turn bet, leaving out hands where stack sizes
 * ruled out the relevant raise. Counters are updated per hand in ProcessPlayerHand and read by
 * Value, Denominator and MouseOverText.
 */
using System.ComponentModel;
using System.Windows;

namespace SelvoLio.HM3
{
    public class StatTurnvsBetRaise : StatBase
    {
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped if no turn bet was faced, if the player was in position on the
            // turn with no first raise possible, or if they were out of position on the flop with
            // no second raise possible. Each position flag is paired with its own stack-size flag
            // and checked independently.
            if (!playerhand.TurnFacingBet || (playerhand.InPositionOnTurn && playerhand.NoTurnFirstRaisePossibleDueToStackSizes) || (playerhand.OutOfPositionOnFlop && playerhand.NoTurnSecondRaisePossibleDueToStackSizes))
                return;

            System.Threading.Interlocked.Increment(ref _denominator);

            // Folds and calls stay in the denominator only.
            if (!playerhand.TurnFacingBetRaise)
                return;

            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header
        {
            get
            {
                return @"Trn/Px3";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "TRNPX3";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Raise When Bet Faced";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "9a";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn raise when bet is faced %";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Displays the two raw counters on separate lines, labelled Total and Raises.
                return @"Total: " + _denominator.ToString() + "\nRaises: " + _numerator.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 4 raises among 16 qualifying bets gives 0.25. With no qualifying
                // hands the result is decimal.MinValue.
                return _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _denominator;
            }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a new instance with empty counters.
            return new StatTurnvsBetRaise();
        }
    }
}
