/*
 * Narrows the raise-versus-flop-continuation-bet count to hands where the player made or faced a
 * preflop three-bet. Data1 counts the qualifying hands and Data2 those whose flop action string
 * starts with the raise code. Value divides the two.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        int Data1;
        int Data2;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false)
                return;
            
                // The check-raise case is handled first and returns after counting, so the
                // flop-bet branch below cannot add the same hand again. A check-raise with two or
                // fewer flop actions falls through instead.
                if ( (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet))
                {

                    if (playerhand.CheckRaiseFlop == true )
                    {
                        if (playerhand.FlopActionsString.Length > 2)
                        {
                            // Interlocked increments keep either count from losing updates when
                            // hands are processed on several threads against one instance.
                            System.Threading.Interlocked.Increment(ref Data1);
                            if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                                System.Threading.Interlocked.Increment(ref Data2);
                            return;
                        }

                    }
                }
            // The three-bet test is repeated here because hands that skipped the block above also
            // reach this point, including those with no three-bet at all.
            if (playerhand.BetOrRaisedFlop == true
                && playerhand.FlopActionsString.Length > 1
                && playerhand.CheckFlop == false)
            {
                if (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet)
                {
                    System.Threading.Interlocked.Increment(ref Data1);
                    if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                        System.Threading.Interlocked.Increment(ref Data2);
                }
            }

        }  // ProcessPlayerHand

        public override string Header { get { return "vsFlopCBetVs3B Raise%"; } }
        public override string SearchTerms { get { return "vsflopc-bet-stats-raisefoldvsflopc-bet-vs3bet%"; } }
        public override string UserStatname { get { return "vsFlopCBetVs3B Raise%"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "vsFlopCBet" + Chr004 + "" + "vsContinuationBet" + Chr004 + ToString((20 + 408)); } }
        public override string HeaderMouseOverText { get { return "vsFlopCBetVs3B Raise%"; } }
        public override string MouseOverText { get { return "When raised but didn't raise preflop and you face a CBet and you faced or made a Preflop 3 Bet the flop (that's BB ignoring the big blind, the MP noraiser etc.), how often do you raise? 100 = always, 0 = never."; } }
        /// <summary>
        /// Gives a fraction from 0 to 1 when Data1 is positive; for example, 1 raise in 4 hands
        /// gives 0.25. decimal.MinValue marks a stat with no hands.
        /// </summary>
        public override object Value { get { return Data1 > 0 ? ((decimal)Data2 * (decimal)1.0) / (decimal)Data1 : decimal.MinValue; } }
        public override object Denominator { get { return Data1; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() { return new StatTotalRaiseRaiseVsFlopCBet3BetPot(); }

    } // StatTotalRaiseRaiseVsFlopCBet3BetPot
}
