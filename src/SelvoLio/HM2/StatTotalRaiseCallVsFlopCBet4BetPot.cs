using SelvoLio.HM3;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts flop responses to a continuation bet in pots where the player four-bet or faced a
    /// four-bet preflop. A check-raise counts as a hit when the flop actions start with "XRC", and
    /// an un-checked response counts as a hit when they start with "RC".
    /// </summary>
    public class StatTotalRaiseCallVsFlopCBet4BetPot : StatBase
    {
        private int numerator = 0;
        private int denominator = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // case: player check-raises the continuation bet in a 4bet pot
            if (playerhand.FacingFlopContinuationBet)
            {
                if (playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                {
                    if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
                    {
                        // Check-raise lines are counted here and returned from, so the no-check
                        // branch below cannot count the same hand twice.
                        System.Threading.Interlocked.Increment(ref denominator);
                        if (playerhand.FlopActionsString.StartsWith("XRC"))
                            System.Threading.Interlocked.Increment(ref numerator);
                        return;
                    }
                }
            }

            // case: player checks on the flop
            if (playerhand.CheckFlop)
                return;

            // case: player faces the continuation bet without checking first
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet) && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
            {
                // Any check on the flop returned earlier, so only lines that did not start with a
                // check reach this count.
                System.Threading.Interlocked.Increment(ref denominator);
                if (playerhand.FlopActionsString.StartsWith("RC"))
                    System.Threading.Interlocked.Increment(ref numerator);
            }
        }

        public override string Header { get { return "CR4BP"; } }
        public override string SearchTerms { get { return "CR4BP"; } }
        public override string UserStatname { get { return "CR4BP"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "0290"; } }
        public override string HeaderMouseOverText { get { return "% vs flop cbettor from 4bet pot (min 10%)"; } }
        public override string MouseOverText { get { return "% vs flop cbettor from 4bet pot (min 10%)"; } }
        /// <summary>
        /// Example: 3 hits over 12 qualifying hands gives 0.25. With no qualifying hands it reports
        /// decimal.MinValue, not zero, so it is never a real ratio.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)numerator * 1.0M / (decimal)denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Returns a new instance with zeroed counts rather than a copy of the current tallies.
        /// </summary>
        public override object Clone() { return new StatTotalRaiseCallVsFlopCBet4BetPot(); }
    }
}
