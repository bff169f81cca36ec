/*
 * Limits the flop continuation bet rate to three-bet pots. A hand counts only if a flop
 * continuation bet was possible, the player made or faced a preflop three-bet, and the player
 * neither made nor faced a preflop four-bet. Each qualifying hand adds one opportunity, and one
 * success if the continuation bet was made. Value, Denominator and MouseOverText read the two
 * counters the same way as the general flop continuation bet stat.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    public class StatFlopCBet3BetPot: StatBase {
        // Initialized to 0 by runtime.
        private int _opportunities;
        private int _success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Flop Continuation Bet.
            if(!playerhand.FlopContinuationBetPossible || (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet) || playerhand.FacingPreflopFourBet || playerhand.DidFourBet)
                return;

            // Reached only when every guard passes. For example, a hand where the player three-bet
            // and then faced a four-bet returns early and is not counted as an opportunity.
            Interlocked.Increment(ref _opportunities);
            // Success is counted only after the opportunity, so _success can never exceed
            // _opportunities.
            if(playerhand.FlopContinuationBetMade)
                Interlocked.Increment(ref _success);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3Bet Pot CBet"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&|PFo6=1&|PFo6=2"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Continuation Bet in 3Bet Pot % "; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ThreeBetPots; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0000000020"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of flop continuation bet opportunities in 3Bet pots processed as continuation bets."; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "" + '\x000d' + '\x000a' + "N: " + _opportunities.ToString() + " Success: " + _success.ToString(); }
        }
        /// <summary>
        /// Ratio of successes to opportunities in decimal, so 4 in 5 gives 0.8. With no
        /// opportunities it returns decimal.MinValue.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _opportunities > 0 ? (1.0m * (decimal)_success) / _opportunities : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _opportunities; }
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
        /// <summary>
        /// Creates an empty instance; the existing counts are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    override    object    Clone() { return new StatFlopCBet3BetPot(); }
    }
}
