/*
 * Measures how often a turn continuation bet is raised in pots with no three-bet or four-bet
 * preflop, counting only hands where a first raise was possible. Each call to ProcessPlayerHand
 * either skips the hand or updates two counters. Value divides raises by opportunities, and
 * Denominator exposes the opportunity count.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatRaiseVsTurnCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Counts filtered hands that folded, called or raised the turn bet. Because raises are
        /// included, it is always at least _UserStat.
        /// </summary>
        int _Opp;
        int _UserStat;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every three-bet and four-bet flag must be false, and a CouldThreeBet hand with a
            // preflop string of exactly "R" is left out. The preflop string may hold at most two
            // characters. A turn check is accepted only if the turn string is at most one
            // character long.
            if (playerhand.FacingTurnContinuationBet &&
                !playerhand.NoTurnFirstRaisePossibleDueToStackSizes &&
                !playerhand.FacingPreflopThreeBet &&
                !playerhand.DidThreeBet &&
                !(playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R") &&
                !playerhand.FacingPreflopFourBet &&
                !playerhand.DidFourBet &&
                playerhand.PreflopActionsString.Length <= 2 &&
                (!playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1))
            {
                // Atomic increments keep counts correct under concurrent processing.
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _Opp); }
                if (playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _UserStat); }
            }
        }
        #region table metadata
        public override string Header
        {
            get { return "R% CBet (R)"; }
        }
        public override string SearchTerms
        {
            get { return "cbetcontinuation"; }
        }
        public override string UserStatname
        {
            get { return "Raise CBet (Pot)"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }
        public override string NumericalSortKey1
        {
            get { return "03048"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Raise turn continuation bet when the line was raised preflop."; }
        }
        public override string MouseOverText
        {
            get { return "Raise CBet (Pot)"; }
        }

        public override object Value
        {
            // Example: 5 raises in 20 opportunities gives 0.25. When there are no opportunities it
            // returns decimal.MinValue and does no division.
            get { return _Opp > 0 ? (decimal)_UserStat * 1.0M / (decimal)_Opp : decimal.MinValue; }
        }
        public override object Denominator
        {
            get { return _Opp; }
        }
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
            // The returned instance has zeroed counters.
            return new StatRaiseVsTurnCBetRaisedPotIP();
        }
        #endregion  // table metadata
    }
}
