/*
 * Counts calls against a turn continuation bet in pots that were raised preflop but did not reach
 * three-bet or four-bet depth, out of all folds, calls and raises against that bet.
 * ProcessPlayerHand filters each hand and updates two counters, and Value turns them into a ratio.
 * Clone yields an empty counter set for a new tally.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCallVsTurnCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands with a fold, call or raise against the turn continuation bet; Value's
        /// divisor.
        /// </summary>
        private int folds;
        /// <summary>
        /// Qualifying hands with a call; never more than folds, since each call is counted there
        /// too.
        /// </summary>
        private int calls;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand counts only if it meets three conditions: the player neither faced nor made a
            // three-bet, the pair "could three-bet and preflop actions exactly h" does not hold,
            // and none of the four-bet or check-turn conditions hold. Because && binds tighter
            // than ||, the "h" pair and the check-turn pair are each grouped terms inside the
            // negated list. This is exactly the negation of StatCallVsTurnCBetThreeBetPotIP's
            // three-bet test, so, for example, a hand with FacingPreFlopThreeBet set is counted
            // there and skipped here. PreFlopActionsString must be non-null when reached.
            if (playerhand.FacingTurnContinuationBet && !playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && !(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "h" || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
            {
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                {
                    // Interlocked keeps the count correct if hands are processed in parallel on
                    // one instance.
                    Interlocked.Increment(ref this.folds);
                }
                if (playerhand.CalledTurnContinuationBet)
                {
                    Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCBRaisePot"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbetraisedpot tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCBRaisedPot"; }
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
            get { return "Calls versus turn continuation bet when it's your turn to act after them (in-position) and the preflop betting is raised"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCBRaisedPot"; }
        }

        public override object Value
        {
            // Example: 6 calls out of 10 responses gives 0.6. With no responses, decimal.MinValue
            // comes back instead of a ratio.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Response count, matching Value's divisor.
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
            // Starts a new tally at zero; this instance's counts are not copied.
            return new StatCallVsTurnCBetRaisedPotIP();
        }
    }
}
