/*
 * Counts hands where a flop continuation bet was faced in a pot raised preflop with no three-bet
 * or four-bet made or faced. It also counts how many of those hands have a flop action string that
 * begins with the fold code. ProcessPlayerHand adds at most one to each counter per hand, and
 * Value reads them as a ratio.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseFoldVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Data1 counts the qualifying hands and Data2 the folds among them. Data2 is only
        /// incremented right after Data1, so it never exceeds Data1.
        /// </summary>
        int Data1;
        int Data2;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false)
                return;

            // The pot counts as raised when the player raised preflop, faced a raise with or
            // without callers, or has more than one preflop action recorded. A check-raise with
            // more than two flop actions and no three-bet or four-bet is counted here. It then
            // returns so the later branch cannot count it again.
            if ((playerhand.DidPFR
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
                || playerhand.PreflopActionsString.Length > 1))
            {


                if (playerhand.CheckRaiseFlop == true)
                {
                    if (playerhand.FlopActionsString.Length > 2)
                    {
                        if(playerhand.DidThreeBet == false
                            && playerhand.FacingPreflopThreeBet ==false
                            && playerhand.DidFourBet == false
                            && playerhand.FacingPreflopFourBet == false)
                        {
                            // Interlocked keeps the counts exact when several threads process
                            // hands through one instance.
                            System.Threading.Interlocked.Increment(ref Data1);
                            if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Fold))
                                System.Threading.Interlocked.Increment(ref Data2);
                            return;
                        }
                    }
                }

            }
            // This is the exact negation of the raised-pot test above, so every hand reaching the
            // flop-bet branch is in a raised pot. That includes check-raise hands that failed an
            // inner test, such as those with two or fewer flop actions.
            if (playerhand.DidPFR == false
            && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser
            && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
            && playerhand.PreflopActionsString.Length <= 1)
                return;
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
                    if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Fold))
                        System.Threading.Interlocked.Increment(ref Data2);
                }
            }

        }  // ProcessPlayerHand

        public override string Header { get { return "vsFlopCBet Fold%"; } }
        public override string SearchTerms { get { return "vsflopc-bet-stats-raisefoldvsflopc-bet"; } }
        public override string UserStatname { get { return "vsFlopCBet Fold%"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "vsFlopCBet" + Chr004 + "" + "vsContinuationBet" + Chr004 + ToString((20 + 408)); } }
        public override string HeaderMouseOverText { get { return "vsFlopCBet Fold%"; } }
        public override string MouseOverText { get { return "When raised but didn't raise preflop and you face a CBet on the flop (that's BB ignoring the big blind, the MP noraiser etc.), how often do you fold? 100 = always, 0 = never."; } }
        /// <summary>
        /// Returns a decimal fraction, not a percentage: 3 folds out of 12 hands gives 0.25. With
        /// no hands it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { get { return Data1 > 0 ? ((decimal)Data2 * (decimal)1.0) / (decimal)Data1 : decimal.MinValue; } }
        public override object Denominator { get { return Data1; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() { return new StatTotalRaiseFoldVsFlopCBetRaisedPot(); }

    } // StatTotalRaiseFoldVsFlopCBetRaisedPot

}
