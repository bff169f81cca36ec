/*
 * Measures how often a river continuation bet is raised in pots with no three-bet or four-bet
 * preflop, counting only hands where a first raise was possible. ProcessPlayerHand filters each
 * hand and updates two counters. Value divides one counter by the other, and Denominator reports
 * the opportunity count.
 */
using SelvoLio.HM3;
using Npgsql;
using System.Data.SQLite;
using LeakBuster2NL.Common;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    public class StatRaiseVsRiverCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Hands that passed the filter and folded, called or raised the bet. A raise also counts
        /// here, so _UserStat never exceeds this value.
        /// </summary>
        int _Opp;
        int _UserStat;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every three-bet and four-bet flag must be false, a CouldThreeBet hand whose preflop
            // string is exactly "R" is excluded, and the preflop string may hold at most two
            // characters. A river check is allowed only when the river string has at most one
            // character.
            if (playerhand.FacingRiverContinuationBet &&
                !playerhand.NoRiverFirstRaisePossibleDueToStackSizes &&
                !playerhand.FacingPreflopThreeBet &&
                !playerhand.DidThreeBet &&
                !(playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R") &&
                !playerhand.FacingPreflopFourBet &&
                !playerhand.DidFourBet &&
                playerhand.PreflopActionsString.Length <= 2 &&
                (!playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1))
            {
                // Interlocked makes each increment atomic, so counts stay exact if hands are
                // processed on several threads at once.
                if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet) { System.Threading.Interlocked.Increment(ref _Opp); }
                if (playerhand.RaisedRiverContinuationBet) { System.Threading.Interlocked.Increment(ref _UserStat); }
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
            get { return "Raise river continuation bet when the line was raised preflop."; }
        }
        public override string MouseOverText
        {
            get { return "Raise CBet (Pot)"; }
        }

        public override object Value
        {
            // Example: 3 raises in 12 opportunities gives 0.25. With no opportunities it returns
            // decimal.MinValue rather than dividing by zero.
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
            return new StatRaiseVsRiverCBetRaisedPotIP();
        }
        #endregion  // table metadata
    }
}
