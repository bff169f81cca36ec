/*
 * Measures how often the big blind called a steal first raised from the small blind. Each
 * processed hand must be in the big blind, face a steal and have a SmallBlind first raiser before
 * either counter moves. Calls are read from the first character of the preflop action string.
 * Value reports calls divided by opportunities, and Clone yields zeroed counters.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatCallStealInBBFromSB : StatBase
    {
        int countFacingStealFromSB = 0;
        int countfacingStealFromSBAndCall = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The outer position and steal test is shared with the BTN and CO variants. Only the
            // first-raiser check differs.
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal)
            {
                if (playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
                {
                    System.Threading.Interlocked.Increment(ref countFacingStealFromSB);

                    // Because the call counter is only incremented inside the opportunity branch,
                    // it can never exceed countFacingStealFromSB.
                    if (playerhand.PreFlopActionsString.StartsWith("c"))
                    {
                        System.Threading.Interlocked.Increment(ref countfacingStealFromSBAndCall);
                    }
                }
            }
        }

        public override string Header => "Call Steal In BB from SB";

        public override string HeaderMouseOverText => "Stat: Call Steal In BB from SB Facing Steal";

        public override string MouseOverText =>
            $"Times you called: {countfacingStealFromSBAndCall} vs. opportunities: {countFacingStealFromSB}";

        /// <summary>
        /// For example, 9 calls in 30 opportunities gives 0.3. With no opportunities it gives
        /// decimal.MinValue.
        /// </summary>
        public override object Value =>
            countFacingStealFromSB > 0 ? (decimal)countfacingStealFromSBAndCall * 1.0m / countFacingStealFromSB : decimal.MinValue;

        /// <summary>
        /// The opportunity count is exposed so aggregation can weight this stat's Value by sample
        /// size.
        /// </summary>
        public override object Denominator => countFacingStealFromSB;

        public override StatCategories Category => StatCategories.Steal;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "CPS,CallSteal";

        public override object Clone() => new StatCallStealInBBFromSB();
    }
}
