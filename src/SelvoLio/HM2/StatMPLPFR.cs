/*
 * Measures how often a middle-position player raises when one or more limpers are ahead, as a
 * percentage stat. ProcessPlayerHand either drops a hand or counts it as an opportunity, and among
 * those it also counts raises as times. Both counters are bumped with Interlocked. Value divides
 * times by opportunities, and Clone yields a new instance whose counters start at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPLPFR : StatBase
    {
        int opportunities;
        int numtimes;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Three filters apply: the player must be in middle position, hands where stack sizes
            // rule out a preflop raise are skipped, and the action facing the player must be one
            // limper or two or more limpers.
            if (playerhand.Position != PositionType.MiddlePosition ||
                playerhand.NoPFRPossibleDueToStackSizes ||
                (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
                    && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
            {
                return;
            }
            // The opportunity is counted before the action is checked, so every limped pot that
            // passes the filters widens the denominator, whatever the player did.
            Interlocked.Increment(ref opportunities);

            // Any action string starting with "R" counts as a raise, whatever follows it.
            if (!playerhand.PreflopActionsString.StartsWith("R"))
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - LPFR"; } }
        public override string SearchTerms { get { return "LPFR"; } }
        public override string UserStatname { get { return "MP Limper % - Raise"; } }
        public override StatCategories Category { get { return StatCategories.vsLimpers; } }
        /// <summary>
        /// This key is shared with the middle-position limper-call stat.
        /// </summary>
        public override string NumericalSortKey1 { get { return "060005"; } }
        public override string HeaderMouseOverText { get { return "MP - Limper % - Raise"; } }

        public override string MouseOverText
        {
            get
            {
                return "Opportunities: " + this.opportunities + "\nTimes: " + this.numtimes;
            }
        }

        public override object Value
        {
            get
            {
                // For example, 2 raises in 8 opportunities yields 0.25. With zero opportunities,
                // decimal.MinValue is returned rather than dividing by zero.
                return this.opportunities > 0 ? ((decimal)this.numtimes * 1.0m) / this.opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this.opportunities;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a new instance with zeroed counters, not a copy of this one.
            return new StatMPLPFR();
        }
    }
}
