/*
 * Counts, per player, how often a flop check made out of position and then facing a bet was
 * followed by a call, and reports that share as a percentage. ProcessPlayerHand updates two
 * counters for each hand, and Value, Denominator and MouseOverText read them back.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckCall : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands where the player checked, was out of position and faced a bet count as
            // opportunities. Any other hand leaves both counters untouched.
            if (playerhand.CheckFlop && playerhand.OutOfPositionOnFlop && playerhand.FlopFacingBet)
            {
                // Interlocked keeps the increments atomic if hands are processed on several
                // threads at once.
                Interlocked.Increment(ref _total);
                if (playerhand.CheckCallFlop)
                { Interlocked.Increment(ref _value); }
            }
        }

        private int _total = 0;
        private int _value = 0;

        public override string Header
        {
            get { return "x Or"; }
        }
        public override string SearchTerms
        {
            get { return "x or"; }
        }
        public override string UserStatname
        {
            get { return "Flop Check-Call Out Of Position"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            get { return "09 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Post Flop Check-Calls Out Of Position (facing bet)"; }
        }
        public override string MouseOverText
        {
            get { return "Post Flop Check-Calls Out Of Position.\nCheck-Calls hands: " + _value.ToString() + " Opportunities hands: " + _total.ToString(); }
        }
        public override object Value
        {
            // With 3 check-calls in 12 opportunities this returns 0.25m. With no opportunities it
            // returns decimal.MinValue instead of dividing by zero.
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
            return new StatFlopCheckCall();
        }
    }
}
