/*
 * Counts out-of-position check-folds on the flop by the last preflop raiser who skipped the
 * continuation bet, relative to all such skipped-cbet spots. The qualifying test matches the one
 * in the check-call-as-PFR stat, so the two see the same opportunities when given the same hands.
 * Value divides the fold count by that total.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckFoldAsPFR : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // EndsWith("R") tests the preflop action string. StartsWith("X") together with Length
            // > 1 requires a flop check followed by at least one more action, so a flop string of
            // just "X" does not qualify.
            if (playerhand.FlopContinuationBetPossible && playerhand.PreflopActionsString.EndsWith("R") && playerhand.FlopActionsString.StartsWith("X") && playerhand.FlopActionsString.Length > 1 && playerhand.OutOfPositionOnFlop)
            {
                Interlocked.Increment(ref _total);
                if (playerhand.CheckFoldFlop)
                { Interlocked.Increment(ref _value); }
            }
        }

        private int _total = 0;
        private int _value = 0;

        public override string Header
        {
            get { return "x/c F% c/PFR"; }
        }
        public override string SearchTerms
        {
            get { return "x fold % c/PFR"; }
        }
        public override string UserStatname
        {
            get { return "Check-Fold % as PFR"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.SkippedCbet; }
        }
        public override string NumericalSortKey1
        {
            get { return "16 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Out Of Position Check-Fold % as PFR"; }
        }
        public override string MouseOverText
        {
            get { return "Out Of Position Check Fold % as PFR after skipping cbet.\nFolds: " + _value.ToString() + " Opportunities: " + _total.ToString(); }
        }
        public override object Value
        {
            // Three folds in six opportunities gives 0.5m. No opportunities gives
            // decimal.MinValue.
            get { if (_total > 0) return ((decimal)_value * 1.0m) / ((decimal)_total); else return decimal.MinValue; }
        }
        public override object Denominator
        {
            get { return _total; }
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
            return new StatFlopCheckFoldAsPFR();
        }
    }
}
