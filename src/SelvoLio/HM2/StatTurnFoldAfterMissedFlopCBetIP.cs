/*
 * Computes how often the player folds to a turn bet after checking the flop in a hand where a flop
 * continuation bet was possible. Eligible hands have exactly one flop action and face a bet on the
 * turn. The first character of the turn action string decides both whether the hand counts as an
 * opportunity and whether it counts as a fold. The value is folds divided by opportunities.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnFoldAfterMissedFlopCBetIP : StatBase
    {
        private int myFlopCbetsOpportunities = 0;
        private int myTurnFolds = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requiring a flop action string of length exactly 1, together with CheckFlop, keeps
            // only hands whose sole flop action was the check. Any hand with a further flop action
            // is dropped.
            if (!playerhand.FlopContinuationBetPossible || !playerhand.CheckFlop || playerhand.FlopActionsString.Length != 1 || !playerhand.TurnFacingBet)
            { return; }


            // Only turn actions starting with "F", "C", "R", "f" or "r" count as opportunities; any other
            // first action is skipped entirely.
            if (playerhand.TurnActionsString.StartsWith("F") || playerhand.TurnActionsString.StartsWith("C") || playerhand.TurnActionsString.StartsWith("R") || playerhand.TurnActionsString.StartsWith("f") || playerhand.TurnActionsString.StartsWith("r"))
            {
                Interlocked.Increment(ref myFlopCbetsOpportunities);
            }

            // A fold is counted only for an uppercase "F" start, which is also in the opportunity
            // list above, so folds never outnumber opportunities.
            if (playerhand.TurnActionsString.StartsWith("F"))
            {
                Interlocked.Increment(ref myTurnFolds);
            }
        }

        public override string Header
        {
            get { return "Turn Fold After Missed C-Bet On The FLOP IP"; }
        }

        public override string SearchTerms
        {
            get { return "FmCBFIP"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_fmCBF"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5160"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn Fold after missing a cbet on the FLOP - IP"; }
        }

        public override string MouseOverText
        {
            // The tooltip is left empty, so the raw counts are only reachable through Denominator.
            get { return ""; }
        }

        public override object Value
        {
            // For example, 4 folds over 10 opportunities give 0.4. Zero opportunities return
            // decimal.MinValue.
            get { return myFlopCbetsOpportunities > 0 ? (decimal)myTurnFolds * 1.0m / myFlopCbetsOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return myFlopCbetsOpportunities; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            return new StatTurnFoldAfterMissedFlopCBetIP();
        }
    }
}
