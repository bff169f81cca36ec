/*
 * Tallies turn c-bet folds in pots where the player faced or made a preflop four-bet, or where the
 * preflop action string is longer than two characters. Each qualifying hand with a fold, call or
 * raise decision raises the faced counter, and a fold also raises the folded counter. Value
 * returns their quotient and Denominator the faced count.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatFoldVsTurnCBetFourBetPotIP : StatBase
    {
        private int _FacingFcbet4BetPotIP = 0;
        private int _FacingFcbet4BetPotIP_Folded = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the river four-bet stat, there is no "B-f-f" exception here, so a
            // five-character "B-f-f" string passes the length test and the hand is kept. Example:
            // preflop "c" with neither four-bet flag is rejected, while "r-c" (three characters)
            // is kept. A turn check followed by more turn action rejects the hand.
            if (playerhand.FacingTurnContinuationBet == false
                || (playerhand.FacingPreflopFourBet == false && playerhand.DidFourBet == false && playerhand.PreflopActionsString.Length <= 2)
                || (playerhand.CheckTurn == true && playerhand.TurnActionsString.Length > 1))
            {
                return;
            }

            if (playerhand.FoldedToTurnContinuationBet
                    || playerhand.CalledTurnContinuationBet
                    || playerhand.RaisedTurnContinuationBet)
            {
                // Only fold, call or raise decisions count toward the base; the increment is
                // atomic for concurrent callers.
                System.Threading.Interlocked.Increment(ref _FacingFcbet4BetPotIP);
            }

            if (playerhand.FoldedToTurnContinuationBet)
            {
                // A fold has also been counted as faced above, so the numerator never passes the
                // denominator.
                System.Threading.Interlocked.Increment(ref _FacingFcbet4BetPotIP_Folded);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs Tflop CBet 4BetPotIP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsTurnCBetFourBetPotIP FoldvsTurnCBetFourBetPotIPP FvsTurnCBetFourBetPotIP FvsTurnCBetFourBetPotIPP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BbFvsTurnCBetFourBetPotIP";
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
                return "Fold vs Tflop CBet 4BetPotIP% base: Turn CBet faced 4Bet (or Caller of 4Bet) pot and had folded 4Bet-Call preflop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "BbFvsTurnCBetFourBetPotIP";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 1 fold of 4 faced gives 0.25m. With zero faced, decimal.MinValue stands
                // for no data.
                return _FacingFcbet4BetPotIP > 0 ? (decimal)_FacingFcbet4BetPotIP_Folded * 1.0m / _FacingFcbet4BetPotIP : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _FacingFcbet4BetPotIP;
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
            // Fresh zeroed instance; counts are not copied.
            return new StatFoldVsTurnCBetFourBetPotIP();
        }
    }
}
