/*
 * Measures how often a turn continuation bet is raised when the player faced or made a four-bet
 * preflop, or the preflop string ran longer than two characters. Only hands where a first raise
 * was possible are counted. ProcessPlayerHand updates an opportunity counter and a raise counter,
 * and Value reports their ratio.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatRaiseVsTurnCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands where the bet was folded to, called or raised. It includes every hand
        /// counted in _UserStat.
        /// </summary>
        int _Opp;
        int _UserStat;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // There is no three-bet exclusion here: any preflop string over two characters
            // qualifies even without a four-bet flag. The last clause rejects hands that checked
            // the turn and whose turn string is longer than one character.
            if (playerhand.FacingTurnContinuationBet &&
                !playerhand.NoTurnFirstRaisePossibleDueToStackSizes &&
                (playerhand.FacingPreflopFourBet ||
                 playerhand.DidFourBet ||
                 playerhand.PreflopActionsString.Length > 2) &&
                !(playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
            {
                // Both increments use Interlocked so parallel calls do not lose counts.
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _Opp); }
                if (playerhand.RaisedTurnContinuationBet) { System.Threading.Interlocked.Increment(ref _UserStat); }
            }
        }
        #region table metadata
        public override string Header
        {
            get { return "R% CBet (4BP)"; }
        }
        public override string SearchTerms
        {
            get { return "cbetcontinuation"; }
        }
        public override string UserStatname
        {
            get { return "Raise CBet (4BP)"; }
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
            get { return "Raise turn continuation bet when the line was a 4-bet preflop."; }
        }
        public override string MouseOverText
        {
            get { return "Raise CBet (4BP)"; }
        }

        public override object Value
        {
            // Example: 1 raise in 4 opportunities gives 0.25. If _Opp is 0, decimal.MinValue is
            // returned in place of a ratio.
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
            // The clone starts with empty counters.
            return new StatRaiseVsTurnCBetFourBetPotIP();
        }
        #endregion  // table metadata
    }
}
