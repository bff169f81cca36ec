/*
 * Computes the flop check-raise rate for the last preflop raiser who checked out of position
 * rather than continuation-betting. A hand is an opportunity only when a cbet was possible, stack
 * sizes did not rule out a further raise, and the flop began with a check followed by more action.
 * CheckRaiseFlop then decides whether the hand counts as a check-raise.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckRaiseAsPFR : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // This is the skipped-cbet test used by the other as-PFR stats plus the stack-size
            // exclusion. Hands where no raise could be made therefore count neither as
            // opportunities nor as check-raises.
            if (playerhand.FlopContinuationBetPossible && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes && playerhand.OutOfPositionOnFlop && playerhand.PreflopActionsString.EndsWith("R") && playerhand.FlopActionsString.StartsWith("X") && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _total);
                if (playerhand.CheckRaiseFlop)
                { Interlocked.Increment(ref _value); }
            }
        }

        private int _total = 0;
        private int _value = 0;

        public override string Header
        {
            get { return "x/c R% c/PFR"; }
        }
        public override string SearchTerms
        {
            get { return "x raise % c/PFR"; }
        }
        public override string UserStatname
        {
            get { return "Check-Raise % as PFR"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.SkippedCbet; }
        }
        public override string NumericalSortKey1
        {
            get { return "14 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Out Of Position Check-Raise % as PFR"; }
        }
        public override string MouseOverText
        {
            get { return "Out Of Position Check Raise % as PFR after skipping cbet.\nCheckRaises: " + _value.ToString() + " Opportunities: " + _total.ToString(); }
        }
        public override object Value
        {
            // Four check-raises in sixteen opportunities gives 0.25m. With no opportunities,
            // decimal.MinValue is returned.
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
            return new StatFlopCheckRaiseAsPFR();
        }
    }
}
