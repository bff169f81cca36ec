/*
 * Tracks, for a player in the cutoff, the share of hands in which the second preflop action is a
 * raise. Only hands with a StealPossibleAndMade steal situation and at least two preflop actions
 * are counted. ProcessPlayerHand filters each hand, atomically increments the denominator for a
 * qualifying hand, and then increments the numerator when the second action is "R". Value turns
 * the pair into a decimal ratio.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatRaiseFromCOvsResteal : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Position is tested first, so hands outside the cutoff return before the action
            // string is examined; the length test guards the Substring call below.
            if ((playerhand.Position != PositionType.Cutoff) || (playerhand.PreFlopActionsString.Length <= 1) || (playerhand.StealSituation != StealSituationType.StealPossibleAndMade))
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            // The first action is the steal; count the hand when the second preflop action is a raise.
            if (playerhand.PreFlopActionsString.Substring(1, 1) != "R")
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "RCO"; } }
        public override string UserStatname { get { return "Raise From CO vs Steal"; } }
        public override string HeaderMouseOverText { get { return "% of Raises when there is Steal Situation from CO"; } }
        public override string MouseOverText { get { return "Raises: " + _denominator.ToString() + ", Num: " + _numerator.ToString(); } }

        public override object Value
        {
            get
            {
                // For example, 0 raises in 5 qualifying hands yields 0, while 0 qualifying hands
                // yields decimal.MinValue.
                return (_denominator > 0) ? Convert.ToDecimal(_numerator) * 1.0M / Convert.ToDecimal(_denominator) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _denominator;
            }
        }

        public override StatCategories Category { get { return StatCategories.Steal; } }
        public override StatAggregators  Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override string SearchTerms { get { return "RO"; } }

        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters instead of copying this one's totals.
            return new StatRaiseFromCOvsResteal();
        }
    }
}
