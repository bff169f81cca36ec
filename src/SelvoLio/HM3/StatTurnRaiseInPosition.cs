/*
 * Measures how often a player raises a turn bet in hands where they did not check the turn, which
 * the stat labels as in position. Each processed hand may increment a total counter and a raise
 * counter. Value and MouseOverText expose those counters.
 */
using System.ComponentModel;
using System.Windows;

namespace SelvoLio.HM3
{
    public class StatTurnRaiseInPosition : StatBase
    {
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Requires that the player did not check the turn, faced a bet, and had enough stack
            // for a first raise. Any other hand is ignored entirely.
            if (!playerhand.CheckTurn && playerhand.TurnFacingBet && !playerhand.NoTurnFirstRaisePossibleDueToStackSizes)
            {
                // Interlocked increments keep counts correct if ProcessPlayerHand runs on several
                // threads at once.
                System.Threading.Interlocked.Increment(ref _denominator);

                // Any response other than a raise stays in the total only.
                if (!playerhand.TurnFacingBetRaise)
                    return;

                System.Threading.Interlocked.Increment(ref _numerator);
            }
        }
        public override string Header
        {
            get
            {
                return "TrnRIP%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNRIP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Raise % In Position";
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
                return "3A";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn raise % while in position";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Shows the raw counts on two lines; for example, 10 qualifying hands with 3
                // raises read Total: 10, then Raises: 3.
                return "Total: " + _denominator.ToString() + "\nRaises: " + _numerator.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 3 raises in 10 qualifying hands gives 0.3. decimal.MinValue marks
                // that no hand qualified.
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
            // The clone starts with an empty counter pair rather than copying totals.
            return new StatTurnRaiseInPosition();
        }
    }
}
