/*
 * Computes the fraction of faced turn raises that the player folded to. Its denominator uses the
 * same TurnFacingRaise test as StatTurnvsRaiseCall, so both stats count the same hands.
 * ProcessPlayerHand fills two counters, which Value and MouseOverText read.
 */
using System.ComponentModel;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatTurnvsRaiseFold : StatBase
    {
        private int _denominator;
        private int _numerator;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a faced turn raise are ignored, with no stack-size exclusion.
            if (!playerhand.TurnFacingRaise)
                return;

            // Interlocked increments keep the total correct if hands arrive on several threads.
            System.Threading.Interlocked.Increment(ref _denominator);

            // Calls and re-raises stay in the total only, so the numerator never exceeds the
            // denominator.
            if (!playerhand.TurnFacingRaiseFold)
                return;

            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header
        {
            get
            {
                return @"Trn/RsFld";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "TRNRSFLD";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Turn Fold To Turn Raise";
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
                return "12a";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn fold % when facing turn raise";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // For example, 6 raises faced and 2 folds read Total: 6 on one line and Folds: 2
                // on the next.
                return @"Total: " + _denominator.ToString() + "\nFolds: " + _numerator.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // For example, 2 folds out of 6 gives about 0.333 as a decimal. decimal.MinValue
                // is returned when no turn raise was faced.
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
            // Returns a fresh instance whose counters start at zero.
            return new StatTurnvsRaiseFold();
        }
    }
}
