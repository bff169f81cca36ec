/*
 * Applies the same three-bet pot filter as the three-bet pot continuation bet stat and keeps three
 * counters: opportunities, continuation bets made, and continuation bets flagged successful.
 * Value, Denominator and MouseOverText all use the attempt count as the base rather than the
 * opportunity count. All increments go through Interlocked, and Clone returns an instance with
 * every counter at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    public class StatFlopCBet3BetPotSuccess: StatBase {
        // Initialized to 0 by runtime.
        private int _opportunity;
        private int _attempt;
        private int _success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Flop Continuation Bet.
            if(!playerhand.FlopContinuationBetPossible || (!playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet) || playerhand.FacingPreflopFourBet || playerhand.DidFourBet)
                return;

            Interlocked.Increment(ref _opportunity);

            // Attempts and successes are tested by separate, un-nested checks, so each depends
            // only on its own flag on the hand.
            if(playerhand.FlopContinuationBetMade)
                Interlocked.Increment(ref _attempt);

            if(playerhand.FlopContinuationBetSuccess)
                Interlocked.Increment(ref _success);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Success 3Bet CBet"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&|PFo6=1&|PFo6=2"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Continuation Bet Success in 3Bet Pot % "; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0000000020"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of flop continuation bet opportunities in 3Bet pots processed are successful."; }
        }

        /// <summary>
        /// N here is the attempt count. For example, 20 attempts with 12 successes shows "N: 20
        /// Success: 12" after a line break.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "" + '\x000d' + '\x000a' + "N: " + _attempt.ToString() + " Success: " + _success.ToString(); }
        }
        /// <summary>
        /// For example, 12 successes over 20 attempts gives 0.6. Zero attempts gives
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _attempt > 0 ? (1.0m * (decimal)_success) / _attempt : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _attempt; }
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
        public    override    object    Clone() { return new StatFlopCBet3BetPotSuccess(); }
    }
}
