/*
 * Counts how often a river continuation bet faced in a three-bet pot is called, as a share of
 * every fold, call or raise made against that bet. ProcessPlayerHand takes one hand at a time,
 * filters it and bumps two counters. Value and Denominator read those counters back, and the other
 * properties return fixed labels. The counters are the only state, so an instance keeps
 * accumulating, and Clone hands out a fresh one starting at zero.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCallVsRiverCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Number of qualifying hands where the player folded, called or raised against the river
        /// continuation bet. It is the divisor of Value, not a count of folds alone.
        /// </summary>
        private int folds;
        /// <summary>
        /// Number of qualifying hands where the player called. Every hand counted here is also
        /// counted in folds, so calls never exceeds folds.
        /// </summary>
        private int calls;

        /// <summary>
        /// PreFlopActionsString and RiverActionsString have their Length read whenever the test
        /// reaches them, so they must be non-null there. Because &amp;&amp; binds tighter than ||,
        /// a river check alone does not exclude a hand; the river action string must also be longer
        /// than one character.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pot counts as three-bet if the player faced or made a three-bet, or could
            // three-bet with preflop actions exactly "C"; four-bet pots, preflop strings longer
            // than two, and a river check followed by more action are all excluded.
            if (playerhand.FacingRiverContinuationBet && ((playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "C")) && !(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1)))
            {
                // A qualifying hand with none of these three flags set adds nothing to either
                // counter.
                if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
                {
                    // Interlocked makes the increment atomic, so counts are not lost if several
                    // threads feed hands to the same instance at once.
                    Interlocked.Increment(ref this.folds);
                }
                if (playerhand.CalledRiverContinuationBet)
                {
                    Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallRiverCB3B"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbet3bbinposonriver tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallRiverCB3B"; }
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
            get { return "Calls versus river continuation bet when it's your turn to act after them (in-position) and the preflop betting is going three-bet deep"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallRiverCB3B"; }
        }

        public override object Value
        {
            // Example: 3 calls over 8 responses gives 0.375. Since calls never exceeds folds, a
            // computed value lies between 0 and 1. With no responses, the division is skipped and
            // decimal.MinValue is returned instead.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the response count, the same number Value divides by, boxed as an int.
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
            // Returns a new instance with both counters at zero; counts gathered so far are not
            // copied.
            return new StatCallVsRiverCBetThreeBetPotIP();
        }
    }
}
