/*
 * Measures how often a player who checked the turn and faced a turn continuation bet calls it,
 * only in pots with no preflop three-bet or four-bet. Each hand passes through early returns on
 * the turn action and then on the pot type. Only then does it reach the two counters that Value
 * divides.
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
    public class StatCheckCallVsTurnCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Counts qualifying hands where the player folded, called or raised the turn bet; this is
        /// the divisor in Value.
        /// </summary>
        private int _Den = 0;
        /// <summary>
        /// Counts qualifying hands where the player called; this is always a subset of _Den.
        /// </summary>
        private int _Num = 0;

       
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet)
                return;           
            if (!playerhand.CheckTurn)
                return;            
            // An action string with fewer than two characters is skipped.
            if (playerhand.TurnActionsString.Length <= 1)
                return;               
            // Drops four-bet pots, meaning any four-bet faced or made, or a preflop action string
            // longer than two characters.
            if (playerhand.FacingPreflopFourBet 
                || playerhand.DidFourBet 
                || (playerhand.PreflopActionsString.Length > 2))
                return;
           
            // Also drops three-bet pots. This includes the case where the player could three-bet
            // and the preflop string is exactly "RC", so what remains has no three-bet on either
            // side.
            if (playerhand.FacingPreflopThreeBet 
                || playerhand.DidThreeBet
                || (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "RC")) 
            {
                return;
            }

            // A hand that passes every filter but shows no fold, call or raise against the bet
            // adds nothing to either counter.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                Interlocked.Increment(ref _Den);    

            if (!playerhand.CalledTurnContinuationBet)
                return;

            Interlocked.Increment(ref _Num);

        }
        #region data
        public override string Header
        {
            get { return "CI vs 2BET+ in OOP"; }
        }

        public override string SearchTerms
        {
            get { return "Turn_vs_Turn_raised"; }
        }
        public override string UserStatname
        {
            get { return "StatCheckCallVsTurnCBetRaisedPotOOP"; }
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
            get { return "Call vs Flop, Turn or River BET in OOP \nvs 2-bettor preflop (no 3-bet)"; }
        }

        public override string MouseOverText
        {
            get { return "StatCheckCallVsTurnCBetRaisedPotOOP"; }
        }
        public override object Value
        {
            get
            {
                // With 2 calls out of 8 counted hands this yields 0.25; with zero counted hands it
                // returns decimal.MinValue.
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
        /// Returns a new instance with zeroed counters rather than a copy of the current counts.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckCallVsTurnCBetRaisedPotOOP();
        }
    }

}
