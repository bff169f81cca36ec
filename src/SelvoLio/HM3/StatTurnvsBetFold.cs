/*
 * Computes the share of faced turn bets that the player folded to. Unlike the raise stats, there
 * is no stack-size exclusion: every hand where a turn bet was faced enters the denominator. Value
 * and MouseOverText read the two counters back.
 */
using System.ComponentModel;
using System.Windows;

namespace SelvoLio.HM3
{
    public class StatTurnvsBetFold : StatBase
    {
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where no turn bet was faced leave both counters untouched.
            if (!playerhand.TurnFacingBet)
                return;

            System.Threading.Interlocked.Increment(ref _denominator);

            // Calls and raises count toward the total only; just folds add to the numerator.
            if (!playerhand.TurnFacingBetFold)
                return;

            System.Threading.Interlocked.Increment(ref _numerator);
        }
        public override string Header
        {
            get
            {
                return @"Trn/BkFld";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNBKFLD";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Fold When Bet Faced";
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
                return "8a";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn fold when bet is faced %";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // For 20 bets faced and 9 folds, this reads Total: 20 on one line and Folds: 9 on
                // the next.
                return @"Total: " + _denominator.ToString() + "\nFolds: " + _numerator.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 9 folds out of 20 gives 0.45. decimal.MinValue is returned when the
                // player never faced a turn bet.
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
            // The cast to object only matches the return type. The new instance carries no counts.
            return (new StatTurnvsBetFold() as object);
        }
    }
}
