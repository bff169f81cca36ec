/*
 * Measures how often a player who checked the turn and then faced a turn continuation bet calls
 * it, for hands that pass a four-bet filter on the preflop action. ProcessPlayerHand runs each
 * hand through a chain of early returns, first on the turn action and then on the pot type. Hands
 * that survive add to a shared denominator and numerator, and Value divides the two.
 */
using SelvoLio.HM3;
#region

using LeakBuster2NL.Common;
using Npgsql;
using System.Data.SQLite;
using System.Threading;

#endregion

namespace SelvoLio.HM2
{
    public class StatCheckCallVsTurnCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands where the player folded, called or raised the turn bet; this is
        /// the divisor in Value.
        /// </summary>
        private int _Den = 0;
        /// <summary>
        /// Counts qualifying hands where the player called; a call also passes the denominator
        /// test, so this never exceeds _Den.
        /// </summary>
        private int _Num = 0;
      

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet)
                return;         
            if (!playerhand.CheckTurn)
                return;
            // An action string with fewer than two characters is skipped here.
            if (playerhand.TurnActionsString.Length <= 1)
                return;   
            // Continues only if a four-bet was faced or made, or the preflop action string is
            // longer than two characters. For example, "RC" with no four-bet returns here, while
            // "RRC" goes on.
            if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2)
                return;
            
            // Interlocked makes each increment atomic, so hands processed on several threads each
            // add exactly one.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
               Interlocked.Increment(ref _Den);    

            if (!playerhand.CalledTurnContinuationBet)
                return;

            Interlocked.Increment(ref _Num);

        }
        #region data
        public override string Header
        {
            get { return "CI vs FBet in 4x Pot OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Turn_vs_Cbet_4betpot_ip"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckCallVsTurnCBetFourBetPotOOP"; }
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
            get { return "Call vs Flop, Turn or River BET \nvs preflop 4-bettor in a 4-BET pot OOP"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckCallVsTurnCBetFourBetPotOOP"; }
        }
        public override object Value
        {
            get
            {
                // With 3 calls out of 4 counted hands this yields 0.75; with no counted hands it
                // returns decimal.MinValue instead of dividing by zero.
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
        /// Returns a new instance with both counters at zero; counts gathered so far are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckCallVsTurnCBetFourBetPotOOP();
        }
    }

}
