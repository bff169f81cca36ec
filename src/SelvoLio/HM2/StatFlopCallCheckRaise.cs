/*
 * Sorts the player's flop response to a check-raise into fold, call or raise, with a separate
 * Interlocked counter for each. ProcessPlayerHand tests the flags in that order and stops at the
 * first one that is set. A hand therefore adds to at most one counter, and hands with none set add
 * nothing. Denominator is the sum of the three counters, and Value divides the call count by that
 * sum as a double.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2 {
    using  System.Runtime.CompilerServices;
    using  System.Threading;

    public class StatFlopCallCheckRaise: StatBase {
        // Initialized to 0 by runtime.
        private int _fold;
        private int _call;
        private int _raise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
            // Fold is checked first, so if more than one flag were set, only the fold would be
            // counted.
            if(playerhand.FlopFoldvsCheckRaise) {
                Interlocked.Increment(ref _fold);
                return;
            }

            if(playerhand.FlopCallvsCheckRaise) {
                Interlocked.Increment(ref _call);
                return;
            }

            if(playerhand.FlopRaisevsCheckRaise) {
                Interlocked.Increment(ref _raise);
                return;
            }
            // Ignore neither Fold, Call, or Raise.
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FCCR"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "&|HSS=1&<Fv=-1&>Fv=-2&|AGF3=-1&|AGF4=-2&|AGF5=-3&|AGF6=-4"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop Fold vs. CR %"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "===="; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percent of folds when facing a check raise on the flop."; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }
        /// <summary>
        /// For example, 5 folds, 3 calls and 2 raises give 3 / 10 = 0.3. With no responses it
        /// returns double.MinValue, and the result is a double, unlike the decimal results of the
        /// other stats here.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_fold + _call + _raise) > 0 ? (double)_call / (_fold + _call + _raise) : double.MinValue; }
        }
        /// <summary>
        /// The total is recomputed from the three counters on every read rather than stored.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fold + _call + _raise; }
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
        public    override    object    Clone() { return new StatFlopCallCheckRaise(); }
    }
}
