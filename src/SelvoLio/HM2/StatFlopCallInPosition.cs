/*
 * Measures how often a player who is in position on the flop and facing a bet calls it. Each such
 * hand adds one opportunity, and a call adds one success, through Interlocked increments. Value
 * gives successes over opportunities as a decimal, MouseOverText shows both counts after a line
 * break, and Denominator returns the opportunity count.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    /// <summary>
    /// "IP Call % (F_vs_B)"
    /// </summary>
    public class StatFlopCallInPosition: StatBase {
        // Initialized to 0 by runtime.
        private int _count;
        private int _success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // In Position Flop Action.
            if(playerhand.InPositionOnFlop && playerhand.FlopFacingBet) {
                // Both conditions must hold, so an out-of-position player, or an in-position
                // player not facing a bet, is not counted. Folds and raises count as opportunities
                // only.
                Interlocked.Increment(ref _count);
                if(playerhand.FlopFacingBetCall)
                    Interlocked.Increment(ref _success);
            }
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "F Call"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&<Fv=-1&>Fv=-1"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "IP Flop Calls When Facing Bet"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "==="; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of folds when facing a check raise on the flop."; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "" + '\x000d' + '\x000a' + "N: " + _count.ToString() + " Success: " + _success.ToString(); }
        }
        /// <summary>
        /// For example, 7 calls in 10 spots gives 0.7. With no spots it returns decimal.MinValue
        /// rather than dividing by zero.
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
        /// <summary>
        /// Returns a new instance with both counters at zero; this instance's counts are not
        /// copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public    override    object    Clone() { return new StatFlopCallInPosition(); }
    }
}
