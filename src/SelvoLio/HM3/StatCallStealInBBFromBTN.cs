/*
 * Measures how often the big blind called a steal attempt that was first raised from the button.
 * ProcessPlayerHand filters each hand by position, by facing a steal and by the first raiser's
 * position, then bumps an opportunity counter and possibly a call counter. Value turns the two
 * counters into a ratio and Denominator exposes the opportunity count. Clone returns an instance
 * with zero counts.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatCallStealInBBFromBTN : StatBase
    {
        int countfacingStealFromCO = 0;
        int countfacingStealFromCOAndCall = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands outside the big blind, or hands where FacingSteal is false, change neither
            // counter.
            if (playerhand.Position == PositionType.BigBlind && playerhand.FacingSteal)
            {
                // Only steals whose first raiser was on the Button are counted, despite the FromCO
                // field names.
                if (playerhand.FirstRaiserPositionType == PositionType.Button)
                {
                    System.Threading.Interlocked.Increment(ref countfacingStealFromCO);

                    // A call is recognised by the preflop action string starting with "c". Any
                    // other start counts only as an opportunity.
                    if (playerhand.PreFlopActionsString.StartsWith("c"))
                    {
                        System.Threading.Interlocked.Increment(ref countfacingStealFromCOAndCall);
                    }
                }
            }
        }

        public override string Header => "Call Steal In BB from BTN";

        public override string HeaderMouseOverText => "Stat: Call Steal In BB from BTN Facing Steal";

        public override string MouseOverText =>
            $"Times you called: {countfacingStealFromCOAndCall} vs. opportunities: {countfacingStealFromCO}";

        /// <summary>
        /// For example, 7 calls in 28 opportunities gives 0.25. With no opportunities it returns
        /// decimal.MinValue instead of dividing.
        /// </summary>
        public override object Value =>
            countfacingStealFromCO > 0 ? (decimal)countfacingStealFromCOAndCall * 1.0m / countfacingStealFromCO : decimal.MinValue;

        public override object Denominator => countfacingStealFromCO;

        public override StatCategories Category => StatCategories.Steal;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "CPS,CallSteal";

        public override object Clone() => new StatCallStealInBBFromBTN();
    }
}
