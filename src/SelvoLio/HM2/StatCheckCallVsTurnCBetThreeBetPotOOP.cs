/*
 * Measures how often a player who checked the turn and faced a turn continuation bet calls it,
 * only in three-bet pots. Early returns screen the turn action first and the preflop three-bet
 * condition second. Surviving hands then update a denominator and numerator, which Value turns
 * into a ratio.
 */
using SelvoLio.HM3;
#region

using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;
using System.Threading;

#endregion

namespace SelvoLio.HM2
{
    public class StatCheckCallVsTurnCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands where the player folded, called or raised the turn bet.
        /// </summary>
        private int _Den = 0;
        /// <summary>
        /// Counts qualifying hands where the player called; this never exceeds _Den.
        /// </summary>
        private int _Num = 0;
     

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet)
                return;
            if (!playerhand.CheckTurn)
                return;
            if (playerhand.TurnActionsString.Length <= 1)
                return;
            // Requires that the player faced or made a preflop three-bet, or could three-bet with
            // a preflop string of exactly "RC". No four-bet flags are checked here.
            if (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && !(playerhand.CouldThreeBet && playerhand.PreflopActionsString == "RC"))
                return;
         

            // Interlocked keeps each increment atomic across threads processing hands at the same
            // time.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                Interlocked.Increment(ref _Den);

            // Folds and raises stop here after counting toward the denominator; only calls go on.
            if (!playerhand.CalledTurnContinuationBet)
                return;

            Interlocked.Increment(ref _Num);

        }
        #region data
        public override string Header
        {
            get { return "CI vs Turn CBet in 3-BET pot OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Turn_vs_Turn_single_raised"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckCallVsTurnCBetThreeBetPotOOP"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "01GGG"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Call vs Flop, Turn or River BET \nvs preflop 3-bettor OOP in a 3-BET pot"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckCallVsTurnCBetThreeBetPotOOP"; }
        }

        public override object Value
        {
            get
            {
                // With 5 calls out of 10 counted hands this yields 0.5; with an empty denominator
                // it returns decimal.MinValue.
                return _Den > 0
                    ? (decimal)_Num
                        * 1.0m
                        / (decimal)_Den
                    : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get { return _Den; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        #endregion
        /// <summary>
        /// Returns a new instance with both counters at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckCallVsTurnCBetThreeBetPotOOP();
        }
    }

}
