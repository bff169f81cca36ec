/*
 * Tallies a player's responses to a flop check-raise as folds, calls or raises, and reports folds
 * as a share of all three. ProcessPlayerHand checks the three flags in a fixed order and
 * increments at most one counter per hand. Hands where no flag is set are ignored. The increments
 * use Interlocked so that concurrent calls do not lose counts. Value and Denominator both rebuild
 * the total from the three counters on each read.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Percent of time player folds to check-raise on flop
    /// </summary>
    public class StatFlopFoldToCheckRaise : StatBase
    {
        //
        // Working variables
        //
        private int _check_raise_folds;
        private int _check_raise_calls;
        private int _check_raise_raises;

        //
        // Constructors and finalizers
        //
        public StatFlopFoldToCheckRaise() : base()
        {
        }

        //
        // Public methods
        //
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Fold is checked first, then call, then raise, so a hand with more than one flag set
            // counts only once, and fold wins.
            if (playerhand.FlopFoldVsCheckRaise)
            {
                Interlocked.Increment(ref _check_raise_folds);
                return;
            }
            if(playerhand.FlopCallVsCheckRaise)
            {
                Interlocked.Increment(ref _check_raise_calls);
                return;
            }
            if(playerhand.FlopRaiseVsCheckRaise)
            {
                Interlocked.Increment(ref _check_raise_raises);
                return;
            }
        }

        public override string Header => StringConstants.FlopFoldToCheckRaise.Header;
        public override string SearchTerms => "FoldToCheckRaiseF;";
        public override string UserStatname => StringConstants.FlopFoldToCheckRaise.UserStatname;
        public override StatCategories Category => StatCategories.Flop;
        public override string NumericalSortKey1 => "a";
        public override string HeaderMouseOverText => "Percent of time player folds after check-raise on flop.";
        public override string MouseOverText => "";
        public override object Value
        {
            // For example, 2 folds, 5 calls and 1 raise give 2 / 8 = 0.25. With no responses the
            // result is double.MinValue, which avoids dividing by zero.
            get { return _check_raise_folds + _check_raise_calls + _check_raise_raises > 0 ? (double)_check_raise_folds / 1.0 / (_check_raise_folds + _check_raise_calls + _check_raise_raises) :
                    double.MinValue;
            }
        }
        /// <summary>
        /// This is the total number of check-raise responses, the same sum used as the divisor in
        /// Value.
        /// </summary>
        public override object Denominator => _check_raise_folds + _check_raise_calls + _check_raise_raises;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            // The clone starts with all three counters at zero.
            return new StatFlopFoldToCheckRaise();
        }
    }
}
