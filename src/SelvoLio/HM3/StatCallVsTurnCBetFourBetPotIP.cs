/*
 * Tallies how often a turn continuation bet faced in a four-bet-deep pot is called, relative to
 * all folds, calls and raises against it. ProcessPlayerHand applies the pot filter to each hand
 * and updates two counters, which Value and Denominator later read. The remaining properties
 * return fixed labels, and Clone starts a new, empty tally.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCallVsTurnCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands with any response (fold, call or raise) to the turn continuation bet.
        /// This is the divisor for Value.
        /// </summary>
        private int folds;
        /// <summary>
        /// Qualifying hands where the player called; always a subset of those in folds.
        /// </summary>
        private int calls;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pot test accepts either four-bet flag. It also accepts any preflop action string
            // longer than two characters even without those flags, so a three-character string
            // qualifies. A hand is excluded when the turn was checked and the turn action string
            // has more than one character. StatCallVsTurnCBetThreeBetPotIP and
            // StatCallVsTurnCBetRaisedPotIP both reject this same four-bet test, so a hand is
            // counted by at most one of the three.
            if (playerhand.FacingTurnContinuationBet && ((playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) && !(playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1)))
            {
                if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
                {
                    // Atomic increment, so concurrent callers on one instance do not lose updates.
                    Interlocked.Increment(ref this.folds);
                }
                if (playerhand.CalledTurnContinuationBet)
                {
                    // Only reached for hands already counted above, which keeps calls at or below
                    // folds.
                    Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB4B"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbet4bbinpos tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB4B"; }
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
            get { return "Calls versus turn continuation bet when it's your turn to act after them (in-position) and the preflop betting is going four-bet deep"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallTurnCB4B"; }
        }

        public override object Value
        {
            // Example: 2 calls out of 5 responses gives 0.4. Zero responses yields
            // decimal.MinValue rather than a division by zero.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Same count that Value divides by.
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
            // Fresh instance with zeroed counters; nothing is carried over from this one.
            return new StatCallVsTurnCBetFourBetPotIP();
        }
    }
}
