/*
 * Counts calls against a flop continuation bet after the player checked, in pots that went
 * four-bet deep, out of all folds, calls and raises against that bet. ProcessPlayerHand filters
 * each hand and updates two counters, and Value and Denominator expose them. The descriptive
 * properties are constants, and Clone gives a new, empty tally.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsFlopCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands where the player folded, called or raised against the flop continuation
        /// bet; Value's divisor.
        /// </summary>
        private int folds;
        /// <summary>
        /// Qualifying hands with a call, always also included in folds.
        /// </summary>
        private int calls;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The in-position stats exclude a check followed by more action; this one requires it,
            // meaning a flop check plus a FlopActionsString longer than one character. The pot
            // test is the same four-bet-deep test as StatCallVsTurnCBetFourBetPotIP: either
            // four-bet flag, or a preflop string longer than two characters. Both action strings
            // must be non-null when reached.
            if (playerhand.FacingFlopContinuationBet && (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)))
            {
                if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                {
                    // Interlocked keeps concurrent updates from overwriting each other.
                    Interlocked.Increment(ref this.folds);
                }
                if (playerhand.CalledFlopContinuationBet)
                {
                    Interlocked.Increment(ref this.calls);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallFlopCB4Bop"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbet4bboop tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallFlopCB4Bop"; }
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
            get { return "Calls versus flop continuation bet when it's your turn to act first (out-of-position) and the preflop betting is going four-bet deep"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallFlopCB4Bop"; }
        }

        public override object Value
        {
            // Example: 4 calls out of 10 responses gives 0.4. Without responses, decimal.MinValue
            // is returned.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Response count, matching the divisor in Value.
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
            // Fresh instance; counters start at zero.
            return new StatCheckCallVsFlopCBetFourBetPotOOP();
        }
    }
}
