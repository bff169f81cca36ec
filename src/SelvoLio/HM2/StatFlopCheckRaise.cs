/*
 * Measures how often a player who checked the flop out of position and then faced a bet went on to
 * raise, out of those spots where the stacks still allowed a raise. Hands are fed through
 * ProcessPlayerHand, and the two counters it updates are what Value, Denominator and the tooltip
 * text report.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckRaise : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // On top of the check-call stat's conditions, hands flagged
            // NoFlopSecondRaisePossibleDueToStackSizes are excluded. A spot where the stacks rule
            // out a raise therefore counts neither as an opportunity nor as a raise.
            if (playerhand.CheckFlop && playerhand.OutOfPositionOnFlop && playerhand.FlopFacingBet && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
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
            get { return "x Rs"; }
        }
        public override string SearchTerms
        {
            get { return "x raise str"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Raise Out Of Position"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            get { return "13 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Post Flop Check-Raises Out Of Position (facing bet)"; }
        }
        public override string MouseOverText
        {
            get { return "Post Flop Check-Raises Out Of Position.\nCheck-Raises: " + _value.ToString() + " Opportunities: " + _total.ToString(); }
        }
        public override object Value
        {
            // For example, 1 check-raise in 10 opportunities returns 0.1m. decimal.MinValue is
            // returned when there were no opportunities.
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
            return new StatFlopCheckRaise();
        }
    }
}
