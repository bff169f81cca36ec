/*
 * Measures how often a turn continuation bet is raised in pots that were three-bet but not
 * four-bet preflop, counting only hands where a first raise was possible. ProcessPlayerHand
 * applies the filter and increments an opportunity counter and a raise counter. Value divides the
 * two, and Denominator returns the opportunity count.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatRaiseVsTurnCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Filtered hands whose response to the turn bet was a fold, call or raise. Raises are
        /// counted in both fields, so this is never below _UserStat.
        /// </summary>
        int _Opp;
        int _UserStat;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A three-bet pot means the player faced or made a three-bet, or could three-bet while
            // the preflop string equals "R". Either four-bet flag excludes the hand, as do a
            // preflop string over two characters and a turn check with a turn string over one
            // character.
            if (playerhand.FacingTurnContinuationBet &&
                !playerhand.NoTurnFirstRaisePossibleDueToStackSizes &&
                (playerhand.FacingPreflopThreeBet ||
                 playerhand.DidThreeBet ||
                 (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R")) &&
                !playerhand.FacingPreflopFourBet &&
                !playerhand.DidFourBet &&
                playerhand.PreflopActionsString.Length <= 2 &&
                (!playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1))
            {
                // Interlocked makes the increments atomic across threads.
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _Opp); }
                if (playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _UserStat); }
            }
        }
        #region table metadata
        public override string Header
        {
            get { return "R% CBet (3BP)"; }
        }
        public override string SearchTerms
        {
            get { return "cbetcontinuation"; }
        }
        public override string UserStatname
        {
            get { return "Raise CBet (3BP)"; }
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
            get { return "Raise turn continuation bet when the line was a 3-bet preflop."; }
        }
        public override string MouseOverText
        {
            get { return "Raise CBet (3BP)"; }
        }

        public override object Value
        {
            // Example: 6 raises in 24 opportunities gives 0.25. A zero _Opp yields
            // decimal.MinValue.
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
            // A fresh instance whose counters start at zero.
            return new StatRaiseVsTurnCBetThreeBetPotIP();
        }
        #endregion  // table metadata
    }
}
