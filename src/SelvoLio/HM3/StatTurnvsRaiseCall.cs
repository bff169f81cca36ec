/*
 * Computes the fraction of faced turn raises that the player called. ProcessPlayerHand increments
 * a total counter and a call counter for each qualifying hand, and Value divides them.
 */
using System.ComponentModel;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTurnvsRaiseCall : StatBase
    {
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands where a turn raise was faced count, and there is no stack-size filter
            // here.
            if (!playerhand.TurnFacingRaise)
                return;

            // Interlocked increments avoid lost updates under concurrent processing.
            System.Threading.Interlocked.Increment(ref _denominator);

            // Folds and re-raises stay in the total but not in the numerator.
            if (!playerhand.TurnFacingRaiseCall)
                return;

            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header
        {
            get
            {
                return @"Trn/RsCl";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNRSCL";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Call Turn Raise";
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
                return "13a";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn call raise % when facing turn raise";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Displays the two raw counters on separate lines as Total and Calls.
                return @"Total: " + _denominator.ToString() + "\nCalls: " + _numerator.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 5 calls out of 8 raises faced gives 0.625. When no raise was faced,
                // it returns decimal.MinValue.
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
            // Returns an instance with zeroed counters, not a copy of this one's state.
            return new StatTurnvsRaiseCall();
        }
    }
}
