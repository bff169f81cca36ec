/*
 * Counts hands where the opponent checked a flop or turn instead of continuation betting while the
 * player was out of position, and how often the player then bet the next street. Hands with a
 * first three-bet position set are skipped. ProcessPlayerHand updates two Interlocked counters,
 * and one hand can add up to two opportunities, one per street. Value divides successes by
 * opportunities, and Denominator exposes the opportunity count for the Average aggregator. The
 * other getters return fixed display and search text.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    /// <summary>
    /// Determines percentage of time player has made a flop or turn bet when a continuation bet missed and player is out of position.
    /// </summary>
    public class StatFlopBetVsMissedCBetRaisedPotOOP: StatBase {
        // Initialized to 0 by runtime.
        private int _count;
        /// <summary>
        /// _successes can never exceed _count, because each of its increments sits inside a branch
        /// that has already incremented _count.
        /// </summary>
        private int _successes;

        /// <summary>
        /// Called once per player hand. The Interlocked increments keep counts from being lost when
        /// several threads process hands at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Only process shared limp pots.
            if (playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
                return;

            // Flop Continuation Bet.
            if(playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition) {
                Interlocked.Increment(ref _count);
                // For the flop case, success is tested as whether the player bet the turn.
                if(playerhand.BetTurn)
                    Interlocked.Increment(ref _successes);
            }

            // Turn Continuation Bet.
            if(playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition) {
                // This branch does not depend on the flop branch, so a hand that qualifies on both
                // streets counts twice. For example, qualifying on both and betting only the river
                // gives 2 opportunities and 1 success.
                Interlocked.Increment(ref _count);
                if(playerhand.BetRiver)
                    Interlocked.Increment(ref _successes);
            }
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "vsMCBet OOP"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&|HSS=1&|HP=1&|PC=^&|PPt\\1=&&P&&|AgF2=-1"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Raised Pot Flop Continuation Bet OOP % After Missed"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsMissedCbet; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "==="; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of flop and turn bets after missed flop and turn continuation bets when shared limp pot, post flop player is out of position, and opponent checked flop or turn."; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }
        /// <summary>
        /// Returns a decimal fraction from 0 to 1, so 3 successes over 4 opportunities gives 0.75.
        /// With no opportunities it returns decimal.MinValue as a no-data marker rather than
        /// dividing by zero.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _count > 0 ? (1.0m * (decimal)_successes) / _count : decimal.MinValue; }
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
        /// <summary>
        /// Returns a new instance with both counters at zero; the accumulated counts are not
        /// carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    override    object    Clone() { return new StatFlopBetVsMissedCBetRaisedPotOOP(); }
    }
}
