/*
 * Tallies how often a turn continuation bet faced in a three-bet pot is called, relative to all
 * folds, calls and raises against it. Each hand passes through ProcessPlayerHand's filter, then
 * bumps up to two counters that Value and Denominator read. The other properties return fixed
 * labels, and Clone starts an empty tally.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCallVsTurnCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands with any response to the turn continuation bet; the divisor of Value.
        /// </summary>
        private int folds;
        /// <summary>
        /// Qualifying hands with a call; also counted in folds, so never larger than it.
        /// </summary>
        private int calls;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand enters through a three-bet flag, or by being able to three-bet with preflop
            // actions exactly "h". It is then dropped if either four-bet flag is set, or if the
            // preflop string is longer than two characters, even when a three-bet flag is set.
            // StatCallVsTurnCBetFourBetPotIP accepts exactly those four-bet-deep hands, so the two
            // stats never count the same hand. Like the other in-position stats, it skips a
            // checked turn with more than one turn action.
            if (playerhand.FacingTurnContinuationBet && ((playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "h")) && !(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1)))
            {
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                {
                    // Atomic, so parallel processing on a shared instance loses no counts.
                    Interlocked.Increment(ref this.folds);
                }
                if (playerhand.CalledTurnContinuationBet)
                {
                    // Reached only after the response count was raised for the same hand.
                    Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB3B"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbetraisedpot tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB3B"; }
        }

        public override StatCategories Category
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "NKF"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "Calls versus turn continuation bet when it's your turn to act after them (in-position) and the preflop betting is going three-bet deep"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB3B"; }
        }

        public override object Value
        {
            // Example: 1 call in 4 responses gives 0.25. Zero responses gives decimal.MinValue
            // rather than a division.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Same value Value divides by.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return this.folds; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance at zero counts; nothing is copied.
            return new StatCallVsTurnCBetThreeBetPotIP();
        }
    }
}
