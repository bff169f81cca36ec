/*
 * Counts, for one player, how often a river continuation bet is folded to when a four-bet was
 * faced or made preflop, or when the preflop action string is longer than two characters.
 * ProcessPlayerHand receives one hand at a time and raises two counters. Value and Denominator
 * read those counters back as a fold fraction and its sample size. Clone returns a fresh instance
 * with both counters at zero.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;

namespace SelvoLio.HM2
{
    public class StatFoldVsRiverCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Hands that passed the filter and in which the player folded, called or raised the river
        /// c-bet; this is the denominator of Value.
        /// </summary>
        private int _FacingFcbet4BetPotIP = 0;
        /// <summary>
        /// Folds to the river c-bet. A fold also meets the first increment test, so this count
        /// never exceeds the faced count.
        /// </summary>
        private int _FacingFcbet4BetPotIP_Folded = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is excluded when no river c-bet was faced, when no four-bet was involved and
            // preflop action is two characters or less (or "B-f-f" with CouldThreeBet, a three-bet
            // pot), or when the player checked the river and then acted again.
            if (playerhand.FacingRiverContinuationBet == false
                || (playerhand.FacingPreflopFourBet == false && playerhand.DidFourBet == false && (playerhand.PreflopActionsString.Length <= 2 || playerhand.CouldThreeBet && playerhand.PreflopActionsString == "B-f-f"))
                || (playerhand.CheckRiver == true && playerhand.RiverActionsString.Length > 1))
            {
                return;
            }

            // A hand that passes the filter but shows no fold, call or raise adds to neither
            // counter.
            if (playerhand.FoldedToRiverContinuationBet
                    || playerhand.CalledRiverContinuationBet
                    || playerhand.RaisedRiverContinuationBet)
            {
                // Interlocked makes the increment atomic, so counts are not lost when hands are
                // processed concurrently on one instance.
                System.Threading.Interlocked.Increment(ref _FacingFcbet4BetPotIP);
            }

            if (playerhand.FoldedToRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref _FacingFcbet4BetPotIP_Folded);
            }
        }

        public override string Header
        {
            get
            {
                return "Fold vs Rflop CBet 4BetPotIP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FoldvsRiverCBetFourBetPotIP FoldvsRiverCBetFourBetPotIPP FvsRiverCBetFourBetPotIP FvsRiverCBetFourBetPotIPP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BbFvsRiverCBetFourBetPotIP";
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
                return "Fold vs Rflop CBet 4BetPotIP% base: River CBet faced 4Bet (or Caller of 4Bet) pot and had folded 4Bet-Call preflop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "BbFvsRiverCBetFourBetPotIP";
            }
        }

        public override object Value
        {
            get
            {
                // Example: 3 folds out of 12 faced gives 0.25m. With no faced hands,
                // decimal.MinValue is returned instead of dividing by zero.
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
            // The new instance starts from zero counters; no counts are copied.
            return new StatFoldVsRiverCBetFourBetPotIP();
        }
    }
}
