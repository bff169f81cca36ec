/*
 * Counts river c-bet folds in three-bet pots. A hand qualifies when a river c-bet was faced, no
 * four-bet was faced or made, and the three-bet and length rules in the filter are met. Qualifying
 * hands with a fold, call or raise decision feed the faced counter, and folds also feed the folded
 * counter. Value reports folded over faced, and Denominator reports the faced count.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatFoldVsRiverCBetThreeBetPotIP : StatBase
    {
        private int _FacingFcbet3BetPotIP = 0;
        private int _FacingFcbet3BetPotIP_Folded = 0;

        /// <summary>
        /// Trace: DidThreeBet true, a preflop string of two characters or fewer, no four-bet and a
        /// faced river c-bet passes every clause. The same hand with FacingPreflopFourBet true is
        /// rejected by the third clause. "B-f-f" without CouldThreeBet and with no three-bet flag
        /// is rejected by the second clause, even though the length clause lets it through.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The second clause lets a hand through when a three-bet was faced or made, or when a
            // three-bet was possible with "B-f-f". Four-bet hands and preflop strings longer than
            // two characters, other than "B-f-f", go to the four-bet stat instead.
            if (playerhand.FacingRiverContinuationBet == false
                || ((playerhand.FacingPreflopThreeBet == false && playerhand.DidThreeBet == false) && (playerhand.CouldThreeBet == false || playerhand.PreflopActionsString != "B-f-f"))
                || playerhand.FacingPreflopFourBet == true
                || playerhand.DidFourBet == true
                || (playerhand.PreflopActionsString.Length > 2 && playerhand.PreflopActionsString != "B-f-f")
                || (playerhand.CheckRiver == true && playerhand.RiverActionsString.Length > 1))
            {
                return;
            }

            // A hand that passes the filter but records no fold, call or raise leaves both
            // counters unchanged.
            if (playerhand.FoldedToRiverContinuationBet
                    || playerhand.CalledRiverContinuationBet
                    || playerhand.RaisedRiverContinuationBet)
            {
                // Atomic increment, so counts stay correct when ProcessPlayerHand runs
                // concurrently on the same instance.
                System.Threading.Interlocked.Increment(ref _FacingFcbet3BetPotIP);
            }

            if (playerhand.FoldedToRiverContinuationBet)
            {
                // Folds are a subset of the faced hands counted just above, which keeps Value
                // between 0 and 1.
                System.Threading.Interlocked.Increment(ref _FacingFcbet3BetPotIP_Folded);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs Rflop CBet 3BetPotIP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsRiverCBetThreeBetPotIP FoldvsRiverCBetThreeBetPotIPP FvsRiverCBetThreeBetPotIP FvsRiverCBetThreeBetPotIPP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BbFvsRiverCBetThreeBetPotIP";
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
                return "Fold vs Rflop CBet 3BetPotIP% base: River CBet faced 3Bet (or Caller of 3Bet) pot and had folded vs 3Bet preflop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "BbFvsRiverCBetThreeBetPotIP";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 5 folds of 20 faced gives 0.25m; no faced hands gives decimal.MinValue.
                return _FacingFcbet3BetPotIP > 0 ? (decimal)_FacingFcbet3BetPotIP_Folded * 1.0m / _FacingFcbet3BetPotIP : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _FacingFcbet3BetPotIP;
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
            // Counters are not carried over; the clone starts empty.
            return new StatFoldVsRiverCBetThreeBetPotIP();
        }
    }
}
