/*
 * Counts hands where a flop continuation bet was faced, with no preflop filter. It also counts how
 * many of those hands have a flop action string beginning with the raise code, and Value turns the
 * two counters into a ratio.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseRaiseVsFlopCBet : StatBase
    {
        int Data1;
        int Data2;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FacingFlopContinuationBet == false)
                return;

          
            // A check-raise needs more than two flop actions to count. Otherwise the else branch
            // can still count the hand when the player bet or raised the flop, has more than one
            // flop action and did not check. Either way each hand adds at most one to Data1.
            if (playerhand.CheckRaiseFlop == true && playerhand.FlopActionsString.Length > 2)
            {
                System.Threading.Interlocked.Increment(ref Data1);
                if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                    System.Threading.Interlocked.Increment(ref Data2);

            }
            else
          if (playerhand.BetOrRaisedFlop == true
                && playerhand.FlopActionsString.Length > 1
                && playerhand.CheckFlop == false)
            {
                System.Threading.Interlocked.Increment(ref Data1);
                if (playerhand.FlopActionsString.StartsWith(ActionTranslator.Raise))
                    System.Threading.Interlocked.Increment(ref Data2);
            }

        }  // ProcessPlayerHand

        public override string Header { get { return "vsFlopCBet Raise%"; } }
        public override string SearchTerms { get { return "vsflopc-bet-stats-raisefoldvsflopc-bet"; } }
        public override string UserStatname { get { return "vsFlopCBet Raise%"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }
        public override string NumericalSortKey1 { get { return "vsFlopCBet" + Chr004 + "" + "vsContinuationBet" + Chr004 + ToString((20 + 408)); } }
        public override string HeaderMouseOverText { get { return "vsFlopCBet Raise%"; } }
        public override string MouseOverText { get { return "vsFlopCBet Raise%"; } }
        /// <summary>
        /// Example: 2 raises in 8 qualifying hands gives 0.25. Zero hands gives decimal.MinValue
        /// rather than a division by zero.
        /// </summary>
        public override object Value { get { return Data1 > 0 ? ((decimal)Data2 * (decimal)1.0) / (decimal)Data1 : decimal.MinValue; } }
        public override object Denominator { get { return Data1; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone() { return new StatTotalRaiseRaiseVsFlopCBet(); }

    } // StatTotalRaiseRaiseVsFlopCBet

}
