/*
 * Looks at hands where a turn continuation bet was possible but the player's only turn action was
 * a check, and where the player then faces a river bet. Among those, it counts river action
 * strings beginning with "f", "F" or "m" as chances. It counts an exact "f" as a fold, and Value
 * is folds divided by chances.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverFoldAfterMissedTurnCBetIP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // TurnActionsString.Length == 1 means the check was the player's single turn action,
            // so check-call or check-raise lines are left out.
            if (playerhand.TurnContinuationBetPossible && playerhand.CheckTurn && playerhand.TurnActionsString.Length == 1 && playerhand.RiverFacingBet)
            {
                // Any other first character leaves the hand out of the denominator entirely.
                if (playerhand.RiverActionsString.StartsWith("f") || playerhand.RiverActionsString.StartsWith("F") || playerhand.RiverActionsString.StartsWith("m"))
                    Interlocked.Increment(ref nFoldpossibilities);

                // The match is exact, so "F", "m" or a longer string starting with "f" counts as a
                // chance only. For example, the three hands "f", "F", "m" give 1 / 3.
                if (playerhand.RiverActionsString == "f")
                    Interlocked.Increment(ref nCBetCount);
            }
        }

        private int nFoldpossibilities;

        private int nCBetCount;

        public override string Header => "Turn CB Missed Fold to River Bet";

        public override string SearchTerms => "Zusammengefasst pre flop pre raise fold neue spiele neue spiele gelöscht";

        public override string UserStatname => "Turn-C-Bet-Missed-Fold-River-Bet";

        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => "HSD";

        public override string HeaderMouseOverText => "Flop-River Aggression";

        public override string MouseOverText => "";

        /// <summary>
        /// Returns decimal.MinValue when there are no chances, which avoids division by zero.
        /// </summary>
        public override object Value => nFoldpossibilities > 0 ? nCBetCount * 1.0M / nFoldpossibilities : decimal.MinValue;

        public override object Denominator => nFoldpossibilities;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new instance with zeroed counters.
            return new StatRiverFoldAfterMissedTurnCBetIP();
        }
    }
}
