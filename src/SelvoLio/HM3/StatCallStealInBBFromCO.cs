using System;
using System.Linq;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Measures how often the big blind called a steal that was first raised from the cutoff.
    /// ProcessPlayerHand checks the hero's position, FacingSteal and the first raiser's position.
    /// It then increments an opportunity counter and, on a call, a call counter. Value,
    /// MouseOverText and Denominator read these counters, and Clone starts a new instance at zero.
    /// </summary>
    public class StatCallStealInBBFromCO : StatBase
    {
        int countFacingStealFromCO = 0;
        int countfacingStealFromCOAndCall = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal)
            {
                // Steals first raised from any other position are ignored here, and are counted by
                // the sibling BTN and SB stats instead.
                if (playerhand.FirstRaiserPositionType == PositionType.Cutoff)
                {
                    System.Threading.Interlocked.Increment(ref countFacingStealFromCO);

                    // The call test only checks that the preflop action string starts with "c", so
                    // a later raise in that string still counts as a call.
                    if (playerhand.PreFlopActionsString.StartsWith("c"))
                    {
                        System.Threading.Interlocked.Increment(ref countfacingStealFromCOAndCall);
                    }
                }
            }
        }

        public override string Header => "Call Steal In BB from CO";

        public override string HeaderMouseOverText => "Stat: Call Steal In BB from CO Facing Steal";

        public override string MouseOverText =>
            $"Times you called: {countfacingStealFromCOAndCall} vs. opportunities: {countFacingStealFromCO}";

        /// <summary>
        /// For example, 2 calls in 10 opportunities gives 0.2. With zero opportunities it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value =>
            countFacingStealFromCO > 0 ? (decimal)countfacingStealFromCOAndCall * 1.0m / countFacingStealFromCO : decimal.MinValue;

        public override object Denominator => countFacingStealFromCO;

        public override StatCategories Category => StatCategories.Steal;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "CPS,CallSteal";

        public override object Clone() => new StatCallStealInBBFromCO();
    }
}
