/*
 * Counts hands where a flop continuation bet was faced in a pot raised preflop with no three-bet
 * or four-bet made or faced. It also counts how many of those hands have a flop action string that
 * starts with the raise code. Value returns their ratio, and the counters only ever grow and are
 * not reset by this class.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseRaiseVsFlopCBetRaisedPot : StatBase
    {
        int Data1;
        int Data2;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false)
                return;

            // A pot counts as raised when the player raised preflop, faced a raise alone or with
            // callers, or recorded more than one preflop action.
            if (playerhand.DidPFR
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
                || playerhand.PreflopActionsString.Length > 1)
            {

                if (playerhand.CheckRaiseFlop == true)
                {
                    if (playerhand.FlopActionsString.Length > 2)
                    {
                        // Three-bet and four-bet pots are excluded. A check-raise that meets every
                        // test is counted and returns, so it is never counted again below.
                        if (playerhand.DidThreeBet == false
                            && playerhand.FacingPreflopThreeBet == false
                            && playerhand.DidFourBet == false
                            && playerhand.FacingPreflopFourBet == false)
                        {
                            System.Threading.Interlocked.Increment(ref Data1);
                            if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                                System.Threading.Interlocked.Increment(ref Data2);
                            return;
                        }
                    }

                }

            }
            
            // This is the exact negation of the raised-pot test above. It is checked again because
            // check-raise hands that failed an inner test fall through to here, together with
            // hands that never passed the test.
            if (playerhand.DidPFR == false
            && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser
            && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
            && playerhand.PreflopActionsString.Length <= 1)
                return;
            // Handles a flop bet or raise with more than one flop action and no flop check, under
            // the same three-bet and four-bet exclusion.
            if(playerhand.BetOrRaisedFlop == true
                && playerhand.FlopActionsString.Length > 1
                && playerhand.CheckFlop == false)
            {
                if (playerhand.DidThreeBet == false
                            && playerhand.FacingPreflopThreeBet == false
                            && playerhand.DidFourBet == false
                            && playerhand.FacingPreflopFourBet == false)
                {
                    System.Threading.Interlocked.Increment(ref Data1);
                    if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                        System.Threading.Interlocked.Increment(ref Data2);
                }
            }

        }  // ProcessPlayerHand

        public override string Header { get { return "vsFlopCBetVsRPot Raise%"; } }
        public override string SearchTerms { get { return "vsflopc-bet-stats-raisefoldvsflopc-bet-vs-rPot"; } }
        public override string UserStatname { get { return "vsFlopCBetVsRPot Raise%"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "vsFlopCBet" + Chr004 + "" + "vsContinuationBet" + Chr004 + ToString((20 + 408)); } }
        public override string HeaderMouseOverText { get { return "vsFlopCBetVsRPot Raise%"; } }
        public override string MouseOverText { get { return "When raised but didn't raise preflop and you face a CBet on the flop (that's BB ignoring the big blind, the MP noraiser etc.), how often do you raise? 100 = always, 0 = never."; } }
        /// <summary>
        /// Example: Data1 = 10 and Data2 = 3 give 0.3. With Data1 = 0 the result is
        /// decimal.MinValue, which no real ratio can equal.
        /// </summary>
        public override object Value { get { return Data1 > 0 ? ((decimal)Data2 * (decimal)1.0) / (decimal)Data1 : decimal.MinValue; } }
        public override object Denominator { get { return Data1; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() { return new StatTotalRaiseRaiseVsFlopCBetRaisedPot(); }

    } // StatTotalRaiseRaiseVsFlopCBetRaisedPot
}
