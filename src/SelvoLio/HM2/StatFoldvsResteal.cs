/*
 * Computes a fold fraction over hands where a steal was possible and made, the preflop action
 * string has more than one character, and the player sat in the cutoff, button or small blind.
 * ProcessPlayerHand counts one opportunity per qualifying hand, and counts a fold when the preflop
 * string begins with "B-f". Value and MouseOverText both read the same two counters.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatFoldvsResteal : StatBase
    {
        private int _resteal_fold = 0;
        private int _resteal_opp = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A preflop string of one character or none, or any steal situation other than
            // StealPossibleAndMade, ends processing before either counter moves.
            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade
                || playerhand.PreflopActionsString.Length <= 1)
            {
                return;
            }

            // Other positions return before the fold test, so a fold is never counted without a
            // matching opportunity.
            if(playerhand.Position == PositionType.Cutoff
                || playerhand.Position == PositionType.Button
                || playerhand.Position == PositionType.SmallBlind)
            {
                System.Threading.Interlocked.Increment(ref _resteal_opp);
            }
            else
            {
                return;
            }

            // Example: "B-f-f" starts with "B-f" and counts as a fold; "B-c" does not.
            if (playerhand.PreflopActionsString.StartsWith("B-f"))
            {
                System.Threading.Interlocked.Increment(ref _resteal_fold);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs R-Steal";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold vs R-Steal% base: Hands with Steal Situation when on CO|Button|SB and faced a steal";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // The text shows folds first and chances second, e.g. 7/20.
                return this.UserStatname + " = " + _resteal_fold.ToString() + "/" + _resteal_opp.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Example: 4 folds of 10 opportunities gives 0.4m; zero opportunities gives
                // decimal.MinValue.
                return _resteal_opp > 0 ? (decimal)_resteal_fold * 1.0m / _resteal_opp : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _resteal_opp;
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Steal;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsReSteal FoldvsReStealP fvrs Fold vs R-Steal frs";
            }
        }

        public override object Clone()
        {
            // Returns a zeroed instance; counts are not copied.
            return new StatFoldvsResteal();
        }
    }
}
