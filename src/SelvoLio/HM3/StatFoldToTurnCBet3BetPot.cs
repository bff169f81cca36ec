/*
 * Measures how often a player folds to a turn continuation bet in pots that were three-bet preflop
 * but not four-bet. ProcessPlayerHand applies the turn, three-bet and four-bet filters in that
 * order. It then counts an opportunity and, if the player folded, a fold, and Value divides the
 * two.
 */
using System;
using System.Linq;
using SelvoLio.HM3;
using System.Threading;


namespace SelvoLio.HM3
{
    public class StatFoldToTurnCBet3BetPot : StatBase
    {
        private Int32 opportunitiesToFold = 0;
        private Int32 didFold = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (!playerhand.FacingTurnContinuationBet)
                return;
            // Passes when the player faced a three-bet, made one, or could three-bet with an empty
            // PreFlopActionsString. Only when all three are false is the hand skipped.
            if (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && !(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == ""))
                return;
            // Excludes four-bet pots, faced or made, and any hand whose PreFlopActionsString is
            // longer than two characters. A player who three-bet with a two-character action
            // string still counts.
            if (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)
                return;


            // Reached only after all three filters pass; Interlocked keeps the count atomic across
            // threads.
            Interlocked.Increment(ref this.opportunitiesToFold);

            // Here the player faced the turn bet in a qualifying pot but did not fold, so the hand
            // is an opportunity without a fold.
            if (!playerhand.FoldedToTurnContinuationBet)
                return;


            Interlocked.Increment(ref this.didFold);

        }



        public override string Header
        {
            get
            {
                return "Fold to T-CBet 3Bet Pot";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "cbet, continuation bet, c-bets rivered";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "<b><u>3</u>Bet pots only</b> - Folds to Opponent T-<u>C</u>Bet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.ThreeBetPots;   // Stats tab header
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "Fold to T-CBet 3Bet Pot";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Folds to Opponent/hero after Raise-Call-Call-Call T-CBet % from 3Bet Pot ";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // The first number shown comes from didFold and the second from
                // opportunitiesToFold.
                return "Folds / Opportunities<br/> Folds:  " + didFold.ToString() + "<br/>Opportunities: " + opportunitiesToFold.ToString();
            }
        }


        public override object Value
        {
            get
            {
                // Example: 1 fold over 4 opportunities returns 0.25, and zero opportunities give
                // decimal.MinValue.
                if (opportunitiesToFold > 0)
                    return (decimal)((decimal)didFold * (decimal)1.0 / (decimal)opportunitiesToFold);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return this.opportunitiesToFold; }
        }

        // number type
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
            return new StatFoldToTurnCBet3BetPot();
        }
    }
}
