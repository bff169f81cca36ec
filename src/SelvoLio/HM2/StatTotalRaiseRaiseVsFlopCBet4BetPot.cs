/*
 * Counts hands that faced a flop continuation bet in pots where the player made or faced a preflop
 * four-bet. It also counts how many of those hands have a flop action string starting with the
 * raise code, and Value returns their ratio.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        int Data1;
        int Data2;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false)
                return;

            // A check-raise with more than two flop actions is counted and returns early, so the
            // flop-bet branch cannot count it a second time.
            if ((playerhand.DidFourBet || playerhand.FacingPreflopFourBet))
            {

                if (playerhand.CheckRaiseFlop == true)
                {
                    if (playerhand.FlopActionsString.Length > 2)
                    {
                        System.Threading.Interlocked.Increment(ref Data1);
                        if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                            System.Threading.Interlocked.Increment(ref Data2);
                        return;
                    }

                }
            }
            // Hands with no four-bet also reach this point, hence the repeated four-bet test. A
            // hand counts here if it bet or raised the flop, has more than one flop action and did
            // not check the flop.
            if (playerhand.BetOrRaisedFlop == true
                && playerhand.FlopActionsString.Length > 1
                && playerhand.CheckFlop == false)
            {
                if (playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                {
                    System.Threading.Interlocked.Increment(ref Data1);
                    if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                        System.Threading.Interlocked.Increment(ref Data2);
                }
            }

        }  // ProcessPlayerHand

        public override string Header { get { return "vsFlopCBetVs4B Raise%"; } }
        public override string SearchTerms { get { return "vsflopc-bet-stats-raisefoldvsflopc-bet-vs4bet%"; } }
        public override string UserStatname { get { return "vsFlopCBetVs4B Raise%"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "vsFlopCBet" + Chr004+""+"vsContinuationBet" + Chr004 + ToString((20 + 408)); } }
        public override string HeaderMouseOverText { get { return "vsFlopCBetVs4B Raise%"; } }
        public override string MouseOverText { get { return "When raised but didn't raise preflop and you face a CBet and you faced or made a Preflop 4 Bet the flop (that's BB ignoring the big blind, the MP noraiser etc.), how often do you raise? 100 = always, 0 = never."; } }
        /// <summary>
        /// With 5 hands and 2 raises this returns 0.4. When Data1 is zero it returns
        /// decimal.MinValue instead of dividing.
        /// </summary>
        public override object Value { get { return Data1 > 0 ? ((decimal)Data2 * (decimal)1.0) / (decimal)Data1 : decimal.MinValue; } }
        public override object Denominator { get { return Data1; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Returns a new instance with both counters at zero, so nothing collected so far carries
        /// over.
        /// </summary>
        public override object Clone() { return new StatTotalRaiseRaiseVsFlopCBet4BetPot(); }

    } // StatTotalRaiseRaiseVsFlopCBet4BetPot
}
