/*
 * Measures the river c-bet fold rate in single-raised pots. A hand is dropped if it has any
 * three-bet or four-bet flag, a preflop action string over two characters, or the stack-size flag
 * blocking a first raise on the flop. Surviving hands where the player folded, called or raised
 * the c-bet raise the faced counter, and folds also raise the folded counter. Value divides the
 * two counters, and Clone resets by constructing a new object.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatFoldVsRiverCBetRaisedPotIP : StatBase
    {
        private int _FacingFcbetRaisedPotIP = 0;
        private int _FacingFcbetRaisedPotIP_Folded = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each clause rejects the hand on its own. Example: preflop "c" with no three-bet or
            // four-bet flag, the stack flag false and a river c-bet faced passes. "B-f-f" with
            // CouldThreeBet is rejected twice, by its own clause and by its length of five. Unlike
            // the three-bet and four-bet river stats, this one also checks the stack-size flag. A
            // river check followed by more river action drops the hand.
            if (playerhand.FacingRiverContinuationBet == false
                || playerhand.NoFlopFirstRaisePossibleDueToStackSizes == true
                || playerhand.FacingPreflopThreeBet == true
                || playerhand.DidThreeBet == true
                || (playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "B-f-f")
                || playerhand.FacingPreflopFourBet == true
                || playerhand.DidFourBet == true
                || playerhand.PreflopActionsString.Length > 2
                || (playerhand.CheckRiver == true && playerhand.RiverActionsString.Length > 1))
            {
                return;
            }

            if (playerhand.FoldedToRiverContinuationBet
                    || playerhand.CalledRiverContinuationBet
                    || playerhand.RaisedRiverContinuationBet)
            {
                // Only hands that reached a fold, call or raise decision count as chances.
                System.Threading.Interlocked.Increment(ref _FacingFcbetRaisedPotIP);
            }

            if (playerhand.FoldedToRiverContinuationBet)
            {
                // A fold has already raised the faced counter above, so the folded count stays at
                // or below it.
                System.Threading.Interlocked.Increment(ref _FacingFcbetRaisedPotIP_Folded);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs Rflop CBet Raised Pot IP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsRiverCBetRaisedPotIP FoldvsRiverCBetRaisedPotIPP FvsRiverCBetRaisedPotIP FvsRiverCBetRaisedPotIPP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BbFvsRiverCBetRaisedPotIP";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0006";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold vs Rflop CBet Raised Pot IP% base: Faced CBet (or Caller of CBet) raised pot OOP shoving pf with 3+SPR+IP and folded to the raise";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "BbFvsRiverCBetRaisedPotIP";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 2 folds of 8 faced gives 0.25m; decimal.MinValue marks a stat with no
                // sample.
                return _FacingFcbetRaisedPotIP > 0 ? (decimal)_FacingFcbetRaisedPotIP_Folded * 1.0m / _FacingFcbetRaisedPotIP : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // The raw int count of faced c-bets, boxed as object.
                return _FacingFcbetRaisedPotIP;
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

        public override object Clone()
        {
            // Fresh instance with zero counters; nothing is carried over.
            return new StatFoldVsRiverCBetRaisedPotIP();
        }
    }
}
