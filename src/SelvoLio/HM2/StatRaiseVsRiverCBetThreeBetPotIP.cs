/*
 * Measures how often a river continuation bet is raised in pots that were three-bet but not
 * four-bet preflop, counting only hands where a first raise was possible. ProcessPlayerHand
 * filters each hand and updates two counters. Value turns them into a ratio, and Denominator
 * exposes the opportunity count.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatRaiseVsRiverCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands that folded, called or raised the bet. Raises are also added to
        /// _UserStat, which therefore never exceeds this value.
        /// </summary>
        int _Opp;
        int _UserStat;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The pot counts as three-bet if the player faced or made a three-bet, or could
            // three-bet while the preflop string is exactly "R". A hand is excluded by either
            // four-bet flag, by a preflop string longer than two characters, or by a river check
            // with a river string longer than one character.
            if (playerhand.FacingRiverContinuationBet &&
                !playerhand.NoRiverFirstRaisePossibleDueToStackSizes &&
                (playerhand.FacingPreflopThreeBet ||
                 playerhand.DidThreeBet ||
                 (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R")) &&
                !playerhand.FacingPreflopFourBet &&
                !playerhand.DidFourBet &&
                playerhand.PreflopActionsString.Length <= 2 &&
                (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1))
            {
                // Interlocked keeps each increment atomic when hands are processed concurrently.
                if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet) { System.Threading.Interlocked.Increment(ref _Opp); }
                if (playerhand.RaisedRiverContinuationBet) { System.Threading.Interlocked.Increment(ref _UserStat); }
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
            get { return "Raise river continuation bet when the line was a 3-bet preflop."; }
        }
        public override string MouseOverText
        {
            get { return "Raise CBet (3BP)"; }
        }

        public override object Value
        {
            // Example: 2 raises in 8 opportunities gives 0.25. With zero opportunities the result
            // is decimal.MinValue.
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
            // Produces a new instance with zero counts; the totals gathered here are not copied.
            return new StatRaiseVsRiverCBetThreeBetPotIP();
        }
        #endregion  // table metadata
    }
}
