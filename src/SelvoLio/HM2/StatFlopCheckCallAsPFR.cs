/*
 * Measures how often a player who made the last preflop raise, then checked the flop out of
 * position instead of continuation-betting, went on to call. Each processed hand may add one
 * opportunity and possibly one check-call. Value turns the two counts into a ratio, and Clone
 * hands out an empty counter of the same kind.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopCheckCallAsPFR : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The flop action string must start with a check and have at least one later action,
            // so a lone check that ended the street is not counted. The preflop string must end in
            // "R" (the player made the last preflop raise).
            if (playerhand.FlopContinuationBetPossible && playerhand.PreflopActionsString.EndsWith("R") && playerhand.FlopActionsString.StartsWith("X") && playerhand.FlopActionsString.Length > 1 && playerhand.OutOfPositionOnFlop)
            {
                // The opportunity counter rises whenever the hand qualifies, but _value rises only
                // if the player check-called, so _value never exceeds _total.
                Interlocked.Increment(ref _total);
                if (playerhand.CheckCallFlop)
                { Interlocked.Increment(ref _value); }
            }
        }

        private int _total = 0;
        private int _value = 0;

        public override string Header
        {
            get { return "x/c c/PFR"; }
        }
        public override string SearchTerms
        {
            get { return "x call c/PFR"; }
        }
        public override string UserStatname
        {
            get { return "Check-Call as PFR"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.SkippedCbet; }
        }
        public override string NumericalSortKey1
        {
            get { return "10 "; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Out Of Position Check-Calls as PFR"; }
        }
        public override string MouseOverText
        {
            get { return "Out Of Position Check-Calls after skipping cbet as PFR.\nCheck-Calls hands: " + _value.ToString() + " Opportunities hands: " + _total.ToString(); }
        }
        public override object Value
        {
            // For example, 2 check-calls out of 8 qualifying hands gives 0.25m. Zero qualifying
            // hands gives decimal.MinValue rather than a division by zero.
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
            return new StatFlopCheckCallAsPFR();
        }
    }
}
