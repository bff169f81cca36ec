/*
 * Measures how often a button player raises as their second preflop action. Only hands whose steal
 * situation is StealPossibleAndMade and that have at least two preflop actions are counted.
 * ProcessPlayerHand is called once per player hand and updates two counters with
 * Interlocked.Increment, so increments from concurrent calls are not lost; Value and Denominator
 * read those counters afterwards. The denominator counts qualifying hands and the numerator counts
 * the subset whose second action is "R", so the numerator can never exceed the denominator.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatRaiseFromBTNvsResteal : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped unless all three conditions hold; the Length test must stay,
            // because the Substring call below would throw on a one-character string.
            if ((playerhand.Position != PositionType.Button) || (playerhand.PreFlopActionsString.Length <= 1) || (playerhand.StealSituation != StealSituationType.StealPossibleAndMade))
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            // Length is already known to be above one here, so the second preflop action can be
            // read directly; only a raise counts towards the numerator.
            if (playerhand.PreFlopActionsString.Substring(1, 1) != "R")
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "RO"; } }
        public override string UserStatname { get { return "Raise From BTN vs Steal"; } }
        public override string HeaderMouseOverText { get { return "% of Raises when there is Steal Situation from BTN"; } }
        public override string MouseOverText { get { return  "Raises: " + _denominator.ToString() + ", Num: " + _numerator.ToString(); } }

        public override object Value
        {
            get
            {
                // With no qualifying hands the result is decimal.MinValue rather than zero, which
                // keeps "no data" apart from 0%; for example, 3 raises in 12 hands gives 0.25.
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
            // The new instance starts with both counters at zero, so no totals are carried over.
            return new StatRaiseFromBTNvsResteal();
        }
    }
}
