/*
 * Tallies how a player responds to a flop continuation bet in a single-raised pot, leaving out any
 * pot with a three-bet or four-bet. Each hand given to ProcessPlayerHand adds at most one to the
 * denominator. It goes through either the check-raise branch or the direct-raise branch, never
 * both, because the first branch returns. The numerator goes up when the flop actions begin with
 * "XRC" or "RC", and Value turns the two counters into a ratio.
 */
using SelvoLio.HM3;
using System;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseCallVsFlopCBetRaisedPot : StatBase
    {
        private int numerator = 0;
        private int denominator = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // facing flop continuation bet and raised pot preflop?
            if (!playerhand.FacingFlopContinuationBet)
                return;
            // A pot counts as raised when the player raised preflop, faced a raiser with or
            // without callers, or has more than one preflop action recorded.
            if (playerhand.DidPFR || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreflopActionsString.Length > 1)
            {
                // case: player check-raises the continuation bet
                if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
                {
                    // Three-bet and four-bet pots return here without counting, so the denominator
                    // only ever holds single-raised pots.
                    if (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet || playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                        return;

                    // Interlocked keeps the counts exact if several threads process hands at once.
                    System.Threading.Interlocked.Increment(ref denominator);
                    if (playerhand.FlopActionsString.StartsWith("XRC"))
                        System.Threading.Interlocked.Increment(ref numerator);

                    return;
                }
            }

            // case: pot was not raised preflop
            if (!playerhand.DidPFR && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.PreflopActionsString.Length <= 1)
                return;

            // case: player faces the continuation bet without checking first
            if (playerhand.FacingFlopContinuationBet && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1 && !playerhand.CheckFlop && !playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreflopFourBet)
            {
                // This count needs no flop check and no three-bet or four-bet involvement. A hit
                // requires the flop actions to start with "RC".
                System.Threading.Interlocked.Increment(ref denominator);
                // For example, "RC" followed by more actions still matches, because only the
                // prefix is tested.
                if (playerhand.FlopActionsString.StartsWith("RC"))
                    System.Threading.Interlocked.Increment(ref numerator);
            }
        }

        public override string Header { get { return "CRvCB"; } }
        public override string SearchTerms { get { return "CRvCB"; } }
        public override string UserStatname { get { return "CRvCB"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "0300"; } }
        public override string HeaderMouseOverText { get { return "% vs flop cbettor from raised pot (min 10%)"; } }
        public override string MouseOverText { get { return "% vs flop cbettor from raised pot (min 10%)"; } }
        /// <summary>
        /// With 3 hits out of 12 counted hands this gives 0.25; with no counted hands it returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return denominator > 0 ? (decimal)numerator * 1.0M / (decimal)denominator : decimal.MinValue; } }
        public override object Denominator { get { return denominator; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        /// <summary>
        /// Clone builds a fresh instance whose counters start at zero rather than copying the
        /// current totals.
        /// </summary>
        public override object Clone() { return new StatTotalRaiseCallVsFlopCBetRaisedPot(); }
    }
}
