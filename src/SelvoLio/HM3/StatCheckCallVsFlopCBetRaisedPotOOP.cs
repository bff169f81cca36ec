/*
 * Counts calls against a flop continuation bet after the player checked, in raised pots that did
 * not go three-bet or four-bet deep, out of all folds, calls and raises against it.
 * ProcessPlayerHand filters each hand and updates two counters, which Value and Denominator read.
 * The rest are fixed labels, and Clone starts an empty tally.
 */
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Npgsql;

namespace SelvoLio.HM3
{
    public class StatCheckCallVsFlopCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Qualifying hands with any response to the flop continuation bet; the divisor of Value.
        /// </summary>
        private int folds;
        /// <summary>
        /// Qualifying hands with a call; each one is also in folds.
        /// </summary>
        private int calls;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // It requires a flop check followed by more flop action, and it rejects the
            // four-bet-deep test. Once four-bet hands are gone, the !FacingPreFlopFourBet &&
            // !DidFourBet parts of the last clause are already true, so that clause comes down to
            // requiring FirstThreeBetPlayerName to equal string.Empty. A hand with a named first
            // three-bettor is skipped, and so is one whose name is null, since null compares
            // unequal to string.Empty.
            if (playerhand.FacingFlopContinuationBet && (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 && (!(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2) && !(playerhand.FirstThreeBetPlayerName != string.Empty && !playerhand.FacingPreFlopFourBet && !playerhand.DidFourBet))))
            {
                if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
                {
                    // Atomic increment for callers sharing this instance across threads.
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
            get { return "CallFlopCBRaisePotOOP"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "vcontinuationbetraisedpotoop tilt"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallFlopCBRaisePotOOP"; }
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
            get { return "Calls versus flop continuation bet when it's your turn to act first (out-of-position) and the preflop betting is raised"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "CallFlopCBRaisePotOOP"; }
        }

        public override object Value
        {
            // Example: 7 calls out of 20 responses gives 0.35. No responses yields
            // decimal.MinValue.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (this.folds > 0) ? ((decimal)this.calls * 1.0m / (decimal)this.folds) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Same count Value divides by.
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
            // New instance with both counters at zero; current counts are not carried over.
            return new StatCheckCallVsFlopCBetRaisedPotOOP();
        }
    }
}
