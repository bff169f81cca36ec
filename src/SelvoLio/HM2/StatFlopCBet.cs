/*
 * Measures how often a player makes a flop continuation bet when one was possible.
 * ProcessPlayerHand counts each hand where a flop continuation bet was possible as an opportunity,
 * and each hand where it was made as a success, using Interlocked increments. Value turns the two
 * counters into a decimal fraction, MouseOverText shows the raw counts on a new line, and
 * Denominator exposes the opportunity count. Clone produces a fresh instance with empty counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    public class StatFlopCBet: StatBase {
        // Initialized to 0 by runtime.
        private int _count;
        private int _success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Flop Continuation Bet.
            if(playerhand.FlopContinuationBetPossible) {
                Interlocked.Increment(ref _count);
                // Success is counted only inside an opportunity, so _success stays at or below
                // _count.
                if(playerhand.FlopContinuationBetMade)
                    Interlocked.Increment(ref _success);
            }
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-Bet % "; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&|PFo6=1&|PFo6=2"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Continuation Bet %"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0000000020"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of flop continuation bet opportunities processed as continuation bets."; }
        }
        /// <summary>
        /// Starts with a carriage return and line feed, then the counts, for example "N: 40
        /// Success: 26".
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "" + '\x000d' + '\x000a' + "N: " + _count.ToString() + " Success: " + _success.ToString(); }
        }
        /// <summary>
        /// For example, 26 successes in 40 opportunities gives 0.65. Zero opportunities yields
        /// decimal.MinValue instead of a division by zero.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _count > 0 ? (1.0m * (decimal)_success) / _count : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _count; }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    override    object    Clone() { return new StatFlopCBet(); }
    }
}
