/*
 * Tracks how often a player who checked the flop out of position and then faced a bet folded, as a
 * percentage of such spots. The opportunity test is the same as the one for the flop check-call
 * stat, so when both are fed the same hands they report equal opportunity counts. Value divides
 * the fold count by that total.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckFold : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand that meets all three conditions counts once as an opportunity. CheckFoldFlop
            // then decides whether it also counts as a fold.
            if (playerhand.CheckFlop && playerhand.OutOfPositionOnFlop && playerhand.FlopFacingBet)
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
            get { return "x F%"; }
        }
        public override string SearchTerms
        {
            get { return "x fold %"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Fold %"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            get { return "15 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Postflop Check-Fold % Out Of Position (facing bet)"; }
        }
        public override string MouseOverText
        {
            get { return "Postflop Check-Fold % Out Of Position.\nCheck-Folds: " + _value.ToString() + " Opportunities: " + _total.ToString(); }
        }
        public override object Value
        {
            // For 5 folds in 20 opportunities this yields 0.25m. decimal.MinValue marks a player
            // with no opportunities.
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
            return new StatFlopCheckFold();
        }
    }
}
