/*
 * Counts unopened preflop spots in middle position where stack sizes allow a raise. It also counts
 * how many of those spots have a preflop action string starting with C. Value is that share and
 * Denominator is the number of spots.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatMDUOPFR : StatBase
    {
        private int _MDUOpportunities= 0;
        private int _MDUOraises = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.MiddlePosition) return;
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            // Spots where stack sizes rule out a raise are dropped before counting, so they never
            // enter the base.
            if (playerhand.NoPfrPossibleDueToStackSizes) return;

            System.Threading.Interlocked.Increment(ref _MDUOpportunities);
            // Only the first action character is checked. An empty action string fails StartsWith
            // and is not counted.
            if (!playerhand.PreFlopActionsString.StartsWith("C")) return;
            System.Threading.Interlocked.Increment(ref _MDUOraises);

        }

        public override string Header => "LP-MD OP-PFR";

        public override string SearchTerms => "Opens from LP&MD";

        public override string UserStatname => "Open PFR from Late and Mid";

        public override StatCategories Category => StatCategories.PFR;

        public override string NumericalSortKey1 => "26010";

        public override string HeaderMouseOverText => "Percent Open Pot Raise when Early Hijack It Denied";

        public override string MouseOverText
        {
            get { return "Raised " + _MDUOraises.ToString() + " times out of " + _MDUOpportunities.ToString(); }
        }

        public override object Value
        {
            get
            {
                // For example, 4 out of 16 spots gives 0.25, and no spots gives decimal.MinValue.
                if (_MDUOpportunities > 0)
                    return ((decimal)_MDUOraises) * 1.0M / ((decimal)_MDUOpportunities);
                return decimal.MinValue;
            }
        }

        public override object Denominator => _MDUOpportunities;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatMDUOPFR();
        }
    }
}
