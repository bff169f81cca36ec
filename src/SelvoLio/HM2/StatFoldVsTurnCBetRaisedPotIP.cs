/*
 * Computes the turn c-bet fold rate for single-raised pots. It is the turn counterpart of the
 * river raised-pot stat, with a different three-bet string test. A hand is kept only if a turn
 * c-bet was faced, every three-bet, four-bet and stack-size flag is off, and the preflop string
 * has at most two characters. ProcessPlayerHand updates two counters, Value and Denominator read
 * them, and Clone gives a zeroed instance.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Fold rate against a turn continuation bet in a single-raised pot. Three-bet and four-bet
    /// hands are excluded, including the "c" three-bet case, so this stat does not overlap the
    /// other turn stats.
    /// </summary>
    public class StatFoldVsTurnCBetRaisedPotIP : StatBase
    {
        private int _FacingFcbetRaisedPotIP = 0;
        private int _FacingFcbetRaisedPotIP_Folded = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Here the CouldThreeBet clause tests the preflop string "c", where the river
            // raised-pot stat tests "B-f-f". Example: CouldThreeBet true with "c" is rejected, and
            // CouldThreeBet false with "c" and no other flag is kept. Any preflop string of three
            // or more characters is rejected, so "B-f-f" falls to the length clause alone. A turn
            // check followed by more turn action also rejects the hand.
            if (playerhand.FacingTurnContinuationBet == false
                || playerhand.NoFlopFirstRaisePossibleDueToStackSizes == true
                || playerhand.FacingPreflopThreeBet == true
                || playerhand.DidThreeBet == true
                || (playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "c")
                || playerhand.FacingPreflopFourBet == true
                || playerhand.DidFourBet == true
                || playerhand.PreflopActionsString.Length > 2
                || (playerhand.CheckTurn == true && playerhand.TurnActionsString.Length > 1))
            {
                return;
            }

            if (playerhand.FoldedToTurnContinuationBet
                    || playerhand.CalledTurnContinuationBet
                    || playerhand.RaisedTurnContinuationBet)
            {
                // A faced c-bet that passes the filter counts only once the player has folded,
                // called or raised.
                System.Threading.Interlocked.Increment(ref _FacingFcbetRaisedPotIP);
            }

            if (playerhand.FoldedToTurnContinuationBet)
            {
                // Folds are counted in both counters, so the folded count cannot exceed the faced
                // count.
                System.Threading.Interlocked.Increment(ref _FacingFcbetRaisedPotIP_Folded);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs Tflop CBet Raised Pot IP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsTurnCBetRaisedPotIP FoldvsTurnCBetRaisedPotIPP FvsTurnCBetRaisedPotIP FvsTurnCBetRaisedPotIPP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BbFvsTurnCBetRaisedPotIP";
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
                return "Fold vs Tflop CBet Raised Pot IP% base: Faced CBet (or Caller of CBet) raised pot OOP shoving pf with 3+SPR+IP and folded to the raise";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "BbFvsTurnCBetRaisedPotIP";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 6 folds of 10 faced gives 0.6m; decimal.MinValue is the no-sample
                // marker.
                return _FacingFcbetRaisedPotIP > 0 ? (decimal)_FacingFcbetRaisedPotIP_Folded * 1.0m / _FacingFcbetRaisedPotIP : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // The faced count as a boxed int, matching the divisor used in Value.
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
            // New object with both counters at zero.
            return new StatFoldVsTurnCBetRaisedPotIP();
        }
    }
}
