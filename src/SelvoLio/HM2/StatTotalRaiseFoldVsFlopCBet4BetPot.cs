/*
 * Measures how often a player folds after raising a flop continuation bet in a pot where the
 * player four-bet or faced a four-bet preflop. A check-raise with at least three flop actions adds
 * to the denominator and counts as a hit on an "XRF" prefix. A raise made without a check counts
 * as a hit on an "RF" prefix. Each hand feeds one branch at most.
 */
using SelvoLio.HM3;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseFoldVsFlopCBet4BetPot : StatBase
    {
        private int numerator = 0;
        private int denominator = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // case: player check-raises the continuation bet in a 4bet pot
            if (playerhand.FacingFlopContinuationBet)
            {
                // Pots with no four-bet skip this block, and the same four-bet test is applied
                // again before the direct-raise count.
                if (playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                {
                    // More than two flop actions are required so that an "XRF" prefix can be
                    // present.
                    if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
                    {
                        System.Threading.Interlocked.Increment(ref denominator);
                        if (playerhand.FlopActionsString.StartsWith("XRF"))
                            System.Threading.Interlocked.Increment(ref numerator);
                        // This return keeps the check-raise case out of the direct-raise count
                        // below.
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
                // The flop actions must hold more than one entry, so "RF" can match a raise
                // followed by a fold.
                System.Threading.Interlocked.Increment(ref denominator);
                if (playerhand.FlopActionsString.StartsWith("RF"))
                    System.Threading.Interlocked.Increment(ref numerator);
            }
        }

        public override string Header { get { return "CFvCB4B"; } }
        public override string SearchTerms { get { return "CFvCB4B"; } }
        public override string UserStatname { get { return "CFvCB4B"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "0290"; } }
        public override string HeaderMouseOverText { get { return "% vs flop cbettor from 4bet pot (min 10%)"; } }
        public override string MouseOverText { get { return "% vs flop cbettor from 4bet pot (min 10%)"; } }
        /// <summary>
        /// For example, 1 fold over 4 counted raises gives 0.25; if nothing was counted the value
        /// is decimal.MinValue.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)numerator * 1.0M / (decimal)denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// The new instance starts with both counters at zero.
        /// </summary>
        public override object Clone() { return new StatTotalRaiseFoldVsFlopCBet4BetPot(); }
    }
}
