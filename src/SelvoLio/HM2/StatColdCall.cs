/*
 * Measures, in any position, how often a player facing a single preflop raiser calls as their
 * first action. Each such hand counts as one opportunity, and a first-action call also counts as a
 * cold call. Value gives the ratio, and Clone resets both counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatColdCall : StatBase
    {
        int CountColdCalls = 0;
        int ColdCalls = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the Raiser facing-action type qualifies; limped, unopened and other preflop
            // situations are ignored.
            if(playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
                return;

            Interlocked.Increment(ref CountColdCalls);

            // This relies on the hand's PreflopCallFirst flag instead of reading the action
            // string.
            if (!playerhand.PreflopCallFirst)
                return;

            Interlocked.Increment(ref ColdCalls);
        }

        public override string Header => "ColdCall";
        public override string SearchTerms => "HM2ColdCall";
        public override string UserStatname => "ColdCall";
        public override StatCategories Category => StatCategories.ColdCall;

        public override string NumericalSortKey1 => "C39";
        public override string HeaderMouseOverText => "Cold Call vs Raise %";
        public override string MouseOverText => "CC:" + CountColdCalls + " times out of " + ColdCalls + " Opportunities";
        /// <summary>
        /// For example, 6 calls in 20 opportunities gives 0.3m; with no opportunities it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => CountColdCalls > 0 ? (decimal)ColdCalls * 1.0m / (decimal)CountColdCalls : decimal.MinValue;
        public override object Denominator => CountColdCalls;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            return new StatColdCall();
        }
    }
}
