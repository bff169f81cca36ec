/*
 * Measures how often a small blind player who could four-bet actually did. Only hands with a
 * StealPossibleAndMade steal situation and at least two preflop actions are counted. The numerator
 * comes from the DidFourBet flag rather than from the action string, and both counters are raised
 * with Interlocked.Increment so parallel calls to ProcessPlayerHand keep exact totals. Value
 * reports numerator over denominator as a decimal.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatRaiseFromSBvsResteal : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All four conditions must hold; the action string length only acts as a filter here,
            // since the string is not read afterwards.
            if ((playerhand.StealSituation != StealSituationType.StealPossibleAndMade) || (playerhand.PreFlopActionsString.Length <= 1) || (!playerhand.CouldFourBet) || (playerhand.Position != PositionType.SmallBlind))
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            if (!playerhand.DidFourBet)
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "RSB"; } }
        public override string HeaderMouseOverText { get { return "% of 4-Bets when there is Steal Situation from SB"; } }
        public override string MouseOverText { get { return "Raises: " + _denominator.ToString() + ", Num: " + _numerator.ToString(); } }

        public override object Value
        {
            get
            {
                // Yields decimal.MinValue when no hand qualified; for example, 2 four-bets in 8
                // hands gives 0.25.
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
            // The copy starts with both counters at zero.
            return new StatRaiseFromSBvsResteal();
        }
    }
}
